/*
 * Serializable description of a city district: its placement Point, surrounding type, scene parent
 * object and lists of CityObject entries for objects, NPCs and decorations.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class CityDestrict
{
		public string name;
		public Point place;
		public SurroundingType surroundingType;
		public GameObject destrictParent;
		public List<GameObject> collecableObjectsDestrictParent;
		public int sizeOfDestrictGround = 200;
		public List<CityObject> destrictObjects;
		public List<CityObject> destrictNPCs;
		public List<CityObject> destrictDecorations;
}
