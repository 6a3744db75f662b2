/*
 * Progress record keyed by ID, counting steps from 0 toward a default maximum of 5.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Archivement
{

	public string ID = string.Empty;
	public int currentStepValue;
	public int maxStepValue = 5;
}
