/*
 * Inspector-only component holding a timer device's picture, English and German texts,
 * manufacturer branding and links, and its Device_Timer data; it has no methods.
 */
using UnityEngine;

public class Script_Timer : MonoBehaviour
{		//TEXTURE
	[Header("Device GFX")]
	public Texture2D deviceImage;
	public string description;
	public string nameDE;
	public string descriptionDE;
    //MANUFACTURER
    [Header("Manufacturer Specific")]
    public DeviceManufacturer deviceManufacturer;
    public string deviceManufacturerName;
    public string typeDesignation;
    public string typeAdditive;
    public Texture2D Logo;
    public bool linkLogo;
    public string URL;
    public bool showToProductButton;
    public string productURL;
    //TIMER
    [Header("Set Timer")]
    public Device_Timer timer;
}
