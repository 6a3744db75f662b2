using UnityEngine;

/// <summary>
/// Message.
/// </summary>
[System.Serializable]
public class Message
{
	/// <summary>
	/// Message Body data
	/// </summary>
	[Header("Message Body Data")]
	public string Sender;
	/// <summary>
	/// All three strings are null until they are assigned.
	/// </summary>
	public string Subject;
	public string Messagetext;
}
