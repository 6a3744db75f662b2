/*
 * Disease attached to a Plant: its kind, spread rate, contagiousness, infection rate and radius,
 * its start time as a string and a degree from 0 to 10.
 */
using System;
using UnityEngine;

/// <summary>
/// Plant disease.
/// </summary>
[System.Serializable]
public class Plant_Disease
{

	public Diseases Diseases { get; set; }
	public SpreadRate SpreadRate { get; set; }

	[Header("Required - Standard Disease Data")]
	public Diseases plantDiseases;
	public string diseaseName;
	public string diseaseDescription;
	public SpreadRate spreadRate;

	[Header("Required - Special Data")]
	public bool contagious;
	[Range(0, 100)]
	public byte infectionRate;
	/// <summary>
	/// Range only applies in the inspector, and a new instance still holds 0 here.
	/// </summary>
	[Range(1, 100)]
	public byte infectionRadius;

	[Header("Monitor - Timed Data")]
	public string StarttimeOfDisease;
	[Range(0, 10)]
	public float diseaseDegree;
	/// <summary>
	/// Initializes a new instance of the <see cref="Plant_Disease"/> class.
	/// </summary>
	/// <param name="t">Type.</param>
	public Plant_Disease(Diseases t) 
	{
		this.Diseases = t;
	}

	public Plant_Disease(SpreadRate t) 
	{
		this.SpreadRate = t;
	}
	
	public Plant_Disease()
	{
		
	}
	
}
