/*
 * Scrolls a background piece along its own right axis at a random speed between the min and max.
 * Once its renderer has been seen and then leaves view, it jumps back to its start and draws a new
 * speed.
 */
using UnityEngine;
using UnityEngine.Serialization;

namespace GARTADOR.Game
{
    public class MoveBackground : MonoBehaviour
    {
        [SerializeField]
        public float speedmin;
        [SerializeField]
        public float speedMax;

        [SerializeField]
        public Renderer renderer;

        private Vector2 startPos;

        private float speed;
        // Start is called before the first frame update

        bool shown;
        void Start()
        {
            startPos = transform.position;
            speed = Random.Range(speedmin,speedMax);
        }

        // Update is called once per frame
        void Update()
        {
            // Latches true on the first visible frame, so the reset fires only on a
            // seen-then-hidden change.
            shown |= renderer.isVisible;
            if (shown && !renderer.isVisible)
            {
                shown = false;
                transform.position = startPos;
                speed = Random.Range(speedmin,speedMax);
            }

            transform.position += transform.right * speed * Time.deltaTime;
        }
    }
}
