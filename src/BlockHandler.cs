using UnityEngine;

/// <summary>
/// A fighter's block: the time since it last blocked.
/// </summary>
public class BlockHandler : MonoBehaviour
{
    public float sinceBlock = float.MaxValue;

    private void Update()
    {
        sinceBlock += Time.deltaTime;
    }

    public void DoBlock()
    {
        sinceBlock = 0f;
    }
}
