using UnityEngine;

public class Script_Plant : MonoBehaviour
{
    //TEXTURE
    [Header("Plant GFX")]
    public Texture2D plantImage;
    public string plantDescription;
    public string plantDescriptionDE;
    public string plantSmokingDescription;
    public string plantSmokingDescriptionDE;
    public int numberOfDifferentParts;
    //PLANT
    [Header("Set the Plant")]
    public Plant plant;

    /// <summary>
    /// Runs only for objects tagged Plant and not on first start. A plant without a start date gets
    /// its dates and is stored in the current room space. Any dated plant is then reset.
    /// </summary>
    void Start()
    {
        //init plant (save ist to gamedata)
        if (!GameData.current.isFirstTime && transform.tag == "Plant")
        {
            //enter real plant datas
            if (plant.startGrowthTimeAndDate == string.Empty)
            {
                // All stored plant dates share this two-digit-year format.
                string myString = "dd/MM/yy HH:mm:ss";
                plant.startGrowthTimeAndDate = System.DateTime.Now.ToString(myString);

                System.DateTime endTime = System.DateTime.Now;		//actual time
                System.TimeSpan growTime = PlantTimeFormatManager.TimeStringToTimeSpan(plant.maxGrowTime);	//time needed to grow to end
                System.TimeSpan timeReduction = System.TimeSpan.FromDays(PlayerManager.SetPlantGrowingStatReduction(plant));	//time reduction
                // Example: a 90-day grow time with a 10-day reduction ends 80 days from now.
                growTime = growTime.Subtract(timeReduction);        //reduce time
                plant.endGrowthTimeAndDate = endTime.Add(growTime).ToString(myString);		//set time needed to grow
                plant.allGrowthTimeAndDate = PlantTimeFormatManager.GetRestTimeOfPlant(plant).ToString();		//set the full time for growing, not only from now
                //cleanup from plant to destroy
                plant.plantDryToDate = System.DateTime.Now.AddTicks(PlantTimeFormatManager.TimeStringToTimeSpan(plant.maxDryTime).Ticks + PlantTimeFormatManager.TimeStringToTimeSpan(plant.maxGrowTime).Ticks).ToString(myString);

                //set in GameMnager
                GameData.current.activePlayerData.apartment[GameData.current.actualApartmentNumber].room[GameData.current.actualRoomNumber].roomspace[GameData.current.actualRoomSpaceNumber].plant = plant;
            }

            //set real plant datas (if player are not online (to be seen first at network load))
            if (plant.startGrowthTimeAndDate != string.Empty && plant.endGrowthTimeAndDate != string.Empty)
            {
                PlantManager.ResetAPlant(plant);
            }
			
		}
    }

}
