/*
 * Deactivates its object two seconds after each time it is enabled.
 */
using UnityEngine;

public class WaitToHide : MonoBehaviour {

    void OnEnable() {
        Invoke ("Hide", 2);
    }
	
	void Update () 
	{
	}

	void Hide()
	{
		gameObject.SetActive (false);
	}

}
