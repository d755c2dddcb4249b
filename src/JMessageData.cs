/*
 * A plain holder that pairs a text string with a start time and an end time.
 */
using UnityEngine;

public class JMessageData
{
	public string str;
	public float startTime;
	public float endTime;
}
