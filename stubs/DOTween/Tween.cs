// Stand-in for DOTween: the base of tweens, which keeps its settings; nothing is animated.
namespace DG.Tweening
{
    public class Tween
    {
        public Ease easeType;
    }
}
