/*
 * Holds the seller and prices, and at start copies this object's position into the ApartmentMap
 * record.
 */
using UnityEngine;

public class Script_Apartment : MonoBehaviour
{
    [Header("Required")]
    public string SellerName = string.Empty;
    public float mp = 400000;
    public float wp = 2500;

    [Header("Apartment")]
    public ApartmentMap apartment = new ApartmentMap();

    void Start()
    {
        apartment.positionX = transform.position.x;
        apartment.positionY = transform.position.y;
        apartment.positionZ = transform.position.z;
        // This is the y component of the rotation quaternion, not an angle in degrees.
        apartment.rotationY = transform.rotation.y;
    }
}
