/*
 * Resets the shared counter i to zero when this component starts.
 */
using UnityEngine;

public class carblast : MonoBehaviour
{
	public static int i;

	private void Start()
	{
		i = 0;
	}

	private void Update()
	{
	}
}
