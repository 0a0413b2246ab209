/*
 * Runs a state machine of controllers keyed by state type, plus a static event bus. The
 * constructor lets the subclass register its states, each controller's Init running at once, and
 * subscribes to scene loads so the subclass picks each scene's first state; LoadState leaves the
 * current state before entering the next, and Update forwards to the current one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace GG.Framework.MVC
{
    public abstract class MVCBase
    {
        private static readonly List<Delegate> listeners = new List<Delegate>();
        private readonly Dictionary<Type, IStateController> controllers = new Dictionary<Type, IStateController>();
        private IStateController current;

        protected MVCBase()
        {
            // Runs from the base constructor, before the subclass constructor body, so subclass
            // fields set there are not yet assigned.
            InitializeStates();
            SceneManager.sceneLoaded += OnSceneLoaded;
        }

        protected abstract void InitializeStates();

        protected abstract void LoadSceneFirstState(int sceneID);

        private void OnSceneLoaded(Scene scene, LoadSceneMode mode)
        {
            LoadSceneFirstState(scene.buildIndex);
        }

        protected void RegisterState<TState, TController, TView>() where TState : State where TController : StateController<TState, TView>, new() where TView : ViewController<TState>
        {
            IStateController controller = new TController();
            controllers[typeof(TState)] = controller;
            controller.Init();
        }

        // Ends the current state and drops the listeners registered while it ran, then starts the new one.
        protected void LoadState<T>() where T : State
        {
            current?.Out();
            listeners.Clear();
            // A state type never registered throws here, after the old state has already been
            // left.
            current = controllers[typeof(T)];
            current.In();
        }

        internal void Update()
        {
            current?.Update();
        }

        public static void RegisterForEvent<T>(Action<T> listener) where T : MVCEvent
        {
            listeners.Add(listener);
        }

        public static void EmitEvent<T>(T e) where T : MVCEvent
        {
            foreach (var listener in listeners.OfType<Action<T>>().ToList())
            {
                listener(e);
            }
        }
    }
}
