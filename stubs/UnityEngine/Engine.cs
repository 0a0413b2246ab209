// Stand-in only, not Unity's API: the player loop, driven by the start in example/.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static int pendingScene;
        private static Action[] scenes;

        // A new run of the player: no objects, no saved prefs, scene 0 loaded.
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

        // One frame of the given length: a pending scene load, then every active behaviour.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            if (pendingScene >= 0)
            {
                Load(pendingScene);
            }
            foreach (var behaviour in Object.FindObjectsOfType<MonoBehaviour>().Where(b => !b.destroyed && b.gameObject.activeInHierarchy))
            {
                behaviour.Tick();
            }
            Input.mouseButtonDown = Input.mouseButtonUp = false;
        }
    }
}
