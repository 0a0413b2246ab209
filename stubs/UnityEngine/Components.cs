// Stand-in for the Unity engine (not rebuilt): the components that the game calls, plain.
using System;

namespace UnityEngine
{
    // Maps screen to world one to one; sees what lies within orthographicSize up and down, times aspect sideways.
    public class Camera : Component
    {
        public float orthographicSize = 5;
        public float aspect = 16f / 9f;

        public static Camera main => FindObjectOfType<Camera>();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public class Renderer : Component
    {
        public bool isVisible
        {
            get
            {
                var camera = Camera.main;
                var d = transform.position - camera.transform.position;
                return Math.Abs(d.x) <= camera.orthographicSize * camera.aspect && Math.Abs(d.y) <= camera.orthographicSize;
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    // Plays no animation: the stand-in has no renderer.
    public class Animator : Component
    {
        public void SetTrigger(string name)
        {
        }
    }

    // Plays no sound: the stand-in has no audio device.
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

        public bool OverlapPoint(Vector2 point)
        {
            var centre = transform.position;
            return Math.Abs(point.x - centre.x) <= size.x / 2 && Math.Abs(point.y - centre.y) <= size.y / 2;
        }
    }
}
