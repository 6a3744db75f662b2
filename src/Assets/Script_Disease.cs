/*
 * Inspector holder for a disease: image, English and German text, and the Plant_Disease record.
 */
using UnityEngine;

public class Script_Disease : MonoBehaviour {

    [Header("Disease GFX")]
    public Texture2D diseaseImage;
    public string diseaseDescription;
    public string nameDE;
    public string descriptionDE;

    [Header("Set the Disease")]
    public Plant_Disease disease;
}
