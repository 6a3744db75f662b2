/*
 * Inspector data for a room booster: picture, English and German texts, and RoomBooster values.
 */
using UnityEngine;

public class Script_RoomBooster : MonoBehaviour
{		//TEXTURE
	[Header("Room-Booster GFX")]
	public Texture2D roomBoosterImage;
	public string description;
	public string nameDE;
	public string descriptionDE;
    //ROOM-BOOSTER
    [Header("Set the Room-Booster")]
    public RoomBooster roomBooster;
}
