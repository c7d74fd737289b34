/*
 * Switches a warrior's sword, spear and axe children between guard and attack poses. While an
 * Enemy-tagged collider stays in the trigger, they show attack and the shared flag nVar.C_Attack
 * is set. When it leaves, the flag is cleared and a coroutine restores the guard poses half a
 * second later, unless the flag was set again meanwhile.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WarriorScript : MonoBehaviour
{
    public GameObject Warrior;
    /// <summary>
    /// This runs on every physics step while contact lasts, so the lookups and SetActive calls
    /// repeat each step. Find searches only direct children by name.
    /// </summary>
    void OnTriggerStay2D(Collider2D obj)
    {
        if(obj.gameObject.tag == "Enemy")
        {
            var Sword_Guard    = Warrior.transform.Find("Sword_Guard"). gameObject;
            var Sword_Attack   = Warrior.transform.Find("Sword_Attack").gameObject;

            var Spear_Guard    = Warrior.transform.Find("Spear_Guard") .gameObject;
            var Spear_Attack   = Warrior.transform.Find("Spear_Attack").gameObject;

            var Axe_Guard      = Warrior.transform.Find("Axe_Guard")   .gameObject;
            var Axe_Attack     = Warrior.transform.Find("Axe_Attack")  .gameObject;
        
            Sword_Guard.SetActive(false);
            Sword_Attack.SetActive(true);
            
            Spear_Guard.SetActive(false);
            Spear_Attack.SetActive(true);
            
            Axe_Guard.SetActive(false);
            Axe_Attack.SetActive(true);
        
            nVar.C_Attack = true;
        }
    }

    void OnTriggerExit2D(Collider2D obj)
    {
        if(obj.gameObject.tag == "Enemy")
        {
            
            nVar.C_Attack = false;
            
            StartCoroutine(SetActionStopAttack());
        }
        
    }
    IEnumerator SetActionStopAttack()    //攻擊防守切換邏輯
    {
        // The delay lets a new contact within the half second cancel the switch back, because
        // OnTriggerStay2D sets the flag again before it is checked.
        yield return new WaitForSeconds(0.5F);
        if (!nVar.C_Attack)
        {
            var Sword_Guard    = Warrior.transform.Find("Sword_Guard"). gameObject;
            var Sword_Attack   = Warrior.transform.Find("Sword_Attack").gameObject;

            var Spear_Guard    = Warrior.transform.Find("Spear_Guard") .gameObject;
            var Spear_Attack   = Warrior.transform.Find("Spear_Attack").gameObject;

            var Axe_Guard      = Warrior.transform.Find("Axe_Guard")   .gameObject;
            var Axe_Attack     = Warrior.transform.Find("Axe_Attack")  .gameObject;
        
            Sword_Guard.SetActive(true);
            Sword_Attack.SetActive(false);
        
            Spear_Guard.SetActive(true);
            Spear_Attack.SetActive(false);
        
            Axe_Guard.SetActive(true);
            Axe_Attack.SetActive(false);
        }
        
    }
}
