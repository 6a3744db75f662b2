/*
 * Inspector data for a pot: picture, English and German texts, manufacturer name, type, logo and
 * link settings, and Pot values. It uses the same manufacturer layout as the timer device
 * component.
 */
using UnityEngine;

public class Script_Pot : MonoBehaviour
{		//TEXTURE
	[Header("Pot GFX")]
	public Texture2D potImage;
	public string description;
	public string nameDE;
	public string descriptionDE;
    //MANUFACTURER
    [Header("Manufacturer Specials")]
    public DeviceManufacturer deviceManufacturer;
    public string deviceManufacturerName;
    public string typeDesignation;
    public string typeAdditive;
    public Texture2D Logo;
    public bool linkLogo;
    public string URL;
    public bool showToProductButton;
    public string productURL;
    //POT
    [Header("Set the Pot")]
    public Pot pot;
}
