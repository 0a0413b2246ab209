/*
 * Sent when the player clicks a belt object. It carries that object's definition and the scene
 * object, which is removed if the pick is right.
 */
using GG.Framework.MVC;
using GARTADOR.Game.Data;
using UnityEngine;

namespace GARTADOR.Game.StateMachine.GameStart.Events
{
    public class PickEvent : MVCEvent
    {
        public ObjectDefinition item;
        public GameObject visual;
    }
}
