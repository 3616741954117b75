// A small working replacement for the weapon asset's controller, which can't be had.
using UnityEngine;
namespace HWRWeaponSystem
{
    public class WeaponController : MonoBehaviour
    {
        public string[] weapons;
        public int selected;
        public int launches;

        public void LaunchWeapon()
        {
            launches++;
            print(weapons[selected]);
        }

        public void SwitchWeapon()
        {
            selected = (selected + 1) % weapons.Length;
        }
    }
}
