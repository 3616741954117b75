using UnityEngine;
using UnityEngine.UI;

public class ShowCoins : MonoBehaviour {
    public Text cash;

    // Start is called before the first frame update
    void Start () {

    }

    // Update is called once per frame
    void Update () {
        // Rewritten every frame, so balance changes show without any event wiring.
        cash.text = Data.Instance.GetCoins ().ToString ();
    }
}
