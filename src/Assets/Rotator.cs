/*
 * Spins the object about y at 90 to 180 degrees per second times a factor of 0.5 to 1, so 45 to
 * 180 degrees per second, both picked once at start.
 */
using UnityEngine;

public class Rotator : MonoBehaviour
{
	private float RotationTime;
	private float xAxis = 0f;
	private float yAxis;
	private float zAxis = 0f;
	
	
	void Start()
	{
		RotationTime = Random.Range(0.5f,1.0f);
		xAxis = 0f;
		yAxis = Random.Range(90f, 180f);
		zAxis = 0f;
	}
	
	
	void Update()
	{
		transform.Rotate((new Vector3(xAxis, yAxis, zAxis))*RotationTime*Time.deltaTime);
	}
}
