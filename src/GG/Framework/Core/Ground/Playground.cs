/*
 * Boots the app from a MonoBehaviour that survives scene loads and keeps a static registry holding
 * one object per type. Awake registers the configuration and awaits its Load, then registers the
 * logger and the subclass's singletons and awaits OnInit, reporting progress between steps, and
 * finally calls OnMainSceneLoaded; after that each Update drives whichever MVCBase is registered.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GG.Framework.Core.Configuration;
using GG.Framework.Core.Diagnostics;
using GG.Framework.MVC;
using UnityEngine;

namespace GG.Framework.Core.Ground
{
    public abstract class Playground : MonoBehaviour
    {
        /// <summary>
        /// Keyed by the type argument at registration, so the configuration is found only as
        /// IConfiguration, and a second registration for a type replaces the first.
        /// </summary>
        private static readonly Dictionary<Type, object> singletons = new Dictionary<Type, object>();

        public abstract Task OnInit();

        public abstract void OnMainSceneLoaded();

        public abstract void SetProgress(string section);

        protected abstract IConfiguration RegisterConfig();

        protected abstract ILogger RegisterLogger();

        protected abstract void RegisterSingletons();

        public static T Find<T>()
        {
            return singletons.TryGetValue(typeof(T), out var instance) ? (T)instance : default;
        }

        protected static void RegisterSingleton<T>(T instance)
        {
            singletons[typeof(T)] = instance;
        }

        private async void Awake()
        {
            DontDestroyOnLoad(gameObject);
            var configuration = RegisterConfig();
            RegisterSingleton(configuration);
            await (configuration.Load() ?? Task.CompletedTask);
            RegisterSingleton(RegisterLogger());
            SetProgress("Configuration loaded");
            RegisterSingletons();
            SetProgress("Singletons registered");
            await (OnInit() ?? Task.CompletedTask);
            SetProgress("Initialized");
            OnMainSceneLoaded();
        }

        private void Update()
        {
            Find<MVCBase>()?.Update();
        }
    }
}
