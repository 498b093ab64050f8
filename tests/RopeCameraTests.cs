/*
 * Checks the rope rig, its hook and the two camera controllers by driving frames and taps. Each
 * test starts with Engine.Reset, then reads back animator flags, rope scale and angle, and camera
 * values. The shared static state (rayCastRope._isFire, hookSc.count, the input axes and touches)
 * is set or checked along the way. Timings are asserted as windows between successive Engine.Run
 * calls.
 */
using ControlFreak2;
using SWS;
using UnityEngine;
using Xunit;

public class RopeCameraTests
{
    [Fact]
    public void ATouchOnATargetThrowsTheRopeAndTheResetButtonPlaysFourSecondsIntoEachGrowth()
    {
        Engine.Reset();
        rayCastRope rig = Scene.Rig();
        GameObject ground = Scene.Box("Ground", new Vector3(3, 0, 20));
        GameObject off = Scene.Box("Finish", new Vector3(-3, 0, 20));
        off.GetComponent<BoxCollider>().enabled = false;
        GameObject target = Scene.Box("Finish", new Vector3(50, 3, 150));
        GameObject plain = Scene.Box("Untagged", new Vector3(0, -3, 20));
        // A touch set straight on the target's screen point, and taps on Ground, on a Finish box
        // with its collider off and on an untagged box, must all leave the throw flag unset.
        Engine.Run(0.1f);
        Input.SetTouches(new Touch { position = Camera.main.WorldToScreenPoint(target.transform.position), phase = TouchPhase.Began });
        Engine.Run(0.1f);
        Scene.Tap(ground.transform);
        Engine.Run(0.1f);
        Scene.Tap(off.transform);
        Engine.Run(0.1f);
        Scene.Tap(plain.transform);
        Engine.Run(0.1f);
        Assert.False(rig.playerAnim.GetBool("throw"));

        Scene.Tap(target.transform);
        // After 1.1 s the throw has started, with FOV 43, obj hidden and the rope yawed to about
        // atan(50/150) ≈ 18.4°. Its scale is still 1, so the growth begins between this check and
        // the one half a second later.
        Engine.Run(1.1f);
        Assert.True(rig.playerAnim.GetBool("throw"));
        Assert.Equal(43, rig.ManiCam.fieldOfView);
        Assert.False(rig.obj.activeSelf);
        Assert.InRange(rig.Rope.eulerAngles.y, 18.3f, 18.6f);
        Assert.Equal(1, rig.Rope.localScale.z);
        Engine.Run(0.5f);
        Assert.True(rig.Rope.localScale.z > 1);
        Assert.True(Object.FindObjectOfType<hookSc>().transform.position.z > 2);
        // 5.1 s after the tap the reset button is not yet playing, and by 5.3 s it is. With growth
        // starting between 1.1 and 1.6 s, that is about four seconds in.
        Engine.Run(3.5f);
        ropeControllSc control = Object.FindObjectOfType<ropeControllSc>();
        Assert.False(control.resetBtn.GetBool("play"));
        Engine.Run(0.2f);
        Assert.True(control.resetBtn.GetBool("play"));

        Object.FindObjectOfType<ropReset>().ResetRope();
        // A fresh Animator clears the "play" flag left from the first throw, so the second window
        // is measured on its own.
        control.resetBtn = Scene.Make("ResetBtn").AddComponent<Animator>();
        Scene.Tap(target.transform);
        Engine.Run(5.1f);
        Assert.False(control.resetBtn.GetBool("play"));
        Engine.Run(0.2f);
        Assert.True(control.resetBtn.GetBool("play"));

        // The new scene's rope must stay at scale 1 even though the previous rig was mid-growth.
        Engine.Reset(); // the next scene, with the rope still growing in the last one
        rig = Scene.Rig();
        Engine.Run(0.5f);
        Assert.Equal(1, rig.Rope.localScale.z);
    }

    [Fact]
    public void AHitOnAFinishTargetStopsItTheThirdMissEndsTheGameAndResetBringsTheRopeBack()
    {
        Engine.Reset();
        GameManager gm = Scene.GameManager(90);
        rayCastRope rig = Scene.Rig();
        hookSc hook = Object.FindObjectOfType<hookSc>();
        GameObject target = Scene.Box("Finish", new Vector3(-10, 3, 20));
        splineMove move = target.AddComponent<splineMove>();
        move.speed = 1;
        move.waypoints = new[] { new Vector3(-10, 3, 20), new Vector3(10, 3, 20) };
        move.onStart = true;
        Engine.Run(0.1f);
        Scene.Tap(target.transform);
        // A hit on a moving Finish target: three seconds later both cubes are off, nothing is
        // firing, the rope is back to 1, and the target no longer moves.
        Engine.Run(3);
        Assert.False(hook.chorcube.activeSelf);
        Assert.False(hook.ladyCube.activeSelf);
        Assert.False(rig.playerAnim.GetBool("throw"));
        Assert.False(rayCastRope._isFire);
        Assert.Equal(1, rig.Rope.localScale.z);
        float x = target.transform.position.x;
        Engine.Run(1);
        Assert.Equal(x, target.transform.position.x);

        Scene.Tap(target.transform);
        Engine.Run(1.4f);
        Assert.True(rig.Rope.localScale.z > 1);
        // ResetRope during growth must bring the rope back and clear the throw, and a Finish hit
        // counts no miss.
        Object.FindObjectOfType<ropReset>().ResetRope();
        Engine.Run(1);
        Assert.False(rig.playerAnim.GetBool("throw"));
        Assert.Equal(1, rig.Rope.localScale.z);
        Assert.Equal(0, hookSc.count);

        GameObject lady = Scene.Box("lady", new Vector3(10, 3, 20));
        // Each hook on the lady adds one to the static count and returns the rope. The dialog
        // shows only after the third.
        for (int miss = 1; miss <= 3; miss++)
        {
            Assert.False(gm.dailGameOver.activeSelf);
            Scene.Tap(lady.transform);
            Engine.Run(3);
            Assert.Equal(miss, hookSc.count);
            Assert.Equal(1, rig.Rope.localScale.z);
        }
        Assert.True(gm.dailGameOver.activeSelf);
    }

    [Fact]
    public void TheCameraTurnsAndZoomsWithinItsBoundsOnlyWhileTheRopeIsNotFired()
    {
        Engine.Reset();
        // Starting at yaw 90 and FOV 30, full axes clamp at 130 and 43 and then at 50 and 15,
        // which is ±40° around the starting yaw.
        rayCastRope._isFire = false;
        GameObject cam = Scene.Make("Camera", new Vector3(1, 2, 3));
        cam.transform.eulerAngles = new Vector3(0, 90, 0);
        cam.AddComponent<camerRotate2>();
        Camera camera = cam.AddComponent<Camera>();
        camera.fieldOfView = 30;
        cam.AddComponent<cameraZoom2>().MainCam = camera;
        CF2Input.SetAxis("Horizontal", 1);
        CF2Input.SetAxis("Vertical", 1);
        Engine.Run(3);
        Assert.InRange(cam.transform.eulerAngles.y, 129.9f, 130.4f);
        Assert.Equal(43, camera.fieldOfView);
        CF2Input.SetAxis("Horizontal", -1);
        CF2Input.SetAxis("Vertical", -1);
        Engine.Run(5);
        Assert.InRange(cam.transform.eulerAngles.y, 49.6f, 50.1f);
        Assert.Equal(15, camera.fieldOfView);

        // While the rope is fired, the same input must change neither yaw nor FOV.
        rayCastRope._isFire = true;
        CF2Input.SetAxis("Horizontal", 1);
        CF2Input.SetAxis("Vertical", 1);
        Engine.Run(1);
        Assert.InRange(cam.transform.eulerAngles.y, 49.6f, 50.1f);
        Assert.Equal(15, camera.fieldOfView);

        // One frame of chkFalse clears the fire flag and copies the camera's pose into
        // cameraOrigional. A camera starting at yaw 0 then stops at 320, the same −40° bound.
        chkFalse chk = Scene.Make("chkFalse").AddComponent<chkFalse>();
        chk.CameraPosition = cam.transform;
        chk.cameraOrigional = Scene.Make("cameraOrigional").transform;
        Engine.Run(1 / 60f);
        Assert.False(rayCastRope._isFire);
        Assert.Equal(new Vector3(1, 2, 3), chk.cameraOrigional.position);
        Assert.InRange(chk.cameraOrigional.eulerAngles.y, 49.6f, 50.1f);
        GameObject north = Scene.Make("North");
        north.AddComponent<camerRotate2>();
        CF2Input.SetAxis("Horizontal", -1);
        Engine.Run(3);
        Assert.InRange(north.transform.eulerAngles.y, 319.6f, 320.1f);

        Camera pinched = Scene.Make("Pinch").AddComponent<Camera>();
        pinched.fieldOfView = 5;
        pinched.gameObject.AddComponent<cameraZoom>().ManiCam = pinched;
        // The fingers were 100 px apart and now are 80 px apart. The 5° FOV is first raised to the
        // 15 floor, then the pinch widens it to 17 over a second.
        Input.SetTouches(
            new Touch { position = new Vector2(610, 300), deltaPosition = new Vector2(10, 0) },
            new Touch { position = new Vector2(690, 300), deltaPosition = new Vector2(-10, 0) });
        Engine.Run(1 / 60f);
        Assert.Equal(15, pinched.fieldOfView);
        Engine.Run(1);
        Assert.Equal(17, pinched.fieldOfView);
    }
}
