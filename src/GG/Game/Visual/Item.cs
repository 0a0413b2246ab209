/*
 * Tags a belt object with its definition and the collider that clicks are tested against.
 */
using GARTADOR.Game.Data;
using UnityEngine;

namespace GARTADOR.Game.Visual
{
    public class Item : MonoBehaviour
    {
        public ObjectDefinition item; 
        public BoxCollider2D collider;
    }
}
