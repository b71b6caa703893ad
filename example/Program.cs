using System;
using UnityEngine;

// The host's part for the game's first scene: it holds MASHStartLoading, and frames run until
// the scene it opens is loaded.
class Program
{
    static void Main()
    {
        MASHStartLoading start = new GameObject("MASHStartLoading").AddComponent<MASHStartLoading>();
        for (int frame = 0; frame < 1000 && EngineHost.Scene != start.SceneToLoad; frame++)
            EngineHost.Frame(1f / 60);
        Console.WriteLine("Scene: " + EngineHost.Scene);
    }
}
