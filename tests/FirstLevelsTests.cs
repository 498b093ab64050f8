/*
 * Drives the early story levels through the scene-building helpers and the simulated clock. Each
 * scenario wires tutorial, purse-snatching, school-kidnap or hostage objects into a fresh scene,
 * advances time with Engine.Run in chosen slices, and checks which objects, animator flags and
 * GameManager dialogs are active between the slices. A timed event is pinned by a pair of runs
 * whose boundary straddles the expected moment. The static builders Thief, School and Hostage set
 * up rigs used more than once. Every scenario begins with Engine.Reset, either directly or inside
 * Hostage, before any object is built.
 */
using SWS;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FirstLevelsTests
{
    [Fact]
    public void TheTutorialShowsItsHandsAndMessagesInTurnAndEndsOnItsTargets()
    {
        Engine.Reset();
        // The 90 is the level's time limit in seconds, the same argument the GameManager clock
        // checks treat as the countdown.
        GameManager gm = Scene.GameManager(90);
        FirstLevelAnim anim = Scene.Make("Hands").AddComponent<FirstLevelAnim>();
        // The fields are assigned inside the array initializer, so hands[0] to hands[3] are fHand,
        // sHand, tHand and foHand in that order, which the FindIndex checks depend on.
        GameObject[] hands = { anim.fHand = Scene.Hidden("f"), anim.sHand = Scene.Hidden("s"), anim.tHand = Scene.Hidden("t"), anim.foHand = Scene.Hidden("fo") };
        MessageSc msg = Scene.Make("Messages").AddComponent<MessageSc>();
        msg.MsgBg = Scene.Make("MsgBg").AddComponent<Image>();
        msg.ladyImage = Scene.Make("ladyImage").AddComponent<Image>();
        msg.PlayerImage = Scene.Hidden("PlayerImage").AddComponent<Image>();
        msg.msgText = Scene.Make("msgText").AddComponent<Text>();
        msg.writeMsg1 = "Stop him";
        msg.writeMsg2 = "Tap and throw";
        msg.OffThings = new[] { Scene.Hidden("cutscene") };
        // A chained assignment yields the assigned value, so image is the object stored in
        // DisableImagesOn.Image, not the component's host; cam is likewise camerOn's cameraObj.
        GameObject image = Scene.Make("Images").AddComponent<DisableImagesOn>().Image = Scene.Hidden("Image");
        GameObject cam = Scene.Make("camerOn").AddComponent<camerOn>().cameraObj = Scene.Hidden("Camera");

        // At 0.4 s the first hand and first message are up while image and camera are still off;
        // the next 0.2 s run must turn both on, so they switch between 0.4 and 0.6 s.
        Engine.Run(0.4f);
        Assert.Equal(0, System.Array.FindIndex(hands, h => h.activeSelf));
        Assert.Equal("Stop him", msg.msgText.text);
        Assert.False(image.activeSelf || cam.activeSelf);
        Engine.Run(0.2f);
        Assert.True(image.activeSelf && cam.activeSelf);
        // At 5.1 s the second message has replaced the first, the speaker picture has switched
        // from lady to player, and the cutscene object is off.
        Engine.Run(4.5f);
        Assert.Equal("Tap and throw", msg.msgText.text);
        Assert.False(msg.ladyImage.gameObject.activeSelf);
        Assert.True(msg.PlayerImage.gameObject.activeSelf);
        Assert.False(msg.OffThings[0].activeSelf);
        // At 8.1 s the message background is gone and the cutscene object is back on.
        Engine.Run(3);
        Assert.False(msg.MsgBg.gameObject.activeSelf);
        Assert.True(msg.OffThings[0].activeSelf);
        // Checks fall at 8.1, 12.1, 16.1 and 20.1 s and expect hands 1, 2 and 3 in turn, then
        // none; FindIndex gives -1 when no hand is active, and the FindAll count rules out two
        // hands at once.
        foreach (int shown in new[] { 1, 2, 3, -1 })
        {
            Assert.Equal(shown, System.Array.FindIndex(hands, h => h.activeSelf));
            Assert.True(System.Array.FindAll(hands, h => h.activeSelf).Length <= 1);
            Engine.Run(4);
        }

        // Hooking a Finish box carrying tutoLevelComplete must raise the level-complete dialog
        // within 0.1 s.
        GameObject target = Scene.Box("Finish", new Vector3(0, 0, 20));
        target.AddComponent<tutoLevelComplete>();
        Level.Hook(target.transform);
        Engine.Run(0.1f);
        Assert.True(gm.dialLevelComplete.activeSelf);
        // The end box sits at x 20 and a Finish mover runs from x 10 to x 30; game over must still
        // be off 1 s later and on by 2.2 s.
        Scene.Box("end", new Vector3(20, 0, 0)).AddComponent<gameOverLev1>();
        Level.Mover("Finish", new Vector3(10, 0, 0), new Vector3(30, 0, 0));
        Engine.Run(1);
        Assert.False(gm.dailGameOver.activeSelf);
        Engine.Run(1.2f);
        Assert.True(gm.dailGameOver.activeSelf);
    }

    /// <summary>
    /// Builds a snatcher on a mover along x at depth z, with coutSc beside chorSc and a stop box at
    /// x 5 on the same row; the tag goes straight to Level.Mover.
    /// </summary>
    static chorSc Thief(string tag, float z)
    {
        GameObject go = Level.Mover(tag, new Vector3(0, 0, z), new Vector3(40, 0, z), 2);
        go.AddComponent<coutSc>();
        chorSc thief = go.AddComponent<chorSc>();
        thief.ChartaAnim = go.AddComponent<Animator>();
        thief.policeCar = Scene.Hidden("policeCar");
        thief.purse = Scene.Hidden("purse");
        Scene.Box("stop", new Vector3(5, 0, z));
        return thief;
    }

    [Fact]
    public void PurseSnatchersSnatchAndRunUnlessHookedAndThePoliceAnswer()
    {
        Engine.Reset();
        GameManager gm = Scene.GameManager(90);
        // Two snatchers share one setup: thief, tagged chor, is never hooked, while hooked, tagged
        // Finish, is hooked later, so the end of the test compares the two outcomes.
        chorSc thief = Thief("chor", 0), hooked = Thief("Finish", 10);
        // The lady walks row z 20 with her own coutSc past a lady box at x 5; LadySc follows the
        // unhooked thief, and tunAngle's 90° about y is the heading the last check expects.
        GameObject lady = Level.Mover("Untagged", new Vector3(0, 0, 20), new Vector3(40, 0, 20), 2);
        lady.AddComponent<coutSc>();
        LadySc ladySc = lady.AddComponent<LadySc>();
        ladySc.ChartaAnim = lady.AddComponent<Animator>();
        ladySc.chor = thief.transform;
        ladySc.purse = Scene.Make("ladyPurse");
        ladySc.tunAngle = new Vector3(0, 90, 0);
        GameObject ladyMark = Scene.Box("lady", new Vector3(5, 0, 20));
        // BeachChor stands on a chor box with a lady box at the same spot, and it must already be
        // in the snatch pose with its purse shown after 0.1 s.
        BeachChor beach = Scene.Box("chor", new Vector3(0, 0, 30)).AddComponent<BeachChor>();
        beach.chorAnim = beach.gameObject.AddComponent<Animator>();
        beach.purse = Scene.Hidden("beachPurse");
        beach.police = Scene.Hidden("beachPolice");
        Scene.Box("lady", new Vector3(0, 0, 30));
        // ladyStopSec starts turned 45° about y on top of a stop box; later checks expect the box
        // consumed and her heading back to 0.
        ladyStopSec stopped = Scene.Box("Untagged", new Vector3(0, 0, 40)).AddComponent<ladyStopSec>();
        stopped.ladyAnim = stopped.gameObject.AddComponent<Animator>();
        stopped.ladyPurse = Scene.Make("stoppedPurse");
        stopped.transform.eulerAngles = new Vector3(0, 45, 0);
        GameObject stopMark = Scene.Box("stop", new Vector3(0, 0, 40));
        hookhitChorVan van = Scene.Box("Untagged", new Vector3(0, 0, 50)).AddComponent<hookhitChorVan>();
        van.policeCar = Scene.Hidden("vanPolice");
        GameObject arrest = Scene.Box("Untagged", new Vector3(0, 0, 60));
        carComming coming = arrest.AddComponent<carComming>();
        coming.policeCharactor = Scene.Hidden("officer");
        coming.chorAnimator = arrest.AddComponent<Animator>();
        coming.fadeImage = Scene.Hidden("fade").AddComponent<Image>();
        coming.GameCam = Scene.Make("GameCam");
        coming.PoliceCam = Scene.Hidden("PoliceCam");
        chorOn on = arrest.AddComponent<chorOn>();
        on.criminal = Scene.Hidden("criminal");
        chorOnOff swap = arrest.AddComponent<chorOnOff>();
        swap.chorBike = Scene.Make("chorBike");
        swap.chorAlive = Scene.Hidden("chorAlive");
        policeCarSc place = Scene.Make("policeCarSc").AddComponent<policeCarSc>();
        place.car = Scene.Make("car");
        place.carPositon = Scene.Make("carPositon", new Vector3(7, 0, 7)).transform;
        chor2 getaway = Scene.Box("Untagged", new Vector3(0, 0, 70)).AddComponent<chor2>();
        getaway.chorOnbike = Scene.Hidden("chorOnbike");
        getaway.bike = Scene.Box("Untagged", new Vector3(10, 0, 70));
        // The bike's collider is turned off, and its route runs from x 10 to x 40 along z 70.
        getaway.bike.GetComponent<BoxCollider>().enabled = false;
        getaway.bike.AddComponent<splineMove>().waypoints = new[] { new Vector3(10, 0, 70), new Vector3(40, 0, 70) };
        // This chor runner moves from x -10 onto the chor2 box at x 0.
        GameObject runner = Level.Mover("chor", new Vector3(-10, 0, 70), new Vector3(0, 0, 70));
        Scene.Box("Untagged", new Vector3(20, 0, 70)).AddComponent<gamoverLev3>();

        // After 0.1 s only the spots that need no hook have acted: beach snatch, stopped lady
        // idle, her stop box gone, and the car moved to carPositon at (7, 0, 7).
        Engine.Run(0.1f);
        Assert.True(beach.chorAnim.GetBool("snatch"));
        Assert.True(beach.purse.activeSelf);
        Assert.True(stopped.ladyAnim.GetBool("idle"));
        Assert.False(stopMark.activeSelf);
        Assert.Equal(new Vector3(7, 0, 7), place.car.transform.position);
        // The Finish and police boxes are placed and the beach and van hooked before a single 2.1
        // s run, so the checks that follow see every reaction at 2.2 s together.
        Scene.Box("Finish", stopped.transform.position);
        Level.Hook(beach);
        Level.Hook(van);
        Scene.Box("police", arrest.transform.position);
        Engine.Run(2.1f);
        Assert.False(beach.chorAnim.GetBool("snatch"));
        Assert.True(beach.chorAnim.GetBool("idle") && beach.police.activeSelf);
        Assert.True(stopped.ladyAnim.GetBool("shout"));
        Assert.False(stopped.ladyPurse.activeSelf);
        Assert.InRange(stopped.transform.eulerAngles.y, 0, 0.01f);
        Assert.True(van.policeCar.activeSelf);
        Assert.True(coming.fadeImage.gameObject.activeSelf && coming.policeCharactor.activeSelf && coming.PoliceCam.activeSelf);
        Assert.False(coming.GameCam.activeSelf);
        Assert.True(coming.chorAnimator.GetBool("OnKnee"));
        Assert.True(on.criminal.activeSelf && swap.chorAlive.activeSelf);
        Assert.False(swap.chorBike.activeSelf);
        // A destroyed Unity object compares false, so this check passes only once the runner has
        // been destroyed.
        Assert.False(runner);
        Assert.False(getaway.gameObject.activeSelf);
        Assert.True(getaway.chorOnbike.activeSelf);
        // chor2 retags the bike Finish and sets its splineMove speed to 10.
        Assert.Equal("Finish", getaway.bike.tag);
        Assert.Equal(10, getaway.bike.GetComponent<splineMove>().speed);
        Assert.False(gm.dailGameOver.activeSelf);

        // By 2.2 s each walker has met one marker, the lady's box is gone, and both the thief and
        // the lady are snatching.
        Assert.Equal(1, thief.GetComponent<coutSc>().count);
        Assert.True(thief.ChartaAnim.GetBool("snatch"));
        Assert.False(ladyMark.activeSelf);
        Assert.Equal(1, lady.GetComponent<coutSc>().count);
        Assert.True(ladySc.ChartaAnim.GetBool("snatch"));
        // Once hooked is hooked, the next 3.4 s run ends at 5.6 s with game over up, the free
        // thief fleeing at speed 7 with the purse, and the hooked one held by the police at speed
        // 0.
        Level.Hook(hooked);
        Engine.Run(3.4f);
        Assert.True(gm.dailGameOver.activeSelf);
        Assert.Equal(7, thief.GetComponent<splineMove>().speed);
        Assert.True(thief.purse.activeSelf && thief.ChartaAnim.GetBool("run"));
        Assert.True(Level.Moving(thief.gameObject));
        Assert.True(hooked.policeCar.activeSelf && hooked.ChartaAnim.GetBool("idle"));
        Assert.Equal(0, hooked.GetComponent<splineMove>().speed);
        Assert.False(Level.Moving(hooked.gameObject));
        Assert.True(ladySc.ChartaAnim.GetBool("run"));
        Assert.False(ladySc.ChartaAnim.GetBool("snatch"));
        Assert.False(ladySc.purse.activeSelf);
        // A second lady box under the lady raises her count to 2 and leaves her facing tunAngle's
        // 90°.
        Scene.Box("lady", lady.transform.position);
        Engine.Run(2);
        Assert.Equal(2, lady.GetComponent<coutSc>().count);
        Assert.False(ladySc.ChartaAnim.GetBool("snatch"));
        Assert.InRange(lady.transform.eulerAngles.y, 89.9f, 90.1f);
    }

    /// <summary>
    /// Builds the school-run rig: a Finish-tagged van from x 0 to x 40 carrying pausedVan and
    /// vanHitChk, and a vanStop box at x 10. vanStop is given the same kidnapper, teacher and fade
    /// image that vanHitChk holds, so both scripts act on the same objects.
    /// </summary>
    static GameObject School(out vanStop stop)
    {
        GameObject van = Level.Mover("Finish", new Vector3(0, 0, 0), new Vector3(40, 0, 0));
        van.AddComponent<pausedVan>();
        vanHitChk hit = van.AddComponent<vanHitChk>();
        hit.teacher = Scene.Make("teacher");
        hit.Kidnapper = Scene.Hidden("kidnapper");
        hit.PCar = Scene.Hidden("policeCar");
        hit.FadeImage = Scene.Hidden("fade").AddComponent<Image>();
        stop = Scene.Box("Untagged", new Vector3(10, 0, 0)).AddComponent<vanStop>();
        stop.kindnapper = hit.Kidnapper;
        stop.teacher = hit.teacher;
        stop.van = van;
        stop.fadeImage = hit.FadeImage;
        stop.chor = Scene.Make("chor");
        return van;
    }

    [Fact]
    public void AtSchoolAHookWithinTwelveSecondsStopsTheKidnapOtherwiseTheyLeaveAndPausedVanTakesTheHook()
    {
        vanStop stop;
        Engine.Reset();
        GameObject van = School(out stop);
        // The van has halted at vanStop with the kidnapper out by 2 s; a hook at 5 s destroys the
        // teacher, hides the kidnapper, and shows the fade and the police car.
        Engine.Run(2);
        Assert.True(stop.kindnapper.activeSelf);
        Assert.False(Level.Moving(van));
        Engine.Run(3);
        Level.Hook(van.transform);
        Engine.Run(0.1f);
        Assert.False(stop.teacher);
        Assert.False(stop.kindnapper.activeSelf);
        Assert.True(stop.fadeImage.gameObject.activeSelf && van.GetComponent<vanHitChk>().PCar.activeSelf);
        // Ten seconds later chor still exists and the van has not moved off.
        Engine.Run(10);
        Assert.True(stop.chor);
        Assert.False(Level.Moving(van));

        Engine.Reset();
        van = School(out stop);
        // Without a hook, kidnapper and teacher are out at 13.5 s and gone by 14 s, chor is
        // destroyed and the fade shows; the fade clears between 14 and 15.6 s, and the van moves
        // again by 16.1 s.
        Engine.Run(13.5f);
        Assert.True(stop.kindnapper.activeSelf && stop.teacher.activeSelf);
        Engine.Run(0.5f);
        Assert.False(stop.kindnapper.activeSelf || stop.teacher.activeSelf);
        Assert.False(stop.chor);
        Assert.True(stop.fadeImage.gameObject.activeSelf);
        Engine.Run(1.6f);
        Assert.False(stop.fadeImage.gameObject.activeSelf);
        Engine.Run(0.5f);
        Assert.True(Level.Moving(van));
        // A hook on the van in this state halts it, but unlike the early hook the teacher survives
        // and the police car stays hidden.
        Level.Hook(van.transform);
        Engine.Run(0.1f);
        Assert.False(Level.Moving(van));
        Assert.True(stop.teacher);
        Assert.False(van.GetComponent<vanHitChk>().PCar.activeSelf);

        Engine.Reset();
        // Each small trigger script sits on its own box with a tagged box on the same spot, so
        // only contact is exercised.
        kidnapperSc kidnapper = Scene.Box("Untagged", new Vector3(0, 0, 0)).AddComponent<kidnapperSc>();
        kidnapper.kidnaperAnim = kidnapper.gameObject.AddComponent<Animator>();
        Scene.Box("lady", new Vector3(0, 0, 0));
        teacherSc teacher = Scene.Box("Untagged", new Vector3(0, 0, 10)).AddComponent<teacherSc>();
        teacher.teacherAnim = teacher.gameObject.AddComponent<Animator>();
        Scene.Box("chor", new Vector3(0, 0, 10));
        teachercubeSc cube = Scene.Box("Untagged", new Vector3(0, 0, 20)).AddComponent<teachercubeSc>();
        cube.teacher = Scene.Make("cubeTeacher").AddComponent<Animator>();
        Scene.Box("Untagged", new Vector3(0, 0, 20));
        chorKneedownSc kneel = Scene.Box("Untagged", new Vector3(0, 0, 30)).AddComponent<chorKneedownSc>();
        kneel.kidnapper = Scene.Hidden("kneelingKidnapper");
        kneel.teacher = Scene.Hidden("kneelingTeacher");
        Scene.Box("police", new Vector3(0, 0, 30));
        Engine.Run(0.1f);
        // At 0.1 s the kidnapper is picking, the teacher cube has vanished after setting idle, and
        // both kneeling figures show; faint and fall come between 0.1 and 0.6 s, and the
        // kidnapper's idle between 0.6 and 1.6 s.
        Assert.True(kidnapper.kidnaperAnim.GetBool("pick"));
        Assert.False(kidnapper.kidnaperAnim.GetBool("behosh") || teacher.teacherAnim.GetBool("fall"));
        Assert.False(cube.gameObject.activeSelf);
        Assert.True(cube.teacher.GetBool("idle"));
        Assert.True(kneel.kidnapper.activeSelf && kneel.teacher.activeSelf);
        Engine.Run(0.5f);
        Assert.True(kidnapper.kidnaperAnim.GetBool("behosh") && teacher.teacherAnim.GetBool("fall"));
        Assert.False(kidnapper.kidnaperAnim.GetBool("idle"));
        Engine.Run(1);
        Assert.True(kidnapper.kidnaperAnim.GetBool("idle"));
    }

    /// <summary>
    /// Resets the engine and builds the hostage rig; hostaLev4's own Animator plays the kidnapper,
    /// and the girl gets a splineMove route from z 10 to z 40. Callers create the GameManager
    /// afterwards.
    /// </summary>
    static hostaLev4 Hostage()
    {
        Engine.Reset();
        hostaLev4 hostage = Scene.Box("Untagged", new Vector3(0, 0, 0)).AddComponent<hostaLev4>();
        hostage.kidnapper = hostage.gameObject.AddComponent<Animator>();
        hostage.girlObj = Scene.Make("girl", new Vector3(0, 0, 10));
        hostage.girlObj.AddComponent<splineMove>().waypoints = new[] { new Vector3(0, 0, 10), new Vector3(0, 0, 40) };
        hostage.girl = hostage.girlObj.AddComponent<Animator>();
        hostage.fireSound = Scene.Hidden("fireSound");
        return hostage;
    }

    [Fact]
    public void TheHostageIsSavedByAHookWithin65SecondsAndHookingTheGirlKillsHer()
    {
        hostaLev4 hostage = Hostage();
        GameManager gm = Scene.GameManager(200);
        // After a hook at 10 s the girl runs and the kidnapper kneels; level complete lands
        // between 4.7 and 4.9 s after the hook, and nothing fires in the following minute.
        Engine.Run(10);
        Level.Hook(hostage);
        Engine.Run(0.1f);
        Assert.True(hostage.girl.GetBool("run") && hostage.kidnapper.GetBool("kneeDown"));
        Assert.True(Level.Moving(hostage.girlObj));
        Engine.Run(4.6f);
        Assert.False(gm.dialLevelComplete.activeSelf);
        Engine.Run(0.2f);
        Assert.True(gm.dialLevelComplete.activeSelf);
        Engine.Run(60);
        Assert.False(hostage.girl.GetBool("death") || hostage.fireSound.activeSelf);

        hostage = Hostage();
        gm = Scene.GameManager(200);
        // Unhooked, the shot comes between 64.9 and 65.1 s, game over follows between 68.9 and
        // 69.1 s, and a hook after that neither frees the girl nor completes the level.
        Engine.Run(64.9f);
        Assert.False(hostage.girl.GetBool("death"));
        Engine.Run(0.2f);
        Assert.True(hostage.girl.GetBool("death") && hostage.fireSound.activeSelf && hostage.kidnapper.GetBool("idle"));
        Engine.Run(3.8f);
        Assert.False(gm.dailGameOver.activeSelf);
        Engine.Run(0.2f);
        Assert.True(gm.dailGameOver.activeSelf);
        Level.Hook(hostage);
        Engine.Run(6);
        Assert.False(hostage.girl.GetBool("run") || gm.dialLevelComplete.activeSelf);

        Engine.Reset();
        gm = Scene.GameManager(200);
        girlSc girl = Scene.Box("Untagged", new Vector3(0, 0, 0)).AddComponent<girlSc>();
        girl.girlAnim = girl.gameObject.AddComponent<Animator>();
        // Hooking girlSc itself kills her, and game over comes between 3.9 and 4.1 s later.
        Level.Hook(girl);
        Engine.Run(3.9f);
        Assert.True(girl.girlAnim.GetBool("death"));
        Assert.False(gm.dailGameOver.activeSelf);
        Engine.Run(0.2f);
        Assert.True(gm.dailGameOver.activeSelf);
    }
}
