/*
 * Tunes the ragdoll bodies and configurable joints under its object. Start wraps each child
 * Rigidbody in a RigiData entry. Kinematic switches between animation and physics. Button applies
 * the shared mass and drag values. CharacterJointSet copies the JointData settings to every joint.
 */
using UnityEngine;


public class TestDoll : MonoBehaviour
{
	public Vector3 force;
	private bool kinematic;
	public RigiData[] rigis;

	public float Mass = 1, Drag = 1, AngularDrag = 0.05f;

	[System.Serializable]
	public class RigiData
	{
		public Rigidbody rigi;
		Vector3 lastPosition, _position;

		float time;
		/// <summary>
		/// Each assignment moves the previous value into lastPosition, so the two most recent
		/// stored positions are kept.
		/// </summary>
		Vector3 Position
		{
			set
			{
				lastPosition = _position;
				_position = value;
			}
		}

		public void StoreVelosity(float deltaTime)
		{
			Position = rigi.position;
			time = deltaTime;
		}

		public void RestoreVelosity()
		{
			// Uses the last two positions from StoreVelosity and the deltaTime stored with the
			// latest one; it needs two earlier StoreVelosity calls.
			rigi.velocity = (_position - lastPosition) / time;
		}
	}

	/// <summary>
	/// Toggles the mode on each call; kinematic starts false. On the first call the Animator is
	/// disabled and the bodies become dynamic with gravity, and the second call reverses this.
	/// </summary>
	public void Kinematic()
	{
	
		GetComponent<Animator>().enabled = kinematic;
		foreach (RigiData data in rigis)
		{
			data.rigi.isKinematic = kinematic;
			data.rigi.useGravity = !kinematic;
		}
		kinematic = !kinematic;
	}

	public void Button()
	{
		// Finds the Rigidbodies again instead of reading rigis, so bodies added after Start are
		// included too.
		Rigidbody[] rr = GetComponentsInChildren<Rigidbody>();
		foreach (Rigidbody r in rr)
		{
			r.mass = Mass;
			r.drag = Drag;
			r.angularDrag = AngularDrag;
		}
	}

	// Use this for initialization
	void Start()
	{
		Rigidbody[] ragdollRigi = GetComponentsInChildren<Rigidbody>();
		rigis = new RigiData[ragdollRigi.Length];
		for (int i = 0; i < ragdollRigi.Length; i++)
		{
			rigis[i] = new RigiData();
			rigis[i].rigi = ragdollRigi[i];
		}
	}

	[SerializeField]
	JointData jData;

	[System.Serializable]
	public class JointData
	{
		public JointProjectionMode jointProjectionMode;
		
		public JointDrive jointDrive;
		public float massScale = 1;
		public bool  enableCollision = true;
		

		public bool enablePreprocessing = true;
		public float positionSpring, positionDamper, maximumForce;
		
	}

	public void CharacterJointSet()
	{
		ConfigurableJoint[] _joints = GetComponentsInChildren<ConfigurableJoint>();
	
		foreach(ConfigurableJoint j in _joints)
		{
			j.projectionMode = jData.jointProjectionMode;
			j.enableCollision = jData.enableCollision;
			j.enablePreprocessing = jData.enablePreprocessing;
			// The drive values are written into the shared jData.jointDrive struct, and each joint
			// then receives a copy.
			jData.jointDrive.positionDamper = jData.positionDamper;
			jData.jointDrive.positionSpring = jData.positionSpring;
			jData.jointDrive.maximumForce = jData.maximumForce;
			j.slerpDrive = jData.jointDrive;
		}
	}

    public void KillSoldier()
    {
        
    }

  
}
