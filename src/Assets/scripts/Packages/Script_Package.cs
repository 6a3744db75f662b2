/*
 * Inspector data for a package: picture, English and German texts, and Package values.
 */
using UnityEngine;

public class Script_Package : MonoBehaviour
{		//TEXTURE
	[Header("Package GFX")]
	public Texture2D packageImage;
	public string description;
	public string nameDE;
	public string descriptionDE;
    //PACKAGE
    [Header("Set the Package")]
    public Package package;
}
