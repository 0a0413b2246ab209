/*
 * Lifecycle calls MVCBase makes on each registered state controller.
 */
namespace GG.Framework.MVC
{
    internal interface IStateController
    {
        void Init();

        void In();

        void Out();

        void Update();
    }
}
