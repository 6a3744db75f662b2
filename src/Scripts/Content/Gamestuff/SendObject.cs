using UnityEngine;

/// <summary>
/// Object sent to another player.
/// </summary>
[System.Serializable]
public class SendObject
{
	/// <summary>
	/// Send object data
	/// </summary>
	[Header("Send Object Data")]
	public string Sender;
	public string ObjectName;
	public string ObjectValuemp;
	public string ObjectValuewp;

	public SendObject()
	{
	
	}
}
