/*
 * Handles the building and tile tooltips, the level-gate buttons, the end-of-game panels and the
 * volume sliders, all by reading and writing the shared nVar state and toggling child objects
 * found by name under BoxC, the building objects and Panel_Game_Win. Hovering a building shows its
 * next upgrade cost, clicking spends Wood and Gold and raises its level, and leaving hides the
 * cost again. The eight tile hovers share one floating "Harvest" button that is relabelled and
 * moved onto the hovered tile. Sounds are mostly requested by setting nVar flags to 1 rather than
 * played here.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;

public partial class GameScript : MonoBehaviour
{
    private string addResourceType = "Wood";

    /// <summary>
    /// Fixed RGBA tints, one per resource, all fully opaque.
    /// </summary>
    private Color Color_Wood = new Color(0.53f, 0.38f, 0.27f, 1f);
    private Color Color_Food = new Color(0.7f, 0.31f, 0.4f, 1f);
    private Color Color_Ore = new Color(0.45f, 0.34f, 0.81f, 1f);
    private Color Color_Gold = new Color(0.72f, 0.5f, 0.03f, 1f);

    /// <summary>
    /// Shows the sawmill upgrade preview only while Wood_Lv is 9 or below; at level 10 and above
    /// nothing changes, so the tooltip stays as ExitBuilding_Sawmill left it.
    /// </summary>
    public void HoverBuilding_Sawmill()
    {
        if (nVar.Wood_Lv <= 9)
        {
            // The path BG/Center/Text_Detail must exist under BoxC: Transform.Find returns null
            // for a missing child and the chained call would then throw.
            BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Text_Detail").gameObject.GetComponent<Text>().text = "伐木场产量+2，并加快填装";
            vTSawmill.transform.Find("SB").gameObject.SetActive(true);
            // Cost grows linearly with the current level: at Wood_Lv 3 this shows 750 wood and 300
            // gold, the same numbers ClickBuilding_Sawmill charges.
            int NeededWood = nVar.Wood_Lv * 250;
            int NeededGold = nVar.Wood_Lv * 100;
            vTSawmill.transform.Find("SB").gameObject.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + NeededWood;
            vTSawmill.transform.Find("SB").gameObject.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + NeededGold;
        }
    }
    /// <summary>
    /// Clears the shared detail text and hides the cost box unconditionally, so it is harmless even
    /// when the hover showed nothing.
    /// </summary>
    public void ExitBuilding_Sawmill()
    {
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Text_Detail").gameObject.GetComponent<Text>().text = "";
        vTSawmill.transform.Find("SB").gameObject.SetActive(false);
    }

    /// <summary>
    /// Upgrade pays with the current level's price and then raises the level, so a player at level
    /// 3 holding 800 wood and 400 gold ends with 50 wood, 100 gold and level 4.
    /// </summary>
    public void ClickBuilding_Sawmill()
    {
        // All three conditions must hold; the level cap of 9 means the last paid upgrade takes the
        // sawmill from 9 to 10.
        if (nVar.Wood >= nVar.Wood_Lv * 250 && nVar.Gold >= nVar.Wood_Lv * 100 && nVar.Wood_Lv <= 9)
        {
            nVar.Wood = nVar.Wood - (nVar.Wood_Lv * 250);
            nVar.Gold = nVar.Gold - (nVar.Wood_Lv * 100);
            // The level is raised only after both subtractions, because they use the old level;
            // swapping the order would charge the next level's price.
            nVar.Wood_Lv = nVar.Wood_Lv + 1;
            // The cost box is hidden right away since its numbers now describe the old level; the
            // next hover recomputes them.
            vTSawmill.transform.Find("SB").gameObject.SetActive(false);
            // Only a flag is raised here; Sound_Levelup is left at 1 for whatever code reads it.
            nVar.Sound_Levelup = 1;
        }
        else
        {
            // A refused click flags the cancel sound only when the building could still be
            // upgraded, so clicks on a maxed building stay silent.
            if (nVar.Wood_Lv <= 9)
            {
                nVar.Sound_Cancel = 1;
            }
        }

    }

    /// <summary>
    /// Same preview pattern as the sawmill, driven by Food_Lv, with the same level cap of 9.
    /// </summary>
    public void HoverBuilding_Farmhouse()
    {
        if (nVar.Food_Lv <= 9)
        {
            BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Text_Detail").gameObject.GetComponent<Text>().text = "农场产量+2，并加快填装";
            vTFarmhouse.transform.Find("SB").gameObject.SetActive(true);
            int NeededWood = nVar.Food_Lv * 250;
            // Farmhouse gold cost is 120 per level, for example 360 gold at Food_Lv 3, while the
            // wood rate stays at 250.
            int NeededGold = nVar.Food_Lv * 120;
            vTFarmhouse.transform.Find("SB").gameObject.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + NeededWood;
            vTFarmhouse.transform.Find("SB").gameObject.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + NeededGold;
        }
    }
    public void ExitBuilding_Farmhouse()
    {
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Text_Detail").gameObject.GetComponent<Text>().text = "";
        vTFarmhouse.transform.Find("SB").gameObject.SetActive(false);
    }

    /// <summary>
    /// Charges Food_Lv × 250 wood and Food_Lv × 120 gold, then raises Food_Lv; the price must match
    /// HoverBuilding_Farmhouse or the preview would show a different cost from the one charged.
    /// </summary>
    public void ClickBuilding_Farmhouse()
    {
        if (nVar.Wood >= nVar.Food_Lv * 250 && nVar.Gold >= nVar.Food_Lv * 120 && nVar.Food_Lv <= 9)
        {
            nVar.Wood = nVar.Wood - (nVar.Food_Lv * 250);
            nVar.Gold = nVar.Gold - (nVar.Food_Lv * 120);
            nVar.Food_Lv = nVar.Food_Lv + 1; 
            vTFarmhouse.transform.Find("SB").gameObject.SetActive(false);
            nVar.Sound_Levelup = 1;
        }
        else
        {
            if (nVar.Food_Lv <= 9)
            {
                nVar.Sound_Cancel = 1;
            }
        }

    }

    /// <summary>
    /// Same preview pattern driven by Ore_Lv, capped at 9.
    /// </summary>
    public void HoverBuilding_Mine()
    {
        if (nVar.Ore_Lv <= 9)
        {
            BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Text_Detail").gameObject.GetComponent<Text>().text = "矿场产量+2，并加快填装";
            vTMine.transform.Find("SB").gameObject.SetActive(true);
            int NeededWood = nVar.Ore_Lv * 250;
            // Mine gold cost is 140 per level, so Ore_Lv 5 shows 1250 wood and 700 gold.
            int NeededGold = nVar.Ore_Lv * 140;
            vTMine.transform.Find("SB").gameObject.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + NeededWood;
            vTMine.transform.Find("SB").gameObject.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + NeededGold;
        }
    }
    public void ExitBuilding_Mine()
    {
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Text_Detail").gameObject.GetComponent<Text>().text = "";
        vTMine.transform.Find("SB").gameObject.SetActive(false);
    }

    /// <summary>
    /// Charges Ore_Lv × 250 wood and Ore_Lv × 140 gold before raising Ore_Lv, mirroring the numbers
    /// in HoverBuilding_Mine.
    /// </summary>
    public void ClickBuilding_Mine()
    {
        if (nVar.Wood >= nVar.Ore_Lv * 250 && nVar.Gold >= nVar.Ore_Lv * 140 && nVar.Ore_Lv <= 9)
        {
            nVar.Wood = nVar.Wood - (nVar.Ore_Lv * 250);
            nVar.Gold = nVar.Gold - (nVar.Ore_Lv * 140);
            nVar.Ore_Lv = nVar.Ore_Lv + 1; 
            vTMine.transform.Find("SB").gameObject.SetActive(false);
            nVar.Sound_Levelup = 1;
        }
        else
        {
            if (nVar.Ore_Lv <= 9)
            {
                nVar.Sound_Cancel = 1;
            }
        }

    }

    /// <summary>
    /// Same preview pattern driven by Gold_Lv, capped at 9.
    /// </summary>
    public void HoverBuilding_Castle()
    {
        if (nVar.Gold_Lv <= 9)
        {
            BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Text_Detail").gameObject.GetComponent<Text>().text = "城堡产量+2，并加快填装";
            vTCastle.transform.Find("SB").gameObject.SetActive(true);
            int NeededWood = nVar.Gold_Lv * 250;
            // The castle uses the same 250 wood and 140 gold per level as the mine.
            int NeededGold = nVar.Gold_Lv * 140;
            vTCastle.transform.Find("SB").gameObject.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + NeededWood;
            vTCastle.transform.Find("SB").gameObject.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + NeededGold;
        }
    }
    public void ExitBuilding_Castle()
    {
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Text_Detail").gameObject.GetComponent<Text>().text = "";
        vTCastle.transform.Find("SB").gameObject.SetActive(false);
    }

    /// <summary>
    /// Charges Gold_Lv × 250 wood and Gold_Lv × 140 gold before raising Gold_Lv; with Gold_Lv 9 and
    /// enough resources it costs 2250 wood and 1260 gold and reaches level 10.
    /// </summary>
    public void ClickBuilding_Castle()
    {
        if (nVar.Wood >= nVar.Gold_Lv * 250 && nVar.Gold >= nVar.Gold_Lv * 140 && nVar.Gold_Lv <= 9)
        {
            nVar.Wood = nVar.Wood - (nVar.Gold_Lv * 250);
            nVar.Gold = nVar.Gold - (nVar.Gold_Lv * 140);
            nVar.Gold_Lv = nVar.Gold_Lv + 1;
            vTCastle.transform.Find("SB").gameObject.SetActive(false);
            nVar.Sound_Levelup = 1;
        }
        else
        {
            if (nVar.Gold_Lv <= 9)
            {
                nVar.Sound_Cancel = 1;
            }
        }
    }

    /// <summary>
    /// Relabels and moves the single shared Harvest button onto tile T1; every tile hover from T1
    /// to T8 reuses this one object, so only one tile shows it at a time.
    /// </summary>
    public void HoverBuilding_T1()
    {
        // The label is picked from nVar.T1: any of S, F, M or C gives "Harvest", L gives "Buy" and
        // an empty string gives "Build".
        if (nVar.T1 == "S" || nVar.T1 == "F" || nVar.T1 == "M" || nVar.T1 == "C")
        {
            BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Harvest";
        }
        else
        {
            if(nVar.T1 == "L")
            {
                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Buy";
            }
            else
            {
                // Any other value matches none of the branches and keeps whatever label the
                // previous hover set, though the button is still moved and shown.
                if (nVar.T1 == "")
                {
                    BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Build";
                }
            }
        }
        // Copies the tile's world position so the button sits over the hovered tile; this runs for
        // every value of nVar.T1.
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.position = T1.transform.position;
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.SetActive(true);
    }

    /// <summary>
    /// Only hides the shared button; its label and position stay until the next tile hover
    /// overwrites them.
    /// </summary>
    public void ExitBuilding_T1()
    {
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.SetActive(false);
    }

    /// <summary>
    /// Same as HoverBuilding_T1, reading nVar.T2 and placing the shared button on T2.
    /// </summary>
    public void HoverBuilding_T2()
    {
        if (nVar.T2 == "S" || nVar.T2 == "F" || nVar.T2 == "M" || nVar.T2 == "C")
        {
            BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Harvest";
        }
        else
        {
            if (nVar.T2 == "L")
            {
                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Buy";
            }
            else
            {
                if (nVar.T2 == "")
                {
                    BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Build";
                }
            }
        }
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.position = T2.transform.position;
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides the shared button, exactly as every other tile exit does.
    /// </summary>
    public void ExitBuilding_T2()
    {
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.SetActive(false);
    }

    /// <summary>
    /// Same as HoverBuilding_T1, reading nVar.T3 and placing the shared button on T3.
    /// </summary>
    public void HoverBuilding_T3()
    {
        if (nVar.T3 == "S" || nVar.T3 == "F" || nVar.T3 == "M" || nVar.T3 == "C")
        {
            BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Harvest";
        }
        else
        {
            if (nVar.T3 == "L")
            {
                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Buy";
            }
            else
            {
                if (nVar.T3 == "")
                {
                    BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Build";
                }
            }
        }
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.position = T3.transform.position;
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.SetActive(true);
    }

    public void ExitBuilding_T3()
    {
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.SetActive(false);
    }

    /// <summary>
    /// Same as HoverBuilding_T1, reading nVar.T4 and placing the shared button on T4.
    /// </summary>
    public void HoverBuilding_T4()
    {
        if (nVar.T4 == "S" || nVar.T4 == "F" || nVar.T4 == "M" || nVar.T4 == "C")
        {
            BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Harvest";
        }
        else
        {
            if (nVar.T4 == "L")
            {
                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Buy";
            }
            else
            {
                if (nVar.T4 == "")
                {
                    BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Build";
                }
            }
        }
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.position = T4.transform.position;
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.SetActive(true);
    }

    public void ExitBuilding_T4()
    {
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.SetActive(false);
    }

    /// <summary>
    /// Same as HoverBuilding_T1, reading nVar.T5 and placing the shared button on T5.
    /// </summary>
    public void HoverBuilding_T5()
    {
        if (nVar.T5 == "S" || nVar.T5 == "F" || nVar.T5 == "M" || nVar.T5 == "C")
        {
            BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Harvest";
        }
        else
        {
            if (nVar.T5 == "L")
            {
                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Buy";
            }
            else
            {
                if (nVar.T5 == "")
                {
                    BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Build";
                }
            }
        }
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.position = T5.transform.position;
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.SetActive(true);
    }

    public void ExitBuilding_T5()
    {
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.SetActive(false);
    }

    /// <summary>
    /// Same as HoverBuilding_T1, reading nVar.T6 and placing the shared button on T6.
    /// </summary>
    public void HoverBuilding_T6()
    {
        if (nVar.T6 == "S" || nVar.T6 == "F" || nVar.T6 == "M" || nVar.T6 == "C")
        {
            BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Harvest";
        }
        else
        {
            if (nVar.T6 == "L")
            {
                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Buy";
            }
            else
            {
                if (nVar.T6 == "")
                {
                    BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Build";
                }
            }
        }
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.position = T6.transform.position;
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.SetActive(true);
    }

    public void ExitBuilding_T6()
    {
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.SetActive(false);
    }

    /// <summary>
    /// Same as HoverBuilding_T1, reading nVar.T7 and placing the shared button on T7.
    /// </summary>
    public void HoverBuilding_T7()
    {
        if (nVar.T7 == "S" || nVar.T7 == "F" || nVar.T7 == "M" || nVar.T7 == "C")
        {
            BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Harvest";
        }
        else
        {
            if (nVar.T7 == "L")
            {
                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Buy";
            }
            else
            {
                if (nVar.T7 == "")
                {
                    BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Build";
                }
            }
        }
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.position = T7.transform.position;
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.SetActive(true);
    }

    public void ExitBuilding_T7()
    {
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.SetActive(false);
    }

    /// <summary>
    /// Same as HoverBuilding_T1, reading nVar.T8 and placing the shared button on T8.
    /// </summary>
    public void HoverBuilding_T8()
    {
        if (nVar.T8 == "S" || nVar.T8 == "F" || nVar.T8 == "M" || nVar.T8 == "C")
        {
            BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Harvest";
        }
        else
        {
            if (nVar.T8 == "L")
            {
                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Buy";
            }
            else
            {
                if (nVar.T8 == "")
                {
                    BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Build";
                }
            }
        }
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.transform.position = T8.transform.position;
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.SetActive(true);
    }

    public void ExitBuilding_T8()
    {
        BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("Harvest").gameObject.SetActive(false);
    }

    /// <summary>
    /// Steps GLVR down by one and restarts the cycle at its day start; ClickGLA is the matching
    /// step up, and both run the same reset.
    /// </summary>
    public void ClickGLD()
    {
        // The guard stops the decrement at 1: from GLVR 2 the click gives 1, and from 1 it does
        // nothing, not even the click sound.
        if (nVar.GLVR > 1)
        {
            nVar.GLVR -= 1;
            // GLVC restarts at 1 whenever GLVR changes in either direction.
            nVar.GLVC = 1;
            // GLVC_Max is chosen by tier: 0 to 94 gives 1, 95 to 99 gives 2, and 100 or more gives
            // 3; for example stepping down from 100 to 99 lowers it from 3 to 2.
            if (nVar.GLVR >= 0 && nVar.GLVR <= 94)
            {
                nVar.GLVC_Max = 1;
            }
            else if (nVar.GLVR >= 95 && nVar.GLVR <= 99)
            {
                nVar.GLVC_Max = 2;
            }
            else if (nVar.GLVR >= 100)
            {
                nVar.GLVC_Max = 3;
            }
            // Forces day: DayNight false, the day theme flag raised, the day indicator shown and
            // the night one hidden.
            nVar.DayNight = false;
            nVar.Sound_ThemeDay = 1;
            Day_Time.SetActive(true);
            Night_Time.SetActive(false);
            // Alpha 0 makes the DayNight overlay fully transparent, removing any night tint.
            DayNight.GetComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
            // Resetting DayNight_Circle to 0 and writing it into both fill amounts empties both
            // progress rings so they restart together.
            nVar.DayNight_Circle = 0f;
            Day_Time.GetComponent<Image>().fillAmount = nVar.DayNight_Circle;
            Night_Time.GetComponent<Image>().fillAmount = nVar.DayNight_Circle;
            Sound_Click.Play();
        }
    }
    /// <summary>
    /// Steps GLVR up by one and runs the same day reset as ClickGLD.
    /// </summary>
    public void ClickGLA()
    {
        // GLV is the ceiling: with GLVR 94 and GLV 120 a click gives 95 and GLVC_Max 2; once GLVR
        // equals GLV the click does nothing.
        if (nVar.GLVR < nVar.GLV)
        {
            nVar.GLVR += 1;
            nVar.GLVC = 1;
            if (nVar.GLVR >= 0 && nVar.GLVR <= 94)
            {
                nVar.GLVC_Max = 1;
            }
            else if (nVar.GLVR >= 95 && nVar.GLVR <= 99)
            {
                nVar.GLVC_Max = 2;
            }
            else if (nVar.GLVR >= 100)
            {
                nVar.GLVC_Max = 3;
            }
            nVar.DayNight = false;
            nVar.Sound_ThemeDay = 1;
            Day_Time.SetActive(true);
            Night_Time.SetActive(false);
            DayNight.GetComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
            nVar.DayNight_Circle = 0f;
            Day_Time.GetComponent<Image>().fillAmount = nVar.DayNight_Circle;
            Night_Time.GetComponent<Image>().fillAmount = nVar.DayNight_Circle;
            Sound_Click.Play();
        }
    }

    /// <summary>
    /// First step of the win panel: swaps Label_Win for Label_End and keeps Label_Credit hidden.
    /// </summary>
    public void ClickWin()
    {
        Panel_Game_Win.transform.Find("Label_Win").gameObject.SetActive(false);
        Panel_Game_Win.transform.Find("Label_End").gameObject.SetActive(true);
        Panel_Game_Win.transform.Find("Label_Credit").gameObject.SetActive(false);
    }

    /// <summary>
    /// Second step: shows only Label_Credit, turns the panel opaque black and sets the header to
    /// "Credit".
    /// </summary>
    public void ClickEnd()
    {
        Panel_Game_Win.transform.Find("Label_Win").gameObject.SetActive(false);
        Panel_Game_Win.transform.Find("Label_End").gameObject.SetActive(false);
        Panel_Game_Win.transform.Find("Label_Credit").gameObject.SetActive(true);
        Panel_Game_Win.GetComponent<Image>().color = new Color(0f, 0f, 0f, 1f);
        Panel_Game_Win.transform.Find("Text_Header").gameObject.GetComponent<Text>().text = "Credit";
    }

    /// <summary>
    /// Last step: loads the scene at build index 0, replacing the current scene and its objects.
    /// </summary>
    public void ClickCredit()
    {
        SceneManager.LoadScene(0);
    }



    /// <summary>
    /// Forwards the slider value unchanged to the mixer's exposed "volumn" parameter and also
    /// stores it under the PlayerPrefs key "Volumn_Master".
    /// </summary>
    public void SetVolumn (float volumn)
    {
        AudioMixer.SetFloat("volumn", volumn);
        // The PlayerPrefs key differs from the mixer parameter name, so code reading the saved
        // value must use "Volumn_Master".
        PlayerPrefs.SetFloat("Volumn_Master", volumn);
    }
    /// <summary>
    /// Same pattern for music: mixer parameter "volumn_Music", saved key "Volumn_Music".
    /// </summary>
    public void SetVolumn_Music(float volumn)
    {
        AudioMixer.SetFloat("volumn_Music", volumn);
        PlayerPrefs.SetFloat("Volumn_Music", volumn);
    }
    /// <summary>
    /// Same pattern for effects: mixer parameter "volumn_Effect", saved key "Volumn_Effect".
    /// </summary>
    public void SetVolumn_Effect(float volumn)
    {
        AudioMixer.SetFloat("volumn_Effect", volumn);
        PlayerPrefs.SetFloat("Volumn_Effect", volumn);
    }
}
