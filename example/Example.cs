// The start: builds the scene, then plays a frame of a second a line, holding the keys and buttons it names (V P Q Fire1
// MissileFire switchGun), or: simple, touch, heli (in or out), hurt, heal (health button), NAME=N (a PlayerPrefs int).
using System;
using System.Linq;
using HWRWeaponSystem;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each component gets its own new GameObject, and AddComponent runs Awake at once, so
/// GameControl.manager already points at control before the constructor body runs.
/// </summary>
public class Example {
    public GameControl control = new GameObject ().AddComponent<GameControl> ();
    public GunHanddle gun = Gun ("Pistol", "Rifle"), heliGun = Gun ("Minigun"), missile = Gun ("Missile");
    public ShowCoins coins = new GameObject ().AddComponent<ShowCoins> ();
    public ShowHealth health = new GameObject ().AddComponent<ShowHealth> ();
    public WaitToHide popup = new GameObject ().AddComponent<WaitToHide> ();
    public Component[] scene;

    public Example () {
        heliGun.isHeliCopterGun = missile.isHeliCopterGun = missile.isMissile = true;
        coins.cash = new Text ();
        health.healthText = new Text ();
        // PlayerLoop.Frame walks these roots in this order, so Start and Update run for control
        // first and for popup last.
        scene = new Component[] { control, gun, heliGun, missile, coins, health, popup };
    }

    /// <summary>
    /// The WeaponController sits on a child object under the gun's transform, so it is updated as
    /// part of the gun's tree and can be found by a search of the gun's children.
    /// </summary>
    static GunHanddle Gun (params string[] weapons) {
        var weapon = new GameObject ();
        weapon.AddComponent<WeaponController> ().weapons = weapons;
        var gun = new GameObject ().AddComponent<GunHanddle> ();
        weapon.transform.SetParent (gun.transform);
        return gun;
    }

    /// <summary>
    /// For example, gun after one switch and two launches shows "Rifle x2".
    /// </summary>
    static string Shown (GunHanddle gun) => gun.weapon.weapons[gun.weapon.selected] + " x" + gun.weapon.launches;

    static void Main () {
        var game = new Example ();
        for (string line; (line = Console.ReadLine ()) != null;) {
            string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
            foreach (string word in words) {
                string[] pair = word.Split ('=');
                if (word == "simple" || word == "touch") game.control.controlMode = Enum.Parse<ControlMode> (word);
                if (word == "heli") GlobalConstant.IsPlayerInHeli = !GlobalConstant.IsPlayerInHeli;
                // Integer halving, so repeated hurts give 100, 50, 25, 12, 6.
                if (word == "hurt") GlobalConstant.playerHealth /= 2;
                // A word such as coins=250 saves an int before the frame runs; a word whose value
                // is not a number, or that holds a second '=', is skipped.
                if (pair.Length == 2 && int.TryParse (pair[1], out int value)) PlayerPrefs.SetInt (pair[0], value);
            }
            // Every word is also held as a key or button, and the words held on the line before
            // count as previous, so a word repeated on the next line is no new press.
            PlayerLoop.Frame (game.scene, 1, words);
            if (words.Contains ("heal")) game.health.SetPlayreHealth ();
            Console.WriteLine ($"coins {game.coins.cash.text} | health {GlobalConstant.playerHealth} \"{game.health.healthText.text}\"" +
                $" | gun {Shown (game.gun)} | heli {Shown (game.heliGun)} | missile {Shown (game.missile)} | popup {game.popup.gameObject.activeSelf}");
        }
    }
}
