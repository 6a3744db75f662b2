/*
 * At start, optionally randomises the dealer's factor within [50, factor] and trims its plant
 * types to a random count of at least one.
 */
using UnityEngine;
using System.Collections.Generic;

public class Script_Dealer : MonoBehaviour
{
    #region required

    [Header("Required")]

    public Dealer dealer;
    public bool isRandomSellingFactor;

    public bool isRandomStoreProduct;

    #endregion required        

    // Use this for initialization
    void Start()
    {
        if (isRandomSellingFactor)
            dealer.factor = Random.Range(50f, dealer.factor);

        int howMany;
        if (isRandomStoreProduct)
            howMany = Mathf.RoundToInt(Random.Range(1f, dealer.plantTypes.Count));
        else
            howMany = dealer.plantTypes.Count;

        // Removes elements picked by RandomElement until howMany remain: with 4 types, a roll of
        // 2.6 rounds to 3, so one is removed.
        for (int i = dealer.plantTypes.Count; i > howMany; i--)
        { PlantType randomPlantType = dealer.plantTypes.RandomElement(); dealer.plantTypes.Remove(randomPlantType); }

    }    
}
