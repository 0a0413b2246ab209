/*
 * Empty event that the view emits mid-animation to have the controller choose the alien's next
 * wanted item.
 */
using GG.Framework.MVC;
using GARTADOR.Game.Data;
using UnityEngine;

namespace GARTADOR.Game.StateMachine.GameStart.Events
{
    public class RequestNewItem : MVCEvent
    {
        
    }
}
