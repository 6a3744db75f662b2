using UnityEngine;

// The player's health: a hit lowers GameData.health and puts the player under attack; at zero the player is knocked out,
// the attackers stop, and after knockOutTime the player stands up again with full health (PlayerModificator.maxHealth).
public class PlayerHealthController : MonoBehaviour
{
    private float knockOutTime = 5.0f;

    public void ApplyDamage(float damage)
    {
        // Hits are ignored while knocked out, so StandUp is scheduled only once per knockout.
        if (GameData.isKnockOut)
        {
            return;
        }

        GameData.playerUnderAttack = true;
        GameData.health = Mathf.Max(0, GameData.health - damage);

        if (GameData.health == 0)
        {
            GameData.isKnockOut = true;
            GameData.playerUnderAttack = false;
            // Invoke finds StandUp by its name, so renaming that method silently stops the player
            // from standing up again.
            Invoke("StandUp", knockOutTime);
        }
    }

    void StandUp()
    {
        PlayerModificator modificator = GetComponent<PlayerModificator>();
        GameData.health = modificator != null ? modificator.maxHealth : 100.0f;
        GameData.isKnockOut = false;
    }
}
