/*
 * Inspector data for a modifier: image, English and German text, manufacturer details such as
 * name, type, logo, links and button flags, and the Modifier record.
 */
using UnityEngine;

public class Script_Modifier : MonoBehaviour {

    [Header("Modifier GFX")]
    public Texture2D modifierImage;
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

    [Header("Set the Modifier")]
    public Modifier modifier;
}
