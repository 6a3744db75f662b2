/*
 * Width and height of an apartment, held by ApartmentMap as a non-null default instance.
 */
using System;
using UnityEngine;

[System.Serializable]
public class apartmentSize
{
	public float width;
	public float height;
}
