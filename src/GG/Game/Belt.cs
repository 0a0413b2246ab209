/*
 * Lets the player drag a belt sideways with the left mouse button. While the button is held, each
 * frame's horizontal mouse movement in world units shifts the top transform and turns every cog
 * about its z axis.
 */
using UnityEngine;

namespace GARTADOR.Game
{
    public class Belt : MonoBehaviour
    {
        public Transform[] cogs;
        public Transform top;
        public float rotationMultiplayer = 1f;
        /// <summary>
        /// Accumulated z angle in degrees, shared by all cogs. For example, dragging right by 1
        /// unit with a multiplier of 1 lowers it by 1.
        /// </summary>
        private float rotation = 0f;

        private bool clicked;
        // Start is called before the first frame update
        void Start()
        {
            
        }

        Vector3 previousPosition;
        // Update is called once per frame
        void Update()
        {
            var worldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            if (Input.GetMouseButtonDown(0))
            {
                clicked = true;
                previousPosition = worldPos;
            }

            if (Input.GetMouseButtonUp(0))
            {
                clicked = false;
            }
            if (clicked)
            {
                
                top.position += Vector3.right * (worldPos - previousPosition).x;
                rotation -= ((worldPos - previousPosition).x * rotationMultiplayer);
                foreach (var c in cogs)
                {
                    
                    c.rotation = Quaternion.Euler(0,0, rotation);
                }
            }

            // Stored every frame, so the next drag step measures only this frame's movement.
            previousPosition = worldPos;
        }
    }
}
