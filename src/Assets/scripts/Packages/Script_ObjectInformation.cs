/*
 * Holds an English and a German information text for its object.
 */
using UnityEngine;

public class Script_ObjectInformation : MonoBehaviour {
	
	public string informationEN;
	public string informationDE;
}
