/*
 * Forwards a mouse click on this object's collider to nPlayerScript.Ninja_Click.
 */
using UnityEngine;

public class Script_Ninja : MonoBehaviour
{
    public PlayerScript nPlayerScript;
    private void OnMouseDown()
    {
        nPlayerScript.Ninja_Click();
    }
}
