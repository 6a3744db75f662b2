/*
 * On the first FixedUpdate, destroys this component and deactivates its object, or its parent when
 * swichtOffParent is set.
 */
using UnityEngine;

public class BuildAndSwitchOff : MonoBehaviour {

    public bool swichtOffParent; 
    
	void FixedUpdate ()
    {
        Destroy(GetComponent<BuildAndSwitchOff>());
        if (!swichtOffParent)
            gameObject.SetActive(false);
        else
            transform.parent.gameObject.SetActive(false);
	}
}
