// Stand-in for InControl: a sprite that a touch control shows.
using System;
using UnityEngine;

namespace InControl
{
    [Serializable]
    public class TouchSprite
    {
        public SpriteRenderer spriteRenderer;
    }
}
