/*
 * Spins the object every frame by (xAxis, yAxis, zAxis) degrees per second scaled by RotationTime;
 * by default that is 180 degrees per second about z.
 */
using UnityEngine;


public class MoveObject : MonoBehaviour {
    [Header("Rotation:")]
    public  bool rotateObject;
	public  float RotationTime = 1.0f;
	public  float xAxis = 10f;
	public  float yAxis = 10f;
	public  float zAxis = 180f;
	
	
	void Update()
    {
        RotateObject();
	}
	
	void RotateObject()
	{
		transform.Rotate((new Vector3(xAxis, yAxis, zAxis))*RotationTime*Time.deltaTime);
	}
}
