/*
 * Switches between the status, resource and level panels and spends skill points on skill
 * counters. Each Pn_ method does nothing while Pause_Mode is "Yes" or StartTip is nonzero.
 * Otherwise, pressing the button of the panel already named in Panel_Mode closes it and clears the
 * mode. Any other press opens that panel, hides the rest and records its name. The panel sound
 * plays on either path, and each SK_ method moves one point from PSP into one counter.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public partial class GameScript : MonoBehaviour {
    public void Pn_Status() {
        if (nVar.Pause_Mode != "Yes" && nVar.StartTip == 0) {
            if (nVar.Panel_Mode == "Panel_Status") {
                // Panel
                nVar.Panel_Mode = "";
                Panel_Status.SetActive(false);
                Panel_Skill.SetActive(false);
            } else {
                // The upgrade-skill tip flag is reset only when opening, not when closing.
                nVar.StartTip_UpgradeSkill = 0;
                // Panel
                nVar.Panel_Mode            = "Panel_Status";
                Panel_Status.SetActive(true);
                // Status and Skill open and close as a pair under the single mode name
                // "Panel_Status".
                Panel_Skill.SetActive(true);
                Panel_Craft.SetActive(false);
                BoxC.SetActive(false);
                Panel_Level.SetActive(false);
            }
            Sound_Panel.Play();
        }
    }

    public void Pn_FAC() {
        if (nVar.Pause_Mode != "Yes" && nVar.StartTip == 0) {
            if (nVar.Panel_Mode == "Panel_FAC") {
                // Panel
                nVar.Panel_Mode = "";
                BoxC.SetActive(false);
            } else {
                nVar.StartTip_ManageResources = 0;
                // The detail text is emptied and Harvest hidden on every opening, so nothing left
                // from an earlier opening of BoxC shows at first.
                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Text_Detail").gameObject.GetComponent<Text>().text = "";
                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.SetActive(false);
                // Panel
                nVar.Panel_Mode = "Panel_FAC";
                Panel_Status.SetActive(false);
                Panel_Skill.SetActive(false);
                Panel_Craft.SetActive(false);
                BoxC.SetActive(true);
                Panel_Level.SetActive(false);
                // Action
                GameObject QBoxBuy = QBox.transform.Find("Buy").gameObject;
                GameObject QBoxBuild = QBox.transform.Find("Build").gameObject;
                QBoxBuy.SetActive(false);
                QBoxBuild.SetActive(false);
            }
            Sound_Panel.Play();
        }
    }

    public void Pn_Level() {
        if (nVar.Pause_Mode != "Yes" && nVar.StartTip == 0) {
            if (nVar.Panel_Mode == "Panel_Level") {
                // Panel
                nVar.Panel_Mode = "";
                // Closing hides only Panel_Level, because opening it already hid the other panels.
                Panel_Level.SetActive(false);
            } else {
                // Panel
                nVar.Panel_Mode     = "Panel_Level";
                Panel_Status.SetActive(false);
                Panel_Skill.SetActive(false);
                Panel_Craft.SetActive(false);
                BoxC.SetActive(false);
                Panel_Level.SetActive(true);
            }
            Sound_Panel.Play();
        }
    }

    /// <summary>
    /// A point is spent only while PSP is positive and the counter is below 20, so each counter
    /// stays within 0 to 20 if it starts there. For example, PSP 3 and spPR 19 become 2 and 20, and
    /// a further call changes nothing and plays no sound.
    /// </summary>
    public void SK_PR() {
        if (nVar.PSP > 0 && nVar.spPR < 20) {
            nVar.PSP--;
            nVar.spPR++;
            Sound_UpSkill.Play();
        }
    }
    public void SK_AD() {
        if (nVar.PSP > 0 && nVar.spAD < 20) {
            nVar.PSP--;
            nVar.spAD++;
            Sound_UpSkill.Play();
        }
    }
    public void SK_AF() {
        if (nVar.PSP > 0 && nVar.spAF < 20) {
            nVar.PSP--;
            nVar.spAF++;
            Sound_UpSkill.Play();
        }
    }
    public void SK_AR() {
        if (nVar.PSP > 0 && nVar.spAR < 20) {
            nVar.PSP--;
            nVar.spAR++;
            Sound_UpSkill.Play();
        }
    }
    public void SK_AC() {
        if (nVar.PSP > 0 && nVar.spAC < 20) {
            nVar.PSP--;
            nVar.spAC++;
            Sound_UpSkill.Play();
        }
    }
    public void SK_PC() {
        if (nVar.PSP > 0 && nVar.spPC < 20) {
            nVar.PSP--;
            nVar.spPC++;
            Sound_UpSkill.Play();
        }
    }
    public void SK_C_D() {
        if (nVar.PSP > 0 && nVar.spC_D < 20) {
            nVar.PSP--;
            nVar.spC_D++;
            Sound_UpSkill.Play();
        }
    }
    public void SK_P_Mana() {
        if (nVar.PSP > 0 && nVar.spP_Mana < 20) {
            nVar.PSP--;
            nVar.spP_Mana++;
            Sound_UpSkill.Play();
        }
    }
    public void SK_C_Heal() {
        if (nVar.PSP > 0 && nVar.spC_Heal < 20) {
            nVar.PSP--;
            nVar.spC_Heal++;
            Sound_UpSkill.Play();
        }
    }
    /// <summary>
    /// Follows the same spend rule and cap of 20 as the other SK_ methods.
    /// </summary>
    public void SK_C_HP_Max() {
        if (nVar.PSP > 0 && nVar.spC_HP_Max < 20) {
            nVar.PSP--;
            nVar.spC_HP_Max++;
            Sound_UpSkill.Play();
        }
    }
}
