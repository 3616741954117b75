/*
 * Drives the example scene frame by frame with chosen keys and buttons held, then checks launch
 * counts, weapon selection, coin and health-pack text and the popup's visibility. Each test gets a
 * fresh Example, but GlobalConstant and PlayerPrefs are static and carry over between tests. The
 * constructor therefore turns shooting controls back on and empties the health packs. It then
 * plays one frame, so every behaviour has had Start before the test begins.
 */
using UnityEngine;
using Xunit;

// One class: the tests share the game's static state, so they run one at a time.
public class GameTests {
    readonly Example game = new Example ();

    public GameTests () {
        GlobalConstant.isShootControlOn = true;
        PlayerPrefs.SetInt ("healthpack", 0);
        Play ();
    }

    /// <summary>
    /// Each frame advances one second, as a line does in Example.Main.
    /// </summary>
    void Play (params string[] held) => PlayerLoop.Frame (game.scene, 1, held);
    int[] Launches () => new[] { game.gun.weapon.launches, game.heliGun.weapon.launches, game.missile.weapon.launches };

    [Fact]
    public void KeyboardFiresEachGunAndQSwitchesEveryGun () {
        GlobalConstant.firtFireTime = 0;
        Play ("V");
        Assert.Equal (0, GlobalConstant.firtFireTime);
        Play ("V", "P");
        // Q is held on two consecutive frames, so it is a press only on the first, and selected
        // ends at 1, not 2; the heli gun and missile each hold one weapon, so a switch keeps them
        // at 0.
        Play ("Q");
        Play ("Q");
        Assert.Equal (0.8f, GlobalConstant.firtFireTime);
        Assert.Equal (new[] { 2, 2, 1 }, Launches ());
        Assert.Equal (1, game.gun.weapon.selected);
    }

    [Fact]
    public void TouchFiresEachGunAndSwitchGunSwitchesOnFoot () {
        game.control.controlMode = ControlMode.touch;
        Play ("Fire1");
        Assert.True (GlobalConstant.isShooting);
        Play ("switchGun", "MissileFire");
        Assert.False (GlobalConstant.isShooting);
        Assert.Equal (new[] { 1, 1, 1 }, Launches ());
        Assert.Equal (1, game.gun.weapon.selected);
    }

    [Fact]
    public void TouchSwitchesOnlyOnThePressAndNotWithShootingControlsOff () {
        game.control.controlMode = ControlMode.touch;
        Play ("switchGun");
        // A button held across two frames counts as one press.
        Play ("switchGun");
        Assert.Equal (1, game.gun.weapon.selected);
        GlobalConstant.isShootControlOn = false;
        Play ("Fire1");
        // This switchGun follows a Fire1 frame, so it is a fresh press; the test expects both it
        // and the fire to be ignored with the controls off.
        Play ("switchGun");
        Assert.Equal (new[] { 1, 0 }, new[] { game.gun.weapon.selected, game.gun.weapon.launches });
    }

    [Fact]
    public void CoinsShowTheSavedBalanceEachFrame () {
        PlayerPrefs.SetInt ("coins", 250);
        Play ();
        Assert.Equal ("250", game.coins.cash.text);
        PlayerPrefs.SetInt ("coins", 40);
        Play ();
        Assert.Equal ("40", game.coins.cash.text);
    }

    [Fact]
    public void HealthPacksShowAndOneIsUsedBelowFullHealth () {
        PlayerPrefs.SetInt ("healthpack", 2);
        GlobalConstant.playerHealth = 50;
        Play ();
        Assert.Equal ("2", game.health.healthText.text);
        game.health.SetPlayreHealth ();
        Play ();
        Assert.Equal ("1", game.health.healthText.text);
        Assert.Equal (100, GlobalConstant.playerHealth);
    }

    [Fact]
    public void HealthButtonWithNoPackOrFullHealthUsesNothing () {
        // The constructor left zero health packs, so this call has none to use.
        GlobalConstant.playerHealth = 50;
        game.health.SetPlayreHealth ();
        Assert.Equal ("No More Health Pack ", game.health.healthText.text);
        Assert.Equal (50, GlobalConstant.playerHealth);
        PlayerPrefs.SetInt ("healthpack", 1);
        GlobalConstant.playerHealth = 100;
        game.health.SetPlayreHealth ();
        Assert.Equal ("Health Is Full", game.health.healthText.text);
        Assert.Equal (1, PlayerPrefs.GetInt ("healthpack", 0));
    }

    [Fact]
    public void PopupHidesTwoSecondsAfterEachShowing () {
        var popup = game.popup.gameObject;
        Assert.True (popup.activeSelf);
        // At one second a frame, the test expects the popup to still show one frame after being
        // shown and to be hidden on the second; the constructor's frame was the first after the
        // showing at construction.
        Play ();
        Assert.False (popup.activeSelf);
        popup.SetActive (true);
        Play ();
        Assert.True (popup.activeSelf);
        Play ();
        Assert.False (popup.activeSelf);
    }
}
