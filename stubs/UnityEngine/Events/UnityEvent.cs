// Stand-in for the Unity engine (not rebuilt): only the members that the game calls.
using System;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private Action listeners;

        public void AddListener(Action call)
        {
            listeners += call;
        }

        public void RemoveAllListeners()
        {
            listeners = null;
        }

        public void Invoke()
        {
            listeners?.Invoke();
        }
    }
}
