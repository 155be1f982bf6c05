// Stand-in for DOTween: a tween of one value.
namespace DG.Tweening
{
    public class Tweener : Tween
    {
    }
}
