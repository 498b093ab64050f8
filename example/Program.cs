// The start: plays the murderer level as the Unity host would. It builds the scene's objects, wires their public
// fields, plays frames and feeds the player's touches, then prints "Level complete" or "Game over".
// Usage: dotnet run --project example -- [murderer|lady|none]   (whom the player taps; murderer by default)
using SWS;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The scene builders, reused by the tests.</summary>
public static class Scene
{
    public static GameObject Make(string name, Vector3 position = default(Vector3), Transform parent = null)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        go.transform.position = position;
        return go;
    }

    public static GameObject Hidden(string name, Transform parent = null)
    {
        GameObject go = Make(name, default(Vector3), parent);
        go.SetActive(false);
        return go;
    }

    /// <summary>A trigger: an object with a tag and a BoxCollider, named after its tag.</summary>
    public static GameObject Box(string tag, Vector3 position, Transform parent = null)
    {
        GameObject go = Make(tag, position, parent);
        go.tag = tag;
        go.AddComponent<BoxCollider>();
        return go;
    }

    /// <summary>The GameManager with its dialogs, panels, texts and sounds, and a LevelManager of 13 levels.</summary>
    public static GameManager GameManager(float seconds)
    {
        GameObject go = Make("GameManager");
        go.AddComponent<AudioSource>();
        GameManager gm = go.AddComponent<GameManager>();
        gm.dailPause = Hidden("dailPause");
        gm.dailGamePlay = Hidden("dailGamePlay");
        gm.dailGameOver = Hidden("dailGameOver");
        gm.dialLevelComplete = Hidden("dialLevelComplete");
        gm.pnWait = Make("pnWait");
        gm.pnWait.AddComponent<Image>();
        gm.pnSetting = Hidden("pnSetting");
        gm.nextBtn = Make("nextBtn");
        gm.hrnBtn = Make("hrnBtn");
        gm.sirenBtn = Make("sirenBtn");
        gm.msnPanel = Make("msnPanel", new Vector3(640, 600, 0)).AddComponent<RectTransform>();
        gm.gameMsgs = Make("gameMsgs").AddComponent<Text>();
        gm.m_text = Make("m_text").AddComponent<Text>();
        gm.m_leftTime = seconds;
        gm.horn = new AudioClip { name = "horn" };
        gm.siren = new AudioClip { name = "siren" };
        LevelManager levels = Make("LevelManager").AddComponent<LevelManager>();
        levels.Levels = new GameObject[13];
        for (int i = 0; i < levels.Levels.Length; i++) levels.Levels[i] = Hidden("Level " + (i + 1));
        return gm;
    }

    /// <summary>The Main Camera and the player's rope rig: the hook rides the rope's end.</summary>
    public static rayCastRope Rig()
    {
        GameObject cam = Make("Main Camera", new Vector3(0, 4, -2));
        cam.tag = "MainCamera";
        Camera camera = cam.AddComponent<Camera>();
        camera.fieldOfView = 30;
        GameObject player = Make("Player", new Vector3(0, 3, 0));
        Animator playerAnim = player.AddComponent<Animator>();
        Transform rope = Make("Rope", player.transform.position, player.transform).transform;
        Transform end = Make("RopeEnd", default(Vector3), rope).transform;
        end.localPosition = new Vector3(0, 0, 0.02f);
        Transform temp = Make("TempPivot").transform;
        GameObject hook = Box("Hook", end.position);
        hook.GetComponent<BoxCollider>().size = Vector3.one * 0.5f;
        ropeExtensionSc extension = rope.gameObject.AddComponent<ropeExtensionSc>();
        extension.hookPos = end;
        extension.HookObj = hook;
        hookSc hs = hook.AddComponent<hookSc>();
        hs.RopePivot = rope;
        hs.TempPivot = temp;
        hs.playerAnim = playerAnim;
        hs.chorcube = Make("chorCube");
        hs.ladyCube = Make("ladyCube");
        GameObject image = Make("RayImage");
        image.AddComponent<camerImage>();
        GameObject button = Make("ResetBtn");
        Animator btnAnim = button.AddComponent<Animator>();
        ropeControllSc control = player.AddComponent<ropeControllSc>();
        control.rope = rope;
        control.resetBtn = btnAnim;
        ropReset reset = button.AddComponent<ropReset>();
        reset.ropImage = image;
        reset.TempPivot = temp;
        reset.RopePivot = rope;
        reset.playerAnim = playerAnim;
        reset.btnAnim = btnAnim;
        rayCastRope ray = player.AddComponent<rayCastRope>();
        ray.Rope = rope;
        ray.temp = player.transform;
        ray.ManiCam = camera;
        ray.playerAnim = playerAnim;
        ray.rayImage = image.AddComponent<Image>();
        ray.obj = Make("TapHint");
        return ray;
    }

    /// <summary>A murderer walking to a lady, then running on to the "over" marker.</summary>
    public static murderer Murderer(Transform level)
    {
        GameObject lady = Box("lady", new Vector3(0, 0, 25), level);
        Animator ladyAnim = lady.AddComponent<Animator>();
        lady.AddComponent<ladysc>().girlAnim = ladyAnim;
        GameObject go = Box("chor", new Vector3(-10, 0, 25), level);
        splineMove move = go.AddComponent<splineMove>();
        move.speed = 2;
        move.waypoints = new[] { new Vector3(-10, 0, 25), new Vector3(-0.8f, 0, 25), new Vector3(-0.8f, 0, 70) };
        move.onStart = true;
        murderer m = go.AddComponent<murderer>();
        m.murdererAnim = go.AddComponent<Animator>();
        m.ladyAnim = ladyAnim;
        m.shotSound = Hidden("shotSound", level);
        Box("over", new Vector3(-0.8f, 0, 70), level);
        return m;
    }

    /// <summary>What the player does: arms the ray image, then touches the target's screen point.</summary>
    public static void Tap(Transform target)
    {
        Object.FindObjectOfType<camerImage>().OnpointerDown();
        Input.SetTouches(new Touch { position = Camera.main.WorldToScreenPoint(target.position), phase = TouchPhase.Began });
    }

    /// <summary>Plays the murderer level until a dialog shows; who is "murderer", "lady" or "none".</summary>
    public static string Play(string who)
    {
        Engine.Reset();
        GameManager gm = GameManager(90);
        Rig();
        LevelManager levels = Object.FindObjectOfType<LevelManager>();
        murderer m = Murderer(levels.Levels[Preferences.Instance.Level - 1].transform);
        Engine.Run(0.5f);
        for (int i = 0; who == "murderer" && m.tag != "Finish" && i < 3600; i++) Engine.Run(1 / 60f);
        if (who != "none") Tap(who == "lady" ? m.ladyAnim.transform : m.transform);
        while (!gm.dailGameOver.activeSelf && !gm.dialLevelComplete.activeSelf) Engine.Run(1 / 60f);
        return gm.dialLevelComplete.activeSelf ? "Level complete" : "Game over";
    }
}

public static class Program
{
    public static void Main(string[] args)
    {
        System.Console.WriteLine(Scene.Play(args.Length > 0 ? args[0] : "murderer"));
    }
}
