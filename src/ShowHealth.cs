/*
 * Shows the saved health-pack count and spends one pack to restore player health to 100 when it is
 * below 100. Update skips its refresh while an Invoke is pending, so status messages stay visible
 * for two seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowHealth : MonoBehaviour {
    public Text healthText;
    // Start is called before the first frame update
    void Start () {

    }

    // Update is called once per frame
    void Update () {
        if (!IsInvoking ()) healthText.text = PlayerPrefs.GetInt ("healthpack", 0).ToString ();
    }
    public void SetPlayreHealth () {
        int healthPackCount = PlayerPrefs.GetInt ("healthpack", 0);
        if (GlobalConstant.playerHealth < 100) {
            if (healthPackCount > 0) {

                GlobalConstant.playerHealth = 100;
                PlayerPrefs.SetInt ("healthpack", PlayerPrefs.GetInt ("healthpack", 0) - 1);

            } else {
                healthText.text = "No More Health Pack ";
                Invoke ("SetHealthToZero", 2);
            }

        } else {
            healthText.text = "Health Is Full";
            // Schedules Update so the message holds until the delayed call runs.
            Invoke ("Update", 2);

        }

    }
    void SetHealthToZero () {
        healthText.text = "0";
        // Clears any other pending invokes so Update resumes refreshing the label.
        CancelInvoke ();
    }

}
