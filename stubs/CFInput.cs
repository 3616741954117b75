// A stand-in for the touch-control asset's input class, which can't be had.
using UnityEngine;

public static class CFInput {
    public static bool GetButton (string buttonName) {
        return Input.GetButton (buttonName);
    }

    public static bool GetButtonDown (string buttonName) {
        return Input.GetButtonDown (buttonName);
    }
}
