// Stand-in only, not part of Unity's API: what the engine's player loop does, driven by the start in example/.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static Action[] scenes;
        internal static int pendingScene = -1;

        // Starts afresh, as a new run of the player: no objects, no saved prefs, scene 0 loaded.
        public static void Start(params Action[] sceneBuilders)
        {
            objects.ToList().ForEach(Object.Destroy);
            SceneManager.sceneLoaded = null;
            PlayerPrefs.DeleteAll();
            Time.time = 0;
            Application.isPlaying = true;
            scenes = sceneBuilders;
            Load(0);
        }

        static void Load(int index)
        {
            pendingScene = -1;
            objects.Where(o => !o.kept && o.transform.parent == null).ToList().ForEach(Object.Destroy);
            scenes[index]();
            SceneManager.sceneLoaded?.Invoke(new Scene { buildIndex = index }, LoadSceneMode.Single);
        }

        // Runs one frame of the given length: a pending scene load, then Start and Update of every active behaviour.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            if (pendingScene >= 0)
            {
                Load(pendingScene);
            }
            foreach (var behaviour in Object.FindObjectsOfType<MonoBehaviour>())
            {
                if (!behaviour.destroyed && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.Tick();
                }
            }
            Input.mouseButtonDown = false;
            Input.mouseButtonUp = false;
        }
    }
}
