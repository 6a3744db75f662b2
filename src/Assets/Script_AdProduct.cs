/*
 * Inspector holder for an ad product: its image, English description, German name and description,
 * and AdProduct record.
 */
using UnityEngine;

public class Script_AdProduct : MonoBehaviour 
{
    [Header("Ad GFX")]
    public Texture2D AdProductImage;
    public string description;
    public string nameDE;
    public string descriptionDE;

	[Header("Set the Ad")]
    public AdProduct AdProduct;
}
