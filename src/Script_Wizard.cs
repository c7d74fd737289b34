/*
 * Forwards a mouse click on this object's collider to nPlayerScript.Wizards_Click.
 */
using UnityEngine;

public class Script_Wizard : MonoBehaviour
{
    public PlayerScript nPlayerScript;
    private void OnMouseDown()
    {
        nPlayerScript.Wizards_Click();
    }
}
