/*
 * Forwards a mouse click on this object's collider to nPlayerScript.Stoneman_Click.
 */
using UnityEngine;

public class Script_Stoneman : MonoBehaviour
{
    public PlayerScript nPlayerScript;
    private void OnMouseDown()
    {
        nPlayerScript.Stoneman_Click();
    }
}
