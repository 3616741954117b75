public static class GlobalConstant {
    public static bool IsPlayerInHeli;
    // Nothing turns shooting controls on, and touch firing on foot needs them.
    public static bool isShootControlOn = true;
    public static bool isShooting;
    public static bool isSwitchButtonPress;
    public static float firtFireTime = 0.8f;
    public static int playerHealth = 100;
}
