/*
 * Inspector data for a substrate: picture, substrate Material, English and German texts,
 * manufacturer details with logo and link options, and Substrate values.
 */
using UnityEngine;

public class Script_Substrate : MonoBehaviour
{ 	//TEXTURE
	[Header("Substrate GFX")]
	public Texture2D substrateImage;
	/// <summary>
	/// This Material is only stored alongside the texture; nothing here applies it to a renderer.
	/// </summary>
	public Material substrateMaterial;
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
    //SUBSTRATE
    [Header("Set the Substrate")]
    public Substrate substrate;
}
