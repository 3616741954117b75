/*
 * Turns player input into fire and switch calls on a weapon controller under this object. Each
 * frame Update picks keyboard or touch handling from the game manager's control mode, and each
 * handler branches on the missile and helicopter flags and on whether the player is in the
 * helicopter. Firing repeats while a button is held, but switching happens once per press.
 * GlobalConstant fields carry side effects such as the 0.8 fire-time reset and the shooting and
 * switch-press flags.
 */
using UnityEngine;
namespace HWRWeaponSystem
{
    public class GunHanddle : MonoBehaviour
    {

        public WeaponController weapon;

        public bool isMissile; 
       
        
        public bool isHeliCopterGun;    
        void Start()
        {
            // Searched only once, and GetComponentInChildren also matches this object itself, so
            // the controller may sit here or on any child.
            weapon = transform.GetComponentInChildren(typeof(WeaponController)).GetComponent<WeaponController>();
        }
       
        void Update()
        {
            // Any other control mode leaves the gun idle.
            if (GameControl.manager.controlMode == ControlMode.simple)
            {
                PCGunControl();
            }
            else if(GameControl.manager.controlMode == ControlMode.touch)
            {
                MobileControl();
            }
            

        }

        void PCGunControl()
        {
            // Ground gun: it fires while V is held, but only if it is not a missile, not a
            // helicopter gun, and the player is outside the helicopter.
            if (!isHeliCopterGun && !GlobalConstant.IsPlayerInHeli&& !isMissile)
            {
              
                if (Input.GetKey(KeyCode.V))
                {
                    if (weapon)
                    {

                        weapon.LaunchWeapon();
                    }
                }
                else
                {
                    GlobalConstant.firtFireTime = 0.8f;
                }
            }
            else if(!isMissile)
            {
                if (Input.GetKey(KeyCode.V))
                {
                    print("HeliIsFirring......");
                    if (weapon)
                    {

                        weapon.LaunchWeapon();
                    }
                }
                
            }

            else
            {
                if (Input.GetKey(KeyCode.P))
                {
                    print("HeliIsFirring......");
                    if (weapon)
                    {

                        weapon.LaunchWeapon();
                    }
                }



            }

            // Q is checked for every gun type, including missiles.
            if (Input.GetKeyDown(KeyCode.Q))
            {
                if (weapon)
                {
                    weapon.SwitchWeapon();
                    GlobalConstant.isSwitchButtonPress = true;
                }

            }
        }

        void MobileControl()
        {
           
            //Mobile Control code here
            if (!isHeliCopterGun && !GlobalConstant.IsPlayerInHeli&& !isMissile)
            {
                // On touch, ground firing also needs the shoot control to be on, and gun switching
                // is only offered inside this check.
                if(GlobalConstant.isShootControlOn)
                {
                    if (CFInput.GetButton("Fire1"))
                    {
                        if (weapon)
                        {
                            print("Shoot");
                            GlobalConstant.isShooting = true;
                            weapon.LaunchWeapon();
                        }
                    }
                    else
                    {
                        GlobalConstant.firtFireTime = 0.8f;
                        GlobalConstant.isShooting = false;
                    }
                    switchGun();
                }
                
               
            }
            else if(!isMissile && isHeliCopterGun)
            {
                if (CFInput.GetButton("Fire1"))
                {
                    if (weapon)
                    {
                    weapon.LaunchWeapon();
                    }
                }


            }

            else
            {
                // Reached by missiles and by ground guns while the player is in the helicopter, so
                // only helicopter missiles fire here.
                if(isHeliCopterGun)
                {
                    if (CFInput.GetButton("MissileFire"))
                    {
                        if (weapon)
                        {
                        weapon.LaunchWeapon();
                        }
                    }
                }
                



            }
        }
        //code to switch gun in mobile
        void switchGun()
        {
            // GetButtonDown triggers once per press, so holding the button switches only one step.
            if (CFInput.GetButtonDown("switchGun")&& !isHeliCopterGun)
            {
                if (weapon)
                {
                    weapon.SwitchWeapon();
                    GlobalConstant.isSwitchButtonPress = true;
                }
            }
            
        }


    }

}
