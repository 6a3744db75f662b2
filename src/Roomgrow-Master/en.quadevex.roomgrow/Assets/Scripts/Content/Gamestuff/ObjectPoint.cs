/*
 * Position and rotation pair, where rotation is a Vector3; Point stores its rotation as a
 * Quaternion instead.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ObjectPoint
{
		public Vector3 position;
		public Vector3 rotation;
}
