/*
 * Holds the bubble's three icon renderers and the audio source that plays the wanted item's sound.
 */
using UnityEngine;

namespace GARTADOR.Game
{
    public class SpeechBubble : MonoBehaviour
    {
        public SpriteRenderer One;
        public SpriteRenderer Two;
        public SpriteRenderer Tree;
        public AudioSource source;
    }
}
