/*
 * Keeps the control mode, reachable through the static manager set on Awake.
 */
using UnityEngine;

public enum ControlMode { simple, touch }

public class GameControl : MonoBehaviour {
    public static GameControl manager;
    public ControlMode controlMode;

    void Awake () {
        manager = this;
    }
}
