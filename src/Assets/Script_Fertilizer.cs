/*
 * Inspector data for a fertilizer: image, English and German text, manufacturer details such as
 * name, type, logo, links and button flags, and the Fertilizer record.
 */
using UnityEngine;

public class Script_Fertilizer : MonoBehaviour
{

    [Header("Fertilizer GFX")]
    public Texture2D fertilizerImage;
    public string description;
    public string nameDE;
    public string descriptionDE;

    public DeviceManufacturer deviceManufacturer;
    public string deviceManufacturerName;
    public string typeDesignation;
    public string typeAdditive;
    public Texture2D Logo;
    public bool linkLogo;
    public string URL;
    public bool showToProductButton;
    public string productURL;

    [Header("Set the Fertilizer")]
    public Fertilizer fertilizer;
}
