// Stand-in for the action camera package: only the targets that src/Status.cs sets and reads.
using UnityEngine;

public class AS_ActionCamera : MonoBehaviour {
	public GameObject ObjectTarget;
	public GameObject ObjectTargetRoot;
}
