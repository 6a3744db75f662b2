/*
 * Pairs a scene GameObject with the ObjectPoint pose where it is placed.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CityObject
{
	public GameObject cityObject;
	public ObjectPoint place;
}
