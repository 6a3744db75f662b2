/*
 * Inspector holder for a money pack: image, German name and description, and the MoneyPack record.
 */
using UnityEngine;

public class Script_MoneyPack : MonoBehaviour
{
    [Header("Modifier GFX")]
    public Texture2D moneyPackImage;
    public string nameDE;
    public string descriptionDE;

    [Header("Set the Modifier")]
    public MoneyPack moneyPack;
}
