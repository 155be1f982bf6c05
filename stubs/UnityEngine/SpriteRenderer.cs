// Stand-in for the Unity engine: a renderer of a sprite.
namespace UnityEngine
{
    public class SpriteRenderer : Renderer
    {
    }
}
