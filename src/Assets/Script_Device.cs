/*
 * Inspector data for a device: image, English and German text, manufacturer details such as name,
 * type, logo, links and button flags, and the Device record.
 */
using UnityEngine;

public class Script_Device : MonoBehaviour {

	[Header("Device GFX")]
    public Texture2D deviceImage;
    public string description;
    public string nameDE;
    public string descriptionDE;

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

	[Header("Set Device")]
    public Device device;
}
