using UnityEngine;

/// <summary>
/// An object whose place the host keeps in sync over the match: it eases toward the place last
/// received, takes the forces sent for its bodies, and on a change of host is dropped or kept.
/// </summary>
public class NetworkSyncableObject : MonoBehaviour
{
    public float mLerpFriction = 0.5f;
    public float mDirectionFractor = 0.1f;

    //The index a scene object has on every machine
    [SerializeField]
    private ushort mIndex;

    private bool mDestroyOnMasterChange;
    private float mSyncFrom;
    private Vector3 mTargetPosition;
    private Vector3 mTargetDirection;
    private bool mHasTarget;

    public ushort Index
    {
        get { return mIndex; }
    }

    public byte SnakeTarget { get; private set; }

    public void InitNetworkIndex(ushort index, bool destroyOnMasterChange = false, float syncDelay = 0f)
    {
        mIndex = index;
        mDestroyOnMasterChange = destroyOnMasterChange;
        mSyncFrom = Time.time + syncDelay;
    }

    //Scene objects join the match under the index they were given
    public void Init()
    {
        MultiplayerManager.Instance.AddSyncableObject(mIndex, this);
    }

    public void UpdateHost()
    {
        if (mDestroyOnMasterChange) Destroy(gameObject);
    }

    public void SyncObjectUpdate(float posy, float posz, float ry, float rz)
    {
        mTargetPosition = new Vector3(transform.position.x, posy, posz);
        mTargetDirection = new Vector3(0f, ry, rz);
        mHasTarget = true;
    }

    public void SyncObjectForce(byte rigIndex, float fx, float fy, int mode)
    {
        var bodies = GetComponentsInChildren<Rigidbody>();
        if (rigIndex < bodies.Length) bodies[rigIndex].AddForce(new Vector3(0f, fx, fy), (ForceMode)mode);
    }

    public void SyncSnakeUpdate(byte target)
    {
        SnakeTarget = target;
    }

    private void FixedUpdate()
    {
        if (!mHasTarget || Time.time < mSyncFrom) return;

        transform.position = Vector3.Lerp(transform.position, mTargetPosition, mLerpFriction);
        var forward = Vector3.Lerp(transform.rotation * Vector3.forward, mTargetDirection, mDirectionFractor);
        transform.rotation = Quaternion.LookRotation(forward);
    }
}
