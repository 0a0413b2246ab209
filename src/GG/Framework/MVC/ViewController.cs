/*
 * MonoBehaviour base for a state's view: each entry of the state hands it the new model, and the
 * controller's In and Out calls reach OnIn and OnOut.
 */
using UnityEngine;

namespace GG.Framework.MVC
{
    public abstract class ViewController<TState> : MonoBehaviour where TState : State
    {
        /// <summary>
        /// Per object, so a view rebuilt with its scene gets OnInit again.
        /// </summary>
        private bool initialized;

        public TState State { get; private set; }

        protected abstract void OnInit();

        protected abstract void OnIn();

        protected abstract void OnOut();

        // OnInit runs once per view object, however often its state is entered.
        internal void Init(TState state)
        {
            State = state;
            if (!initialized)
            {
                initialized = true;
                OnInit();
            }
        }

        internal void In()
        {
            OnIn();
        }

        internal void Out()
        {
            OnOut();
        }
    }
}
