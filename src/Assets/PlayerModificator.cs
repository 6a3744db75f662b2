using UnityEngine;

// The player's upper limits: what loot can raise experience, health, lives, money (MP), harvest points (WP) and bullets to.
public class PlayerModificator : MonoBehaviour
{
    /// <summary>
    /// Inspector defaults; values set on the scene object take precedence.
    /// </summary>
    [Header("Maximal Values:")]
    public long maxExperience = 65000;
    public float maxHealth = 100.0f;
    public int maxLife = 5;
    public float maxMp = 1000000.0f;
    public float maxWp = 100000.0f;
    public int maxMaxBullets = 1000;
}
