/*
 * Serializable contents of one room space: the object placed there, with its plant, pot and
 * device.
 */
using UnityEngine;

/// <summary>
/// Room space.
/// </summary>
[System.Serializable]
public class RoomSpace
{
	public RoomSpaceObject roomSpaceObject;

	public Plant plant;
	public Pot pot;
	public Device device;

	public RoomSpace()
	{
	
	}
}
