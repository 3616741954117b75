using UnityEngine;

public class WaitToHide : MonoBehaviour {

    void OnEnable() {

    }
	
	void Update () 
	{
	}

	/// <summary>
	/// Deactivates the whole object, so its Update stops until re-enabled.
	/// </summary>
	void Hide()
	{
		gameObject.SetActive (false);
	}

}
