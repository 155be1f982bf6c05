/*
 * Singleton that pushes its own rigidbody on shake requests while a torque pulls its forward back
 * toward world +X. AddShake also vibrates the device when phone shake is on.
 */
using UnityEngine;

public class ScreenshakeHandler : MonoBehaviour {
	private Rigidbody rig;
	private bool isScreenOnShake = true;
    private bool isPhoneOnShake;

	private static ScreenshakeHandler _instance;

	public static ScreenshakeHandler Instance
	{
		get { return _instance; }
	}

	void Awake()
	{
		// The first instance to wake keeps the slot; any later copy destroys itself.
		if (_instance != null)
		{
			Destroy(gameObject);
			return;
		}
		_instance = this;
	}

	// Use this for initialization
	void Start () {
		rig = GetComponent<Rigidbody>();
		rig.maxAngularVelocity = 10000;

	}

	void FixedUpdate () {
		// Damps motion while time is slowed so shakes settle.
		if (Time.timeScale < 1) {
			rig.velocity *= 0.95f;
			rig.angularVelocity *= 0.95f;
		}

		float angle = Vector3.Angle(transform.forward, Vector3.right);
		Vector3 cross = Vector3.Cross(transform.forward, Vector3.right);
		// Torque axis from the cross product, scaled by the angle, so the pull grows with
		// misalignment.
		rig.AddTorque(cross * angle * 100000 * Time.fixedDeltaTime, ForceMode.Acceleration);

	}
	
	// Update is called once per frame
	void Update () {

	}

	public void TurnOnScreenShake(bool isOn = true)
    {
		isScreenOnShake = isOn;
	}
	public void TurnOnPhoneShake(bool isOn = true)
    {
		isPhoneOnShake = isOn;
	}

	public void PhoneShake()
    {
		if (isPhoneOnShake)
        {
            Handheld.Vibrate();
        }
	}
	public void AddShake (Vector3 direction) {
		// Vibration runs even when screen shake is off.
		PhoneShake();

		if (!isScreenOnShake) {
			return;
		}

		direction *= OptionsHolder.shake * 0.01f;
		direction *= 5;
		// Drops the x part but keeps the length: (1,0,1) becomes (0,0,√2).
		float saveMag = direction.magnitude;
		direction.x = 0;
		direction = direction.normalized * saveMag;
		float reduce = 1;
		if (rig.velocity.magnitude > 0) {
			// Speed 0.5 gives reduce 0.2; below 0.1 no reduction.
			if (rig.velocity.magnitude * 10 > 1) {
				reduce = 1 / (rig.velocity.magnitude * 10);
			}
		}
		rig.AddForce(direction * reduce, ForceMode.VelocityChange);
	}
}
