/*
 * Static helper that applies an easing type to a DOTween tweener.
 */
using UnityEngine;
using DG.Tweening;

public class DGTweenImpl : MonoBehaviour
{
    public DGTweenImpl()
    {
    }

    public static void SetEase(Tweener t, Ease ease)
    {
        t.SetEase(ease);
    }
}
