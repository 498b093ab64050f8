using SWS;
using UnityEngine;

/// <summary>What the level tests build beside the example's scene: movers and the hook's touch.</summary>
public static class Level
{
    /// <summary>A tagged box walking from one point to the other from Start on.</summary>
    public static GameObject Mover(string tag, Vector3 from, Vector3 to, float speed = 5)
    {
        GameObject go = Scene.Box(tag, from);
        splineMove move = go.AddComponent<splineMove>();
        move.waypoints = new[] { from, to };
        move.speed = speed;
        move.onStart = true;
        return go;
    }

    /// <summary>The hook's box arriving on the target.</summary>
    public static GameObject Hook(Component target)
    {
        return Scene.Box("Hook", target.transform.position);
    }

    public static bool Moving(GameObject go)
    {
        Vector3 before = go.transform.position;
        Engine.Run(0.2f);
        return (go.transform.position - before).magnitude > 0.01f;
    }
}
