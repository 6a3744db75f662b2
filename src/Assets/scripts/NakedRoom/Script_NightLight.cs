/*
 * Switches this object's Light on in the evening or at night and off otherwise, once at Start,
 * then optionally removes this component.
 */
using UnityEngine;



public class Script_NightLight : MonoBehaviour
{
		public bool killAfterAction=true;
    void Start()
    {
        if (GameData.actualWeather.weatherDayTime == WeatherDayTime.Evening || GameData.actualWeather.weatherDayTime == WeatherDayTime.Night)
        {
					GetComponent<Light>().enabled = true;   
        }
				else
					GetComponent<Light>().enabled = false;  

			if (killAfterAction)
				Destroy(GetComponent<Script_NightLight>());
    }





}
