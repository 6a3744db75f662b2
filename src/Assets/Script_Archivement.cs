/*
 * Inspector holder pairing an image and English and German names with an Archivement record.
 */
using UnityEngine;

public class Script_Archivement : MonoBehaviour 
{
    [Header("Device GFX")]
    public Texture2D Image;
    public string archivementName;
    public string archivementNameDE;

	[Header("Set Device")]
    public Archivement archivment;
}
