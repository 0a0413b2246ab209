// Stand-in for the Unity engine (not rebuilt): Engine carries out a load on the next frame.
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Action<Scene, LoadSceneMode> sceneLoaded;

        public static void LoadScene(int sceneBuildIndex) => Engine.pendingScene = sceneBuildIndex;
    }

    public struct Scene
    {
        public int buildIndex;
    }

    public enum LoadSceneMode
    {
        Single
    }
}
