/*
 * Grants a loot bundle to the active player, either when a Player-tagged collider enters this
 * trigger or when the player clicks an on-screen button drawn near the object. Both paths call
 * writeTheLoot. It adds each positive amount into GameData, capped by the limits on the player's
 * PlayerModificator, stores a plant copy if the loot object has one, counts an ad, plays a sound
 * and posts a found message. The trigger path then destroys the whole object, while the button
 * path removes only this component.
 */
using UnityEngine;

public class LootScript : MonoBehaviour
{
    [Header("GFX:")]
    public Texture2D lootImage;
    public Texture2D searchCharacter_Off;

    [Header("Actions:")]
    public bool searchForLoot;

    [Header("Loot:")]
    public bool isTriggeredLoot = true;
    /// <summary>
    /// Maximum world distance between the active player's first child and this object for the
    /// button to appear.
    /// </summary>
    public float distanceForSearchingTheChar = 1;
    public Loot loot = new Loot();

    void OnTriggerEnter(Collider other)
    {
        if (isTriggeredLoot && other.CompareTag("Player"))
        {
            writeTheLoot();

            Destroy(this.gameObject);
        }
    }

    void OnGUI()
    {

        if (searchForLoot)
        {
            // The distance is measured from the player's first child, not the player root.
            if (Vector3.Distance(GameData.activePlayer.transform.GetChild(0).position, transform.position) <= distanceForSearchingTheChar)
            {
                Vector3 diseasePos = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                Vector3 diseaseSpot = GameData.activeCamera.GetComponent<Camera>().WorldToScreenPoint(diseasePos);
                // The button shows only when the projected point lies horizontally within the
                // screen and in front of the camera (z > 0); y is not checked.
                if (diseaseSpot.x < Screen.width && diseaseSpot.x > 0 && diseaseSpot.z > 0)
                {

                    // A square button of side GameData.buttonSmall, with its top-left corner at
                    // the projected point.
                    if (GUI.Button(new Rect(diseaseSpot.x, diseaseSpot.y, GameData.buttonSmall, GameData.buttonSmall), searchCharacter_Off, GameData.current.style))
                    {
                        writeTheLoot();

                        // Removing only this component leaves the object in the scene but stops
                        // further pickups from it.
                        Destroy(this.GetComponent<LootScript>());
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each stat follows the same cap. For example, with 90 experience, a maximum of 100 and loot
    /// of 20, 110 exceeds the cap, so the else branch adds 10 and lands exactly on 100.
    /// </summary>
    public void writeTheLoot()
    {
        if(loot.expPoints > 0)
        {
            if (GameData.current.activePlayerData.experiencePoints + loot.expPoints <= GameData.activePlayer.transform.GetChild(0).GetComponent<PlayerModificator>().maxExperience)
            {

                GameData.current.activePlayerData.experiencePoints += loot.expPoints;

            }
            else
            {
                // If the value is already above the cap, this adds a negative amount and lowers it
                // to the cap.
                GameData.current.activePlayerData.experiencePoints += (GameData.activePlayer.transform.GetChild(0).GetComponent<PlayerModificator>().maxExperience - GameData.current.activePlayerData.experiencePoints);

            }
        }

        if (loot.health > 0)
        {
            if (GameData.health + loot.health <= GameData.activePlayer.transform.GetChild(0).GetComponent<PlayerModificator>().maxHealth)
            {

                GameData.health += loot.health;

            }
            else
            {
                GameData.health += (GameData.activePlayer.transform.GetChild(0).GetComponent<PlayerModificator>().maxHealth - GameData.health);

            }
        }

        if (loot.lifePoints > 0)
        {
            if (GameData.life + loot.lifePoints <= GameData.activePlayer.transform.GetChild(0).GetComponent<PlayerModificator>().maxLife)
            {

                GameData.life += loot.lifePoints;

            }
            else
            {
                GameData.life += (GameData.activePlayer.transform.GetChild(0).GetComponent<PlayerModificator>().maxLife - GameData.life);

            }
        }

        if (loot.money > 0)
        {
            // Money is capped by maxMp.
            if (GameData.current.activePlayerData.money + loot.money <= GameData.activePlayer.transform.GetChild(0).GetComponent<PlayerModificator>().maxMp)
            {
                GameData.current.activePlayerData.money += loot.money;

            }
            else
            {
                GameData.current.activePlayerData.money += (GameData.activePlayer.transform.GetChild(0).GetComponent<PlayerModificator>().maxMp - GameData.current.activePlayerData.money);

            }
        }

        if (loot.harvestPoints > 0)
        {
            // Harvest points are capped by maxWp.
            if (GameData.current.activePlayerData.harvestpoints + loot.harvestPoints <= GameData.activePlayer.transform.GetChild(0).GetComponent<PlayerModificator>().maxWp)
            {
                GameData.current.activePlayerData.harvestpoints += loot.harvestPoints;

            }
            else
            {
                GameData.current.activePlayerData.harvestpoints += (GameData.activePlayer.transform.GetChild(0).GetComponent<PlayerModificator>().maxWp - GameData.current.activePlayerData.harvestpoints);

            }
        }

        if (loot.bullets > 0)
        {
            // Bullets are capped by maxMaxBullets.
            if (GameData.bullets + loot.bullets <= GameData.activePlayer.transform.GetChild(0).GetComponent<PlayerModificator>().maxMaxBullets)
            {
                GameData.bullets += loot.bullets;

            }
            else
            {
                GameData.bullets += (GameData.activePlayer.transform.GetChild(0).GetComponent<PlayerModificator>().maxMaxBullets - GameData.bullets);
            }
        }
        if (loot.lootObject != null)
        {
            if (loot.lootObject.GetComponent<Script_Plant>() != null)
            {
                // Only loot objects carrying a Script_Plant add to the inventory, through
                // PlantManager.DeepCopyPlant.
                GameData.current.activePlayerData.inventory.harvestedPlants.Add(PlantManager.DeepCopyPlant(loot.lootObject.GetComponent<Script_Plant>().plant));
            }
        }


        GameData.activeCamera.GetComponent<AdManager_UnityAds>().CountAds();
        // Index 2 is Confirm in Script_AudioEffectManager's enum; this object must carry that
        // component.
        GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
        switch (GameData.language)
        {
            // English also covers every language without its own case.
            case (Language.EN):
            default:
                GameData.messageText = "You have found " + loot.name;
                break;
            case (Language.DE):
                GameData.messageText = "Du hast " + loot.nameDE + " gefunden";
                break;
        }
        GameData.current.isMessage = true;
    }
}
