/*
 * Serializable record of a name, plant types and a factor.
 */
using UnityEngine;
using System.Collections.Generic; 

[System.Serializable]
public class Dealer {

    public string name;
    public List<PlantType> plantTypes;
    public float factor = 100f; //between 50 and 100

}
