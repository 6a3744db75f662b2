/*
 * Each time the object is enabled, waits one frame and then passes its transform and Plant record
 * to PlantManager.InitPlant; the other fields are inspector settings for that setup.
 */
using UnityEngine;
using System.Collections;

public class Script_Plant : MonoBehaviour
{

    [Header("Only for Generic")]
    public Transform[] IndicatorElements;

    [Header("Only True with Generic")]
    public bool resizePlantByGrowth;
    public float plantStemHeight;

    [Header("Let it blank")]
    public Plant plant = new Plant();

    void OnEnable()
    {
        StartCoroutine(Init());
    }

    IEnumerator Init()
    {
        yield return 0;
        PlantManager.InitPlant(this.transform, plant);
    }

}
