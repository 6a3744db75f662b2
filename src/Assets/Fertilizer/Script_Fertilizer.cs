/*
 * Holds the shop data for one fertilizer object: its Fertilizer record, German name and
 * description, image, device labels, manufacturer logo and the web links the shop screen may open.
 */
using UnityEngine;

public class Script_Fertilizer : MonoBehaviour
{
    public Fertilizer fertilizer;
    public string nameDE, description, descriptionDE;
    public Texture fertilizerImage;
    [HideInInspector]
    public string typePH, typeOAD, typeNPK, typeAdditive, deviceAcceptance, deviceModel, deviceManufacturerName, typeDesignation;
    public DeviceManufacturers deviceManufacturer;
    public Texture Logo;
    public bool linkLogo;
    public string URL;
    public bool showToProductButton;
    public string productURL;
}
