using UnityEngine;

/// <summary>
/// The player's car, driven through its rigidbody by the "Vertical" and "Horizontal" axes, with the
/// level's shared state in statics.
/// </summary>
public class JControlledCar : MonoBehaviour {
	public static JControlledCar mee;
	public static bool stopvehicle;
	public static bool spaceclicked;
	public static float health;
	public static int amount;
	public static int zombieskilled;
	public static int totalzombieskilled;
	public static int currentlevel;
	public static GUITexture destoyproceed;
	public static GUITexture welldone;
	public float speed = 10f;
	public float turnspeed = 60f;

	public float CurrentSpeed {
		get { return rigidbody.velocity.magnitude; }
	}

	// Set in Awake, so the scripts that read it in their Start find it.
	void Awake () {
		mee = this;
	}

	void Start () {
		health = 100;
		stopvehicle = false;
		zombieskilled = 0;
		totalzombieskilled = 0;
		string level = Application.loadedLevelName ?? "";
		if (!level.StartsWith("LEVEL") || !int.TryParse(level.Substring(5), out currentlevel))
			currentlevel = 0;
		destoyproceed = Hide("destoyproceed");
		welldone = Hide("welldone");
	}

	static GUITexture Hide (string name) {
		GameObject found = GameObject.Find(name);
		if (found == null)
			return null;
		found.SetActive(false);
		return found.guiTexture;
	}

	void Update () {
		spaceclicked = Input.GetKey(KeyCode.Space);
	}

	void FixedUpdate () {
		float drive = stopvehicle ? 0 : CrossPlatformInput.GetAxis("Vertical");
		Vector3 velocity = transform.forward * speed * drive;
		velocity.y = rigidbody.velocity.y;
		rigidbody.velocity = velocity;
		if (!stopvehicle)
			transform.Rotate(0, CrossPlatformInput.GetAxis("Horizontal") * turnspeed * Time.deltaTime, 0);
	}
}
