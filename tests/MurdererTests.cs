using SWS;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MurdererTests
{
    [Fact]
    public void HookingTheMurdererAfterHeReachesTheLadyCompletesTheLevelAndHookingHerEndsTheGame()
    {
        // A hook on the murderer after he reaches the lady completes the level. He kneels, she
        // stays alive, he stops running and no game-over panel shows.
        Assert.Equal("Level complete", Scene.Play("murderer"));
        murderer m = Object.FindObjectOfType<murderer>();
        Assert.True(m.murdererAnim.GetBool("OnKnee"));
        Assert.False(m.ladyAnim.GetBool("death") || m.murdererAnim.GetBool("run"));
        Assert.False(Object.FindObjectOfType<GameManager>().dailGameOver.activeSelf);

        // Hooking the lady, or hooking nothing, ends the game.
        Assert.Equal("Game over", Scene.Play("lady"));
        Assert.True(Object.FindObjectOfType<ladysc>().girlAnim.GetBool("death"));
        Assert.Equal("Game over", Scene.Play("none"));
    }

    [Fact]
    public void AHookThatMeetsTheMurdererBeforeHeReachesTheLadyLeavesHimGoing()
    {
        Engine.Reset();
        Scene.GameManager(90);
        rayCastRope rig = Scene.Rig();
        murderer m = Scene.Murderer(null);
        Engine.Run(0.5f);
        Scene.Tap(m.transform);
        Engine.Run(3);
        Assert.False(rig.playerAnim.GetBool("throw"));
        // The early hit counts once, but he keeps his "chor" tag and goes on moving right.
        Assert.Equal(1, hookSc.count);
        Assert.Equal("chor", m.tag);
        Assert.False(m.murdererAnim.GetBool("OnKnee"));
        float x = m.transform.position.x;
        Engine.Run(1);
        Assert.True(m.transform.position.x > x);
    }

    [Fact]
    public void TheLadyStopsAtHerMarkerAndIdles()
    {
        Engine.Reset();
        GameObject lady = Scene.Box("lady", new Vector3(5, 0, 0));
        splineMove move = lady.AddComponent<splineMove>();
        move.waypoints = new[] { new Vector3(5, 0, 0), new Vector3(-5, 0, 0) };
        move.onStart = true;
        ladySc sc = lady.AddComponent<ladySc>();
        sc.ladyAnim = lady.AddComponent<Animator>();
        GameObject stop = Scene.Box("stop", Vector3.zero);
        Engine.Run(2);
        Assert.True(sc.ladyAnim.GetBool("idle"));
        Assert.False(stop.activeSelf);
        // The lady stops about one unit short of the marker's centre, and the marker is switched
        // off.
        Assert.InRange(lady.transform.position.x, 0.9f, 1.1f);
    }
}
