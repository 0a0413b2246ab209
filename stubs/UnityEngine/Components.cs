// Stand-in for the Unity engine (not rebuilt): it draws nothing and plays no sound.
using System;

namespace UnityEngine
{
    // Maps screen to world one to one; sees a 16:9 view 10 units high.
    public class Camera : Component
    {
        public static Camera main => FindObjectOfType<Camera>();

        public Vector3 ScreenToWorldPoint(Vector3 position) => position;

        internal bool Sees(Vector3 p) => Math.Abs(p.x - transform.position.x) <= 80f / 9 && Math.Abs(p.y - transform.position.y) <= 5;
    }

    public class Renderer : Component
    {
        public bool isVisible => Camera.main.Sees(transform.position);
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Animator : Component
    {
        public void SetTrigger(string name)
        {
        }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;

        public void Play()
        {
        }
    }

    public class BoxCollider2D : Component
    {
        public Vector2 size = new Vector2(1, 1);

        public bool OverlapPoint(Vector2 point) => Math.Abs(point.x - transform.position.x) <= size.x / 2 && Math.Abs(point.y - transform.position.y) <= size.y / 2;
    }
}
