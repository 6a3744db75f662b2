/*
 * Trigger that, on touching a collider tagged damagingTag not named shooterName, passes damage to
 * its PlayerHealthController (tag "Player") or EnemyAI, then destroys itself.
 */
using UnityEngine;

public class EnemyDamage : MonoBehaviour {
    public string shooterName;
    public float damage;
    public string damagingTag = "Player";

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag(damagingTag) && other.transform.name != shooterName)
        {
            if (damagingTag == "Player")
            {
                other.transform.GetComponent<PlayerHealthController>().ApplyDamage(damage);
            }
            else
            {
                other.transform.GetComponent<EnemyAI>().ApplyDamage(damage);
            }
            
            Destroy(gameObject);            
        }         
    }
}
