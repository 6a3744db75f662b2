/*
 * Shows a building as its propertyObject or as its child parts. With isProperty set only
 * propertyObject is shown; with isBuilded set all children appear at once; otherwise WaitBuild
 * reveals them over time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using TypeSaveGame;

public class ApartmentBuilder : MonoBehaviour {

	public Vector2 ApartmentSize = new Vector2(0,0);
	public bool isProperty = false;
	public GameObject propertyObject;
	public bool isBuilded = false;



	/// <summary>
	/// Each child waits five seconds, so three children take 15 seconds, and hiding propertyObject
	/// and setting isBuilded follow five seconds later.
	/// </summary>
	public IEnumerator WaitBuild() {
		foreach (Transform child in transform) {
			yield return new WaitForSeconds(5);
			child.gameObject.SetActive(true);
		}
		yield return new WaitForSeconds(5);
		propertyObject.SetActive(false);
		isBuilded = true;
		yield return null;
	}


	void Start() {
		if (isProperty == true) {
			propertyObject.SetActive(true);
		} else {
			if (isBuilded == true) {
				foreach (Transform child in transform) {
					child.gameObject.SetActive(true);
				}
				propertyObject.SetActive(false);
			} else {
				StartCoroutine(WaitBuild());
			}
		}
	}
}
