using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// A breakable piece of a map or of a spawned object. Online it is known by its place in the map
/// or by its runtime index, and a hit strong enough to break it is sent to every machine, where
/// the piece breaks: at once, by its event, or into its loose parts pushed by the hit.
/// </summary>
public class DestructiblePiece : MonoBehaviour
{
    public float forceThreshold = 10f;
    public Controller damager;
    public bool simpleDestruction;
    public bool eventDestruction;
    public UnityEvent destructionEvent = new UnityEvent();
    public IceDestructionAudio iceDestructionAudio;

    private ushort mRuntimeIndex = ushort.MaxValue;

    private Vector2 Place
    {
        get { return new Vector2(transform.position.y, transform.position.z); }
    }

    public void Init(bool passHostClientVisuals = false, ushort clientHitId = ushort.MaxValue)
    {
        mRuntimeIndex = clientHitId;
        if (clientHitId == ushort.MaxValue)
            MultiplayerManager.Instance.AddDestructiblePiece(Place, this);
        else
            MultiplayerManager.Instance.AddDestructiblePiece(clientHitId, this);
    }

    public void Collide(Vector3 force, float forceImpulse, bool ignore)
    {
        if (ignore || forceImpulse < forceThreshold) return;

        if (!MatchmakingHandler.IsNetworkMatch)
            NetworkForceDestruction(force, forceImpulse);
        else if (mRuntimeIndex == ushort.MaxValue)
            MultiplayerManager.Instance.DestructivePieceCollide(Place, force, forceImpulse);
        else
            MultiplayerManager.Instance.DestructivePieceCollide(mRuntimeIndex, force, forceImpulse);
    }

    public void NetworkForceSimpleDestruction()
    {
        Destroy(gameObject);
    }

    public void NetworkForceEvent()
    {
        destructionEvent.Invoke();
    }

    public void NetworkForceDestruction(Vector3 force, float forceImpulse)
    {
        if (simpleDestruction)
        {
            NetworkForceSimpleDestruction();
            return;
        }

        if (eventDestruction)
        {
            NetworkForceEvent();
            return;
        }

        foreach (var part in GetComponentsInChildren<Rigidbody>())
        {
            part.transform.SetParent(null);
            part.AddForce(force * forceImpulse, ForceMode.Impulse);
        }

        Destroy(gameObject);
    }
}
