/*
 * Inspector holder for a device booster: image, English and German text, and the DeviceBooster
 * record.
 */
using UnityEngine;

public class Script_DeviceBooster : MonoBehaviour
{

    [Header("Booster GFX")]
    public Texture2D boosterImage;
    public string description;
    public string nameDE;
    public string descriptionDE;

    [Header("Set the Booster")]
    public DeviceBooster devicebooster;
}
