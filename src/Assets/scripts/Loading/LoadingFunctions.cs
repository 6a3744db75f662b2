using UnityEngine;
using System.Collections;

// On "Main Camera": the marker prefabs LoadManager sets on ill and drying plants, and the game's exit.
public class LoadingFunctions : MonoBehaviour
{
    [Header("Required - Marker Objects")]
    public GameObject diseaseObject;
    public GameObject waterObject;

    // Saves the current game under the player's name, shows "Good Bye..." (GameData.exitProgress) and quits.
    public IEnumerator ExitTheGame()
    {
        GameData.exitProgress = true;

        yield return StartCoroutine(LoadSaveManager.SaveIt(GameData.current.activePlayerData.playerName));
        yield return null;

        Application.Quit();
    }
}
