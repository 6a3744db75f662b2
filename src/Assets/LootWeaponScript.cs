/*
 * When an Enemy-tagged collider enters, it is sent ApplyDamage with GameData.damage, its Rigidbody
 * is made kinematic and this object is destroyed; the other fields hold the weapon's ID, image and
 * data.
 */
using UnityEngine;

[RequireComponent(typeof(LODGroup))]
[RequireComponent(typeof(LootScript))]
public class LootWeaponScript : MonoBehaviour
{
    [Header("Unique ID:")]
    [UniqueIdentifier]
    public string uniqueId;

    public Texture2D WeaponImage;

    public LootWeapon lootWeapon = new LootWeapon();

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Enemy"))
        {
            other.SendMessage("ApplyDamage", GameData.damage, SendMessageOptions.DontRequireReceiver);
            other.transform.GetComponent<Rigidbody>().isKinematic = true;
            Destroy(gameObject);
        }
    }
}
