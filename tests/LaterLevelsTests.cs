/*
 * Covers the later levels and the shared screen scripts the same way: each scenario builds its
 * pieces with Scene and Level after Engine.Reset, advances the simulated clock in slices, and
 * checks active flags, animator booleans, movement and GameManager dialogs. Several tests chain
 * two or three scenarios, each with its own reset and manager, and pin timed events between
 * consecutive runs. Anim adds an Animator to any component's object so the scripts under test have
 * one on which to set flags.
 */
using SWS;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LaterLevelsTests
{
    static Animator Anim(Component c)
    {
        return c.gameObject.AddComponent<Animator>();
    }

    [Fact]
    public void TheThirdHookOnTheHydrantPutsTheFireOutAndThePlayerReachingTheFireBlowsUp()
    {
        Engine.Reset();
        GameManager gm = Scene.GameManager(200);
        WateSprankl hydrant = Scene.Box("Untagged", new Vector3(0, 0, 0)).AddComponent<WateSprankl>();
        hydrant.water = Scene.Hidden("water");
        hydrant.peoples = new[] { Anim(Scene.Make("person").transform) };
        hydrant.fire1 = Scene.Make("fire1");
        hydrant.fire2 = Scene.Make("fire2");
        hydrant.FireTruck = Scene.Hidden("FireTruck");
        // image is the hydrantImage object itself, which must be showing within the first 0.1 s.
        GameObject image = Scene.Make("hydrantImageOn").AddComponent<hydrantImageOn>().hydrantImage = Scene.Hidden("hydrantImage");
        fireBurgade fire = Scene.Box("Untagged", new Vector3(0, 0, 20)).AddComponent<fireBurgade>();
        fire.explosion = Scene.Hidden("explosion").AddComponent<ParticleSystem>();
        fire.Explosionsound = Scene.Hidden("Explosionsound");
        fire.peoples = new[] { Anim(Scene.Make("victim").transform) };
        Engine.Run(0.1f);
        Assert.True(image.activeSelf);
        // A Player box is placed on the fire before any hook is made.
        Scene.Box("Player", fire.transform.position);
        // Two hooks 0.1 s apart leave the water off, and by then the fire has blown up: fire
        // hidden, explosion playing with its sound, and the victim dead.
        Level.Hook(hydrant);
        Engine.Run(0.1f);
        Level.Hook(hydrant);
        Engine.Run(0.1f);
        Assert.False(fire.gameObject.activeSelf);
        Assert.True(fire.explosion.isPlaying && fire.explosion.gameObject.activeSelf && fire.Explosionsound.activeSelf);
        Assert.True(fire.peoples[0].GetBool("death"));
        Assert.False(hydrant.water.activeSelf);
        // The third hook turns the water on. Counting from it: game over by 3.9 s, fire still
        // burning at 5.9 s and out by 6.1 s with people idle, level complete between 9.0 and 9.2
        // s, and the fire truck only after another 51 s.
        Level.Hook(hydrant);
        Engine.Run(0.1f);
        Assert.True(hydrant.water.activeSelf);
        Engine.Run(3.8f);
        Assert.True(gm.dailGameOver.activeSelf);
        Engine.Run(2);
        Assert.True(hydrant.fire1.activeSelf);
        Engine.Run(0.2f);
        Assert.False(hydrant.fire1.activeSelf || hydrant.fire2.activeSelf);
        Assert.True(hydrant.peoples[0].GetBool("idle"));
        Engine.Run(2.9f);
        Assert.False(gm.dialLevelComplete.activeSelf);
        Engine.Run(0.2f);
        Assert.True(gm.dialLevelComplete.activeSelf);
        Assert.False(hydrant.FireTruck.activeSelf);
        Engine.Run(51);
        Assert.True(hydrant.FireTruck.activeSelf);
    }

    [Fact]
    public void TheBagIsHandedOverBetweenTheCarsAndTheYellowCarIsTheTarget()
    {
        Engine.Reset();
        GameManager gm = Scene.GameManager(200);
        GameObject yellow = Level.Mover("Untagged", new Vector3(0, 0, 0), new Vector3(40, 0, 0));
        yellowCarSc yellowSc = yellow.AddComponent<yellowCarSc>();
        yellowSc.chor = Scene.Hidden("chor");
        yellowSc.lady = Scene.Hidden("lady");
        yellowSc.fadeImage = Scene.Hidden("fade");
        // The yellow car meets a stop box at x 10 and an over box at x 30; the black car has its
        // own stop box, and chor and lady each run into a Fire box at x 10.
        Scene.Box("stop", new Vector3(10, 0, 0));
        Scene.Box("over", new Vector3(30, 0, 0));
        GameObject black = Level.Mover("Untagged", new Vector3(0, 0, 10), new Vector3(40, 0, 10));
        black.AddComponent<blackCarSc>();
        GameObject blackStop = Scene.Box("stop", new Vector3(10, 0, 10));
        GameObject chor = Level.Mover("Untagged", new Vector3(0, 0, 20), new Vector3(40, 0, 20));
        GameObject lady = Level.Mover("Untagged", new Vector3(0, 0, 30), new Vector3(40, 0, 30));
        chorLevtenSc pass = chor.AddComponent<chorLevtenSc>();
        pass.lady = lady;
        pass.chor = chor;
        pass.yellowCar = yellow;
        pass.blackCar = black;
        pass.chorAnim = Anim(chor.transform);
        pass.ladyAnim = Anim(lady.transform);
        lady.AddComponent<LevLadyreceiver>().ladyAnim = pass.ladyAnim;
        pass.chorBag = Scene.Hidden("chorBag");
        pass.LadyBag = Scene.Make("LadyBag");
        pass.fadeImage = Scene.Hidden("passFade");
        GameObject chorFire = Scene.Box("Fire", new Vector3(10, 0, 20));
        Scene.Box("Fire", new Vector3(10, 0, 30));
        bCarSc cars = Scene.Box("Untagged", new Vector3(0, 0, 50)).AddComponent<bCarSc>();
        cars.caryellow = Scene.Hidden("caryellow");
        cars.chorvan = Scene.Hidden("chorvan");
        Scene.Box("move", new Vector3(0, 0, 50));

        // By 2 s everything has halted: the yellow car is retagged Finish with fade, chor and lady
        // shown, the black car's stop box and chor's Fire box are gone, both walkers idle and no
        // mover is moving.
        Engine.Run(2);
        Assert.True(cars.caryellow.activeSelf);
        Assert.False(cars.chorvan.activeSelf);
        Assert.True(yellowSc.fadeImage.activeSelf && yellowSc.chor.activeSelf && yellowSc.lady.activeSelf);
        Assert.Equal("Finish", yellow.tag);
        Assert.False(blackStop.activeSelf || chorFire.activeSelf);
        Assert.True(pass.chorAnim.GetBool("idle") && pass.ladyAnim.GetBool("idle"));
        foreach (GameObject go in new[] { yellow, black, chor, lady }) Assert.False(Level.Moving(go));
        Assert.True(cars.chorvan.activeSelf);
        // Hooking the yellow car completes the level at once. The hand-over starts between 4.8 and
        // 5.2 s after the hook with the bag moving to chor; by 7.2 s the fade is up, both walkers
        // are hidden and both cars drive on, and game over follows by 11.2 s.
        Level.Hook(yellow.transform);
        Engine.Run(0.1f);
        Assert.True(gm.dialLevelComplete.activeSelf);
        Engine.Run(4.7f);
        Assert.False(pass.chorAnim.GetBool("take") || pass.chorBag.activeSelf);
        Engine.Run(0.4f);
        Assert.True(pass.chorAnim.GetBool("take") && pass.ladyAnim.GetBool("take") && pass.chorBag.activeSelf);
        Assert.False(pass.LadyBag.activeSelf);
        Engine.Run(2);
        Assert.True(pass.fadeImage.activeSelf);
        Assert.False(lady.activeSelf || chor.activeSelf);
        Assert.True(Level.Moving(yellow) && Level.Moving(black));
        Assert.False(gm.dailGameOver.activeSelf);
        Engine.Run(4);
        Assert.True(gm.dailGameOver.activeSelf);
    }

    [Fact]
    public void TheBabyTrolleyIsStoppedInTimeOrTheVanTakesTheBaby()
    {
        Engine.Reset();
        GameManager gm = Scene.GameManager(200);
        babyTrollySc trolley = Level.Mover("baby", new Vector3(0, 0, 0), new Vector3(40, 0, 0)).AddComponent<babyTrollySc>();
        trolley.mother = Scene.Box("Untagged", new Vector3(5, 0, -10));
        // The mother walks from z -10 to z 10 past a baby box at z -5, while the trolley passes a
        // move box at x 5 and a stop box at x 20.
        trolley.mother.AddComponent<splineMove>().waypoints = new[] { new Vector3(5, 0, -10), new Vector3(5, 0, 10) };
        trolley.motheranim = Anim(trolley.mother.transform);
        trolley.mother.AddComponent<motherSc>().motheAnim = trolley.motheranim;
        trolley.yielsound = Scene.Hidden("yielsound");
        Scene.Box("move", new Vector3(5, 0, 0));
        Scene.Box("baby", new Vector3(5, 0, -5));
        GameObject stop = Scene.Box("stop", new Vector3(20, 0, 0));
        babyTrollySc runaway = Level.Mover("baby", new Vector3(0, 0, 30), new Vector3(40, 0, 30)).AddComponent<babyTrollySc>();
        runaway.mother = Level.Mover("Untagged", new Vector3(0, 0, 40), new Vector3(40, 0, 40));
        runaway.motheranim = Anim(runaway.mother.transform);
        runaway.yielsound = Scene.Hidden("runawaySound");
        Scene.Box("Finish", new Vector3(10, 0, 30));
        GameObject car = Level.Mover("Untagged", new Vector3(0, 0, 50), new Vector3(40, 0, 50));
        car.AddComponent<yellowCarsc>();
        Scene.Box("baby", new Vector3(10, 0, 50));

        // Checks fall at 1.2, 2.0, 3.6, 5.5 and 5.7 s: mother walking, then idle; the runaway's
        // mother yelling with sound while the runaway, its mother and the car have halted; trolley
        // stopped with its stop box consumed; level complete between the last two.
        Engine.Run(1.2f);
        Assert.True(Level.Moving(trolley.mother));
        Engine.Run(0.8f);
        Assert.True(trolley.motheranim.GetBool("idle"));
        Assert.True(runaway.motheranim.GetBool("yiel") && runaway.yielsound.activeSelf);
        foreach (GameObject go in new[] { trolley.mother, runaway.gameObject, runaway.mother, car }) Assert.False(Level.Moving(go));
        Engine.Run(1.6f);
        Assert.False(stop.activeSelf || Level.Moving(trolley.gameObject));
        Engine.Run(1.9f);
        Assert.False(gm.dialLevelComplete.activeSelf);
        Engine.Run(0.2f);
        Assert.True(gm.dialLevelComplete.activeSelf);

        Engine.Reset();
        gm = Scene.GameManager(200);
        // The move box at x 5 starts the baby walking by 1 s; the hooked van halts by 3.3 s, the
        // unhooked one drives on until it halts between 3.3 and 3.6 s, and game over comes between
        // 5.0 and 5.4 s.
        vanLev11Sc van = Level.Mover("Untagged", new Vector3(0, 0, 0), new Vector3(40, 0, 0)).AddComponent<vanLev11Sc>();
        van.baby = Scene.Box("baby", new Vector3(20, 0, -10));
        van.baby.AddComponent<splineMove>().waypoints = new[] { new Vector3(20, 0, -10), new Vector3(20, 0, 0) };
        Scene.Box("move", new Vector3(5, 0, 0));
        vanLev11Sc hooked = Level.Mover("Untagged", new Vector3(0, 0, 20), new Vector3(40, 0, 20)).AddComponent<vanLev11Sc>();
        Engine.Run(1);
        Assert.True(Level.Moving(van.baby));
        Level.Hook(hooked);
        Engine.Run(2.3f);
        Assert.False(Level.Moving(hooked.gameObject));
        Assert.True(Level.Moving(van.gameObject));
        Engine.Run(0.3f);
        Assert.False(Level.Moving(van.gameObject));
        Engine.Run(1.4f);
        Assert.False(gm.dailGameOver.activeSelf);
        Engine.Run(0.4f);
        Assert.True(gm.dailGameOver.activeSelf);

        Engine.Reset();
        gm = Scene.GameManager(200);
        // Hen shows by 1.4 s and HenOnSc brings nextHen between 1.4 and 1.6 s; by 1.9 s the hen
        // idles and has stopped while the van moves, the van halts by 2.7 s, and game over comes
        // between 4.0 and 4.4 s.
        vanSc henVan = Level.Mover("Untagged", new Vector3(0, 0, 0), new Vector3(40, 0, 0)).AddComponent<vanSc>();
        henVan.Hen = Scene.Hidden("Hen");
        henVan.Hen.AddComponent<HenOnSc>().nextHen = Scene.Hidden("nextHen");
        GameObject hen = Level.Mover("Untagged", new Vector3(0, 0, 20), new Vector3(40, 0, 20));
        henVan.hens = new[] { hen };
        henVan.hensAnim = new[] { Anim(hen.transform) };
        Scene.Box("move", new Vector3(0, 0, 0));
        Scene.Box("baby", new Vector3(10, 0, 0));
        Engine.Run(1.4f);
        Assert.True(henVan.Hen.activeSelf);
        Assert.False(henVan.Hen.GetComponent<HenOnSc>().nextHen.activeSelf);
        Engine.Run(0.2f);
        Assert.True(henVan.Hen.GetComponent<HenOnSc>().nextHen.activeSelf);
        Engine.Run(0.3f);
        Assert.True(henVan.hensAnim[0].GetBool("idle"));
        Assert.False(Level.Moving(hen));
        Assert.True(Level.Moving(henVan.gameObject));
        Engine.Run(0.8f);
        Assert.False(Level.Moving(henVan.gameObject));
        Engine.Run(1.3f);
        Assert.False(gm.dailGameOver.activeSelf);
        Engine.Run(0.4f);
        Assert.True(gm.dailGameOver.activeSelf);
    }

    [Fact]
    public void TheVipCarMeetingTheFinishCarEndsTheGameAndTheHookMustPickTheRightCar()
    {
        Engine.Reset();
        GameManager gm = Scene.GameManager(200);
        vipCarSc vip = Level.Mover("Untagged", new Vector3(0, 0, 0), new Vector3(40, 0, 0)).AddComponent<vipCarSc>();
        vip.Rotate = new Vector3(0, 30, 0);
        vip.PoliceOfficer = new[] { Scene.Hidden("officer") };
        vip.vans = new[] { Level.Mover("Untagged", new Vector3(0, 0, 10), new Vector3(40, 0, 10)) };
        vip.fadeImage = Scene.Hidden("fade");
        vip.rayImage = Scene.Make("rayImage");
        vip.ExplosionSound = Scene.Hidden("ExplosionSound");
        vip.fire = Scene.Hidden("fire");
        // The Finish-tagged attacker runs from x 20 towards x -20 against the vip car's direction,
        // so the two meet head on.
        GameObject attacker = Level.Mover("Finish", new Vector3(20, 0, 0), new Vector3(-20, 0, 0));
        AiPause pause = Scene.Box("Untagged", new Vector3(0, 0, 30)).AddComponent<AiPause>();
        pause.Ai = new[] { Level.Mover("Untagged", new Vector3(0, 0, 40), new Vector3(40, 0, 40)) };
        pause.AiAnim = new[] { Anim(pause.Ai[0].transform), Anim(pause.transform) };
        Scene.Box("Untagged", new Vector3(0, 0, 50)).AddComponent<Lev12Complete>();
        GameObject convoyEnd = Level.Mover("stop", new Vector3(-10, 0, 50), new Vector3(10, 0, 50));
        Engine.Run(0.1f);
        // After a hook on AiPause at 0.1 s, by 2.5 s both animators idle, the vip car has met the
        // attacker (fade, officer, explosion sound and fire shown, ray image hidden, turned 30°
        // about y), all four movers are halted, convoyEnd is gone and the level is complete; game
        // over follows between 4.9 and 5.3 s.
        Level.Hook(pause);
        Engine.Run(2.4f);
        Assert.True(pause.AiAnim[0].GetBool("idle") && pause.AiAnim[1].GetBool("idle"));
        Assert.True(vip.fadeImage.activeSelf && vip.PoliceOfficer[0].activeSelf && vip.ExplosionSound.activeSelf && vip.fire.activeSelf);
        Assert.False(vip.rayImage.activeSelf);
        Assert.InRange(vip.transform.eulerAngles.y, 29.9f, 30.1f);
        foreach (GameObject go in new[] { vip.gameObject, attacker, vip.vans[0], pause.Ai[0] }) Assert.False(Level.Moving(go));
        Assert.False(convoyEnd.activeSelf);
        Assert.True(gm.dialLevelComplete.activeSelf);
        Engine.Run(2.4f);
        Assert.False(gm.dailGameOver.activeSelf);
        Engine.Run(0.4f);
        Assert.True(gm.dailGameOver.activeSelf);

        Engine.Reset();
        gm = Scene.GameManager(200);
        // carsStop halts at its stop box by 2 s without ending the game; hooking it brings game
        // over at once and hides its van.
        carsStop cars = Level.Mover("Untagged", new Vector3(0, 0, 0), new Vector3(40, 0, 0)).AddComponent<carsStop>();
        cars.vans = new[] { Scene.Make("van") };
        Scene.Box("stop", new Vector3(10, 0, 0));
        Engine.Run(2);
        Assert.False(Level.Moving(cars.gameObject));
        Assert.False(gm.dailGameOver.activeSelf);
        Level.Hook(cars);
        Engine.Run(0.1f);
        Assert.True(gm.dailGameOver.activeSelf);
        Assert.False(cars.vans[0].activeSelf);

        Engine.Reset();
        gm = Scene.GameManager(200);
        // purpleCar is halted at 2 s and moving again by 3.6 s; hooking it hides it with both cars
        // and ends the game.
        purpleCar purple = Level.Mover("Untagged", new Vector3(0, 0, 0), new Vector3(40, 0, 0)).AddComponent<purpleCar>();
        purple.car1 = Scene.Make("car1");
        purple.car2 = Scene.Make("car2");
        Scene.Box("stop", new Vector3(10, 0, 0));
        Engine.Run(2);
        Assert.False(Level.Moving(purple.gameObject));
        Engine.Run(1.6f);
        Assert.True(Level.Moving(purple.gameObject));
        Level.Hook(purple);
        Engine.Run(0.1f);
        Assert.False(purple.gameObject.activeSelf || purple.car1.activeSelf || purple.car2.activeSelf);
        Assert.True(gm.dailGameOver.activeSelf);
    }

    [Fact]
    public void TheBoyOnTheRoofIsSavedOnlyByAHookAfterHeDrops()
    {
        // The same rig runs hooked and then unhooked, and Equal against hooked lets one set of
        // checks cover both outcomes.
        foreach (bool hooked in new[] { true, false })
        {
            Engine.Reset();
            GameManager gm = Scene.GameManager(200);
            susideboy boy = Scene.Box("Untagged", new Vector3(0, 0, 40)).AddComponent<susideboy>();
            boy.gameObject.AddComponent<Rigidbody>();
            boy.boyAnim = Anim(boy);
            boy.rope = Scene.Hidden("rope");
            boy.heroRope = Scene.Hidden("heroRope");
            // Level.Hook returns the hook object, kept so the test can move it onto the boy and
            // back.
            boy.hook = Level.Hook(boy);
            boy.rayImage = Scene.Make("rayImage");
            GameObject drop = Scene.Box("drop", new Vector3(0, 0, 50));
            // At 4.9 s he has not dropped; by 6.1 s he has, the drop box is consumed, and he sits
            // at z 56.
            Engine.Run(4.9f);
            Assert.False(boy.rayImage.activeSelf || boy.boyAnim.GetBool("hang"));
            Assert.True(boy.hook.activeSelf);
            Engine.Run(1.2f);
            Assert.True(boy.rayImage.activeSelf && boy.boyAnim.GetBool("drop"));
            Assert.False(drop.activeSelf);
            Assert.Equal(56, boy.transform.position.z);
            // Only in the hooked pass is the hook put on him; he then hangs on the rope, the hook
            // hides, and angularDrag is expected to be 5, otherwise 0.
            if (hooked) boy.hook.transform.position = boy.transform.position;
            Engine.Run(0.1f);
            Assert.Equal(hooked, boy.boyAnim.GetBool("hang") && boy.rope.activeSelf && !boy.hook.activeSelf);
            Assert.Equal(hooked ? 5 : 0, boy.GetComponent<Rigidbody>().angularDrag);
            boy.hook.transform.position = Vector3.zero;
            // A Respawn box at his position settles it: hooked he is sad with the hero rope and
            // the hook back, unhooked he dies; level complete comes between 2.9 and 3.1 s after
            // that, only in the hooked pass.
            Scene.Box("Respawn", boy.transform.position);
            Engine.Run(0.1f);
            Assert.Equal(hooked, boy.boyAnim.GetBool("sad") && boy.heroRope.activeSelf && boy.hook.activeSelf && !boy.rope.activeSelf);
            Assert.Equal(!hooked, boy.boyAnim.GetBool("death"));
            Engine.Run(2.8f);
            Assert.False(gm.dialLevelComplete.activeSelf);
            Engine.Run(0.2f);
            Assert.Equal(hooked, gm.dialLevelComplete.activeSelf);
        }
    }

    [Fact]
    public void TrafficPausesForPeopleShowsOneVehicleASecondAndSpinsItsWheels()
    {
        Engine.Reset();
        GameObject car = Level.Mover("Untagged", new Vector3(0, 0, 0), new Vector3(40, 0, 0));
        car.AddComponent<AiCarSc>();
        GameObject lady = Scene.Box("lady", new Vector3(10, 0, 0));
        wayPointSelectionCar vehicles = Scene.Make("Vehicles").AddComponent<wayPointSelectionCar>();
        vehicles.Vehicles = new[] { Scene.Hidden("v1"), Scene.Hidden("v2"), Scene.Hidden("v3") };
        carWheelSc wheel = Scene.Make("wheel").AddComponent<carWheelSc>();
        // Speed 90 turns the wheel to 45° about x in 0.5 s, so it spins 90° a second.
        wheel.speed = 90;
        Engine.Run(0.5f);
        Assert.InRange(wheel.transform.eulerAngles.x, 44.9f, 45.1f);
        Engine.Run(0.4f);
        // No vehicle shows at 0.9 s, the first two are up by 2.1 s, and the third by 4.1 s.
        Assert.False(vehicles.Vehicles[0].activeSelf);
        Engine.Run(1.2f);
        Assert.True(vehicles.Vehicles[0].activeSelf && vehicles.Vehicles[1].activeSelf);
        Assert.False(vehicles.Vehicles[2].activeSelf);
        // The lady box at x 10 holds the car, and moving her away lets it move at once, with no
        // time run in between.
        Assert.False(Level.Moving(car));
        lady.transform.position = new Vector3(100, 0, 0);
        Assert.True(Level.Moving(car));
        Engine.Run(2);
        Assert.True(vehicles.Vehicles[2].activeSelf);
        Engine.Run(5);
        // The static count is 4 by 9.1 s.
        Assert.Equal(4, wayPointSelectionCar.count);
    }

    [Fact]
    public void ScreenHelpersToggleFadeHideCompleteAndBobTheArrow()
    {
        Engine.Reset();
        GameManager gm = Scene.GameManager(200);
        // count is static, so it is zeroed first; two calls then turn obj on and then off.
        objOnOff.count = 0;
        objOnOff toggle = Scene.Make("objOnOff").AddComponent<objOnOff>();
        toggle.obj = Scene.Hidden("obj");
        toggle.objOnOffFun();
        Assert.True(toggle.obj.activeSelf);
        toggle.objOnOffFun();
        Assert.False(toggle.obj.activeSelf);
        GameObject fade = Scene.Make("fade");
        // The fade object is still on at 0.9 s and off by 1.5 s.
        fade.AddComponent<fadeOff>();
        GameObject off = Scene.Make("OnLevelComplete").AddComponent<OnLevelComplete>().OffThing = Scene.Make("OffThing");
        Scene.Make("LevelCompleteSc").AddComponent<LevelCompleteSc>();
        // Rising from y 10 at speed 2 the arrow reads 11.8 at 0.9 s, has turned back by 1.5 s to
        // read 11, and reads 9 at 3.5 s after turning again at the down box.
        AroowController arrow = Scene.Box("Untagged", new Vector3(0, 10, 0)).AddComponent<AroowController>();
        arrow.Arrow = arrow.gameObject;
        arrow.speed = 2;
        Scene.Box("up", new Vector3(0, 13, 0));
        Scene.Box("down", new Vector3(0, 7, 0));
        Engine.Run(0.9f);
        Assert.True(fade.activeSelf);
        Assert.InRange(arrow.transform.position.y, 11.7f, 11.9f);
        Engine.Run(0.6f);
        Assert.False(fade.activeSelf);
        Assert.InRange(arrow.transform.position.y, 10.9f, 11.1f);
        Engine.Run(2);
        Assert.InRange(arrow.transform.position.y, 8.9f, 9.1f);
        // OffThing is still on at 4.8 s, and by 5.1 s it is off with level complete up.
        Engine.Run(1.3f);
        Assert.True(off.activeSelf);
        Assert.False(gm.dialLevelComplete.activeSelf);
        Engine.Run(0.3f);
        Assert.False(off.activeSelf);
        Assert.True(gm.dialLevelComplete.activeSelf);
    }
}
