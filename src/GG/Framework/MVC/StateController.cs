/*
 * Base for a controller pairing a state model with its view. MVCBase calls Init once at
 * registration, In on entering and Out on leaving; In creates the state before the view gets it,
 * then calls OnIn, the view's In and OnViewIn in that order, and Out runs OnOut before the view's
 * Out.
 */
using UnityEngine;

namespace GG.Framework.MVC
{
    public abstract class StateController<TState, TView> : IStateController where TState : State where TView : ViewController<TState>
    {
        public TState State { get; private set; }

        public TView View { get; private set; }

        protected abstract void OnInit();

        protected abstract void OnIn();

        protected abstract void OnViewIn();

        protected abstract void OnOut();

        protected abstract TState OnCreateState();

        public virtual void Update()
        {
        }

        void IStateController.Init()
        {
            OnInit();
        }

        // Finds the state's view in the loaded scene and hands it a new state model.
        void IStateController.In()
        {
            View = Object.FindObjectOfType<TView>();
            State = OnCreateState();
            View.Init(State);
            OnIn();
            View.In();
            OnViewIn();
        }

        void IStateController.Out()
        {
            OnOut();
            View.Out();
        }
    }
}
