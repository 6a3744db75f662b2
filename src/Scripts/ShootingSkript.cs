using UnityEngine;

[System.Serializable] 
public class ShootingSkript
{

    public GameObject shot; //Shot   
    public Vector3 shootPosition; //Position where to shot
    public float shootTime; //Time delay before shoot

    /// <summary>
    /// Defaults: no shot object, zero position and no delay before firing.
    /// </summary>
    public ShootingSkript()
    {
        this.shot = null;
        this.shootPosition = new Vector3();
        this.shootTime = 0f;
    }
}
