/*
 * Empty view for the login state; the login work is done by its controller.
 */
using GG.Framework.MVC;

namespace GARTADOR.Game.StateMachine.Init
{
    public class InitViewController : ViewController<InitState>
    {
        protected override void OnInit()
        {
            
        }

        protected override void OnIn()
        {
            
        }

        protected override void OnOut()
        {
            
        }
    }
}
