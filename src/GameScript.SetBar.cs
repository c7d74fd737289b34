/*
 * Runs a repeating timer, about every 0.05 seconds, that fills progress bars and pays out
 * resources when a bar completes. Each tick advances four always-running bars (Wood, Food, Ore,
 * Gold) and eight slot bars T1–T8. A slot advances only while its TnR flag is true, at the rate of
 * the resource that its Tn code picks. A bar reaching 1 resets to 0, adds its payout to the nVar
 * total and spawns a '+ n' label. A finished slot also clears TnR and spends one TnC use, and it
 * is emptied on its last use. All state lives in nVar, the UI Images only mirror it, and the
 * coroutine restarts itself to keep looping.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public partial class GameScript : MonoBehaviour {
    /// <summary>
    /// A coroutine with no exit condition. Each run does one tick and then starts a fresh instance
    /// of itself, so once started it loops until the object's coroutines are stopped or disabled,
    /// or until a tick throws before it reaches the restart. It must be launched with
    /// StartCoroutine, because calling it directly only builds an iterator that never runs.
    /// Starting it twice gives two independent loops, and each bar then advances twice per
    /// interval.
    /// </summary>
    IEnumerator SetBar()
    {
        // The wait comes first, so a newly started loop does nothing for its first 0.05 seconds,
        // and the self-restart at the bottom never runs the body synchronously. WaitForSeconds
        // uses scaled time and resumes on the first frame after the delay. Each tick therefore
        // takes at least 0.05 s, or one frame when frames are slower than that, and the loop
        // pauses while Time.timeScale is 0.
        yield return new WaitForSeconds(0.05f);

        // The Images are looked up again on every tick by the path BG/Center/<name>/Bar under
        // BoxC. Transform.Find returns null for a missing child, so the chained .gameObject
        // throws. That ends this coroutine before the StartCoroutine call at the bottom runs, and
        // it stops the whole loop.
        Image BSawmill = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("BSawmill").gameObject.transform.Find("Bar").gameObject.GetComponent<Image>();
        Image BFarmhouse = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("BFarmhouse").gameObject.transform.Find("Bar").gameObject.GetComponent<Image>();
        Image BMine = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("BMine").gameObject.transform.Find("Bar").gameObject.GetComponent<Image>();
        Image BCastle = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("BCastle").gameObject.transform.Find("Bar").gameObject.GetComponent<Image>();

        // Each slot vT1–vT8 has two Images. Bar mirrors the slot's progress on every tick. BGBar
        // is touched only when the slot is emptied, and then its fillAmount is set to 0.
        Image T1B = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT1").gameObject.transform.Find("Bar").gameObject.GetComponent<Image>();
        Image T1BG = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT1").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();

        Image T2B = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT2").gameObject.transform.Find("Bar").gameObject.GetComponent<Image>();
        Image T2BG = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT2").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();

        Image T3B = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT3").gameObject.transform.Find("Bar").gameObject.GetComponent<Image>();
        Image T3BG = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT3").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();

        Image T4B = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT4").gameObject.transform.Find("Bar").gameObject.GetComponent<Image>();
        Image T4BG = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT4").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();

        Image T5B = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT5").gameObject.transform.Find("Bar").gameObject.GetComponent<Image>();
        Image T5BG = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT5").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();

        Image T6B = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT6").gameObject.transform.Find("Bar").gameObject.GetComponent<Image>();
        Image T6BG = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT6").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();

        Image T7B = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT7").gameObject.transform.Find("Bar").gameObject.GetComponent<Image>();
        Image T7BG = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT7").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();

        Image T8B = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT8").gameObject.transform.Find("Bar").gameObject.GetComponent<Image>();
        Image T8BG = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT8").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();

        // Per-tick fill increments: a bar grows by Bonus + level * LvBonus. Example, wood at
        // Wood_Lv 4: 0.02 + 4 * 0.0025 = 0.03 per tick, so it reaches 1 in about 34 ticks (≈1.7
        // s). At level 0 it needs about 50 ticks. A slot holding the same resource uses the same
        // rate.
        float WoodBonus = 0.02f;
        float WoodLvBonus = 0.0025f;

        // Food at Food_Lv 5: 0.012 + 5 * 0.0022 = 0.023 per tick, about 44 ticks to fill.
        float FoodBonus = 0.012f;
        float FoodLvBonus = 0.0022f;

        // Ore is the slowest base rate. At Ore_Lv 0 it gains 0.007 per tick, about 143 ticks (≈7
        // s) to fill. At Ore_Lv 3 it gains 0.01, about 100 ticks.
        float OreBonus = 0.007f;
        float OreLvBonus = 0.001f;

        // Gold at Gold_Lv 0 fills in about 100 ticks (≈5 s), and each level adds 0.001 per tick.
        float GoldBonus = 0.01f;
        float GoldLvBonus = 0.001f;

        // The payout per completed bar is add + level * addLL, using the LL values below. For
        // example, Wood_Lv 4 pays 6 + 4 * 2 = 14 wood, and Food_Lv 0 pays 4 food. Levels raise
        // both the fill speed and the payout.
        int addWood = 6;
        int addFood = 4;
        int addOre = 5;
        int addGold = 6;

        int addWoodLL = 2;
        int addFoodLL = 2;
        int addOreLL = 2;
        int addGoldLL = 2;

        // The base bars advance on every tick with no guard. An addition can overshoot 1 (e.g.
        // 0.99 + 0.03 = 1.02), and the overshoot is dropped when the bar is reset to 0 below, so
        // leftover progress never carries into the next cycle.
        nVar.Wood_Bar = nVar.Wood_Bar + WoodBonus + nVar.Wood_Lv * WoodLvBonus;
        nVar.Food_Bar = nVar.Food_Bar + FoodBonus + nVar.Food_Lv * FoodLvBonus;
        nVar.Ore_Bar = nVar.Ore_Bar + OreBonus + nVar.Ore_Lv * OreLvBonus;
        nVar.Gold_Bar = nVar.Gold_Bar + GoldBonus + nVar.Gold_Lv * GoldLvBonus;

        // Slot bars advance only while TnR is true. Tn selects the rate: S uses the wood rate, F
        // food, M ore and C gold, each with the matching global level. Any other Tn, including the
        // empty string set when a slot is emptied, leaves the bar where it is even when TnR is
        // true.
        if (nVar.T1R == true)
        {
            if (nVar.T1 == "S")
            {
                nVar.T1_Bar = nVar.T1_Bar + WoodBonus + nVar.Wood_Lv * WoodLvBonus;
            } else if(nVar.T1 == "F")
            {
                nVar.T1_Bar = nVar.T1_Bar + FoodBonus + nVar.Food_Lv * FoodLvBonus;
            } else if (nVar.T1 == "M")
            {
                nVar.T1_Bar = nVar.T1_Bar + OreBonus + nVar.Ore_Lv * OreLvBonus;
            } else if (nVar.T1 == "C")
            {
                nVar.T1_Bar = nVar.T1_Bar + GoldBonus + nVar.Gold_Lv * GoldLvBonus;
            }
        }
        // Slots 2–8 repeat the slot 1 rule with their own T*, T*R and T*_Bar fields. The slots are
        // independent, so several of them can complete in the same tick.
        if (nVar.T2R == true)
        {
            if (nVar.T2 == "S")
            {
                nVar.T2_Bar = nVar.T2_Bar + WoodBonus + nVar.Wood_Lv * WoodLvBonus;
            } else if(nVar.T2 == "F")
            {
                nVar.T2_Bar = nVar.T2_Bar + FoodBonus + nVar.Food_Lv * FoodLvBonus;
            } else if(nVar.T2 == "M")
            {
                nVar.T2_Bar = nVar.T2_Bar + OreBonus + nVar.Ore_Lv * OreLvBonus;
            } else if(nVar.T2 == "C")
            {
                nVar.T2_Bar = nVar.T2_Bar + GoldBonus + nVar.Gold_Lv * GoldLvBonus;
            }
        }
        if (nVar.T3R == true)
        {
            if (nVar.T3 == "S")
            {
                nVar.T3_Bar = nVar.T3_Bar + WoodBonus + nVar.Wood_Lv * WoodLvBonus;
            } else if (nVar.T3 == "F")
            {
                nVar.T3_Bar = nVar.T3_Bar + FoodBonus + nVar.Food_Lv * FoodLvBonus;
            } else if (nVar.T3 == "M")
            {
                nVar.T3_Bar = nVar.T3_Bar + OreBonus + nVar.Ore_Lv * OreLvBonus;
            } else if (nVar.T3 == "C")
            {
                nVar.T3_Bar = nVar.T3_Bar + GoldBonus + nVar.Gold_Lv * GoldLvBonus;
            }
        }
        if (nVar.T4R == true)
        {
            if (nVar.T4 == "S")
            {
                nVar.T4_Bar = nVar.T4_Bar + WoodBonus + nVar.Wood_Lv * WoodLvBonus;
            }
            else if (nVar.T4 == "F")
            {
                nVar.T4_Bar = nVar.T4_Bar + FoodBonus + nVar.Food_Lv * FoodLvBonus;
            }
            else if (nVar.T4 == "M")
            {
                nVar.T4_Bar = nVar.T4_Bar + OreBonus + nVar.Ore_Lv * OreLvBonus;
            }
            else if (nVar.T4 == "C")
            {
                nVar.T4_Bar = nVar.T4_Bar + GoldBonus + nVar.Gold_Lv * GoldLvBonus;
            }
        }
        if (nVar.T5R == true)
        {
            if (nVar.T5 == "S")
            {
                nVar.T5_Bar = nVar.T5_Bar + WoodBonus + nVar.Wood_Lv * WoodLvBonus;
            }
            else if (nVar.T5 == "F")
            {
                nVar.T5_Bar = nVar.T5_Bar + FoodBonus + nVar.Food_Lv * FoodLvBonus;
            }
            else if (nVar.T5 == "M")
            {
                nVar.T5_Bar = nVar.T5_Bar + OreBonus + nVar.Ore_Lv * OreLvBonus;
            }
            else if (nVar.T5 == "C")
            {
                nVar.T5_Bar = nVar.T5_Bar + GoldBonus + nVar.Gold_Lv * GoldLvBonus;
            }
        }
        if (nVar.T6R == true)
        {
            if (nVar.T6 == "S")
            {
                nVar.T6_Bar = nVar.T6_Bar + WoodBonus + nVar.Wood_Lv * WoodLvBonus;
            }
            else if (nVar.T6 == "F")
            {
                nVar.T6_Bar = nVar.T6_Bar + FoodBonus + nVar.Food_Lv * FoodLvBonus;
            }
            else if (nVar.T6 == "M")
            {
                nVar.T6_Bar = nVar.T6_Bar + OreBonus + nVar.Ore_Lv * OreLvBonus;
            }
            else if (nVar.T6 == "C")
            {
                nVar.T6_Bar = nVar.T6_Bar + GoldBonus + nVar.Gold_Lv * GoldLvBonus;
            }
        }
        if (nVar.T7R == true)
        {
            if (nVar.T7 == "S")
            {
                nVar.T7_Bar = nVar.T7_Bar + WoodBonus + nVar.Wood_Lv * WoodLvBonus;
            }
            else if (nVar.T7 == "F")
            {
                nVar.T7_Bar = nVar.T7_Bar + FoodBonus + nVar.Food_Lv * FoodLvBonus;
            }
            else if (nVar.T7 == "M")
            {
                nVar.T7_Bar = nVar.T7_Bar + OreBonus + nVar.Ore_Lv * OreLvBonus;
            }
            else if (nVar.T7 == "C")
            {
                nVar.T7_Bar = nVar.T7_Bar + GoldBonus + nVar.Gold_Lv * GoldLvBonus;
            }
        }
        // Slot 8 is the last bar advanced. Every increment runs before any payout check, so a bar
        // that crosses 1 on this tick is paid on this same tick.
        if (nVar.T8R == true)
        {
            if (nVar.T8 == "S")
            {
                nVar.T8_Bar = nVar.T8_Bar + WoodBonus + nVar.Wood_Lv * WoodLvBonus;
            }
            else if (nVar.T8 == "F")
            {
                nVar.T8_Bar = nVar.T8_Bar + FoodBonus + nVar.Food_Lv * FoodLvBonus;
            }
            else if (nVar.T8 == "M")
            {
                nVar.T8_Bar = nVar.T8_Bar + OreBonus + nVar.Ore_Lv * OreLvBonus;
            }
            else if (nVar.T8 == "C")
            {
                nVar.T8_Bar = nVar.T8_Bar + GoldBonus + nVar.Gold_Lv * GoldLvBonus;
            }
        }

        // Payout checks run after all increments. Resetting to 0, rather than subtracting 1,
        // discards any overshoot. addResource is a class field reused by every payout block below,
        // so after the tick it holds the most recent payout.
        if (nVar.Wood_Bar >= 1)
        {
            nVar.Wood_Bar = 0;

            // Example: Wood_Lv 2 gives 6 + 2 * 2 = 10, which is added to nVar.Wood.
            addResource = (addWood + (nVar.Wood_Lv * addWoodLL));
            nVar.Wood = nVar.Wood + addResource;

            // Floating label. The Text_Resource object is cloned and parented to BoxC/BG without
            // keeping its world transform, so it inherits that parent's scale and rotation. Its
            // world position is then set 20 units above vTSawmill. The clone must have children
            // named Wood, Food, Ore, Gold and Text; a missing name makes Find return null and
            // throws.
            GameObject Text = Instantiate(Text_Resource, new Vector3(0, 0, 0), transform.rotation);
            Text.transform.SetParent(BoxC.transform.Find("BG").transform, false);
            Text.transform.position = new Vector2(vTSawmill.transform.position.x, (vTSawmill.transform.position.y + 20));

            // Only the icon child for this resource is activated. The other icon children are left
            // as the cloned object has them.
            GameObject ReW = Text.transform.Find("Wood").gameObject;
            ReW.SetActive(true);

            GameObject TextI = Text.transform.Find("Text").gameObject;
            // String concatenation renders the int, e.g. "+ 10", and the label colour matches the
            // resource.
            TextI.GetComponent<Text>().text = "+ " + addResource;
            TextI.GetComponent<Text>().color = Color_Wood;

            // Schedules the label's removal after 0.7 seconds. The local reference is dropped at
            // the end of the block, so this delayed Destroy is what removes each label.
            Destroy(Text, 0.7f);
        }

        // The same payout pattern for food, with the label over vTFarmhouse. For example, Food_Lv
        // 3 pays 4 + 3 * 2 = 10.
        if (nVar.Food_Bar >= 1)
        {
            nVar.Food_Bar = 0;

            addResource = (addFood + (nVar.Food_Lv * addFoodLL));
            nVar.Food = nVar.Food + addResource;

            GameObject Text = Instantiate(Text_Resource, new Vector3(0, 0, 0), transform.rotation);
            Text.transform.SetParent(BoxC.transform.Find("BG").transform, false);
            Text.transform.position = new Vector2(vTFarmhouse.transform.position.x, (vTFarmhouse.transform.position.y + 20));

            GameObject ReF = Text.transform.Find("Food").gameObject;
            ReF.SetActive(true);

            GameObject TextI = Text.transform.Find("Text").gameObject;
            TextI.GetComponent<Text>().text = "+ " + addResource;
            TextI.GetComponent<Text>().color = Color_Food;

            Destroy(Text, 0.7f);
        }

        // Ore payout, with the label over vTMine. Ore_Lv 1 pays 5 + 1 * 2 = 7.
        if (nVar.Ore_Bar >= 1)
        {
            nVar.Ore_Bar = 0;

            addResource = (addOre + (nVar.Ore_Lv * addOreLL));
            nVar.Ore = nVar.Ore + addResource;

            GameObject Text = Instantiate(Text_Resource, new Vector3(0, 0, 0), transform.rotation);
            Text.transform.SetParent(BoxC.transform.Find("BG").transform, false);
            Text.transform.position = new Vector2(vTMine.transform.position.x, (vTMine.transform.position.y + 20));

            GameObject ReO = Text.transform.Find("Ore").gameObject;
            ReO.SetActive(true);

            GameObject TextI = Text.transform.Find("Text").gameObject;
            TextI.GetComponent<Text>().text = "+ " + addResource;
            TextI.GetComponent<Text>().color = Color_Ore;

            Destroy(Text, 0.7f);
        }

        // Gold payout, with the label over vTCastle. Gold_Lv 0 pays 6.
        if (nVar.Gold_Bar >= 1)
        {
            nVar.Gold_Bar = 0;

            addResource = (addGold + (nVar.Gold_Lv * addGoldLL));
            nVar.Gold = nVar.Gold + addResource;

            GameObject Text = Instantiate(Text_Resource, new Vector3(0, 0, 0), transform.rotation);
            Text.transform.SetParent(BoxC.transform.Find("BG").transform, false);
            Text.transform.position = new Vector2(vTCastle.transform.position.x, (vTCastle.transform.position.y + 20));

            GameObject ReC = Text.transform.Find("Gold").gameObject;
            ReC.SetActive(true);

            GameObject TextI = Text.transform.Find("Text").gameObject;
            TextI.GetComponent<Text>().text = "+ " + addResource;
            TextI.GetComponent<Text>().color = Color_Gold;

            Destroy(Text, 0.7f);
        }

        // Slot completion. Unlike the base bars, a slot runs one cycle and then stops: T1R is
        // cleared here, so T1_Bar stays at 0 until T1R is set true again. The check itself does
        // not read T1R and fires whenever T1_Bar is at least 1.
        if (nVar.T1_Bar >= 1)
        {
            nVar.T1_Bar = 0;
            nVar.T1R = false;

            // Each branch evaluates the same payout formula twice, once to add it and once to
            // store it for the label, so the total and the number shown agree. addResourceType
            // also serves as the name of the child to activate on the label, and
            // Color_Resource_Text as the label colour. Both are class fields shared by every slot
            // block.
            if (nVar.T1 == "S")
            {
                nVar.Wood = nVar.Wood + (addWood + (nVar.Wood_Lv * addWoodLL));
                addResourceType = "Wood";
                addResource = (addWood + (nVar.Wood_Lv * addWoodLL));
                Color_Resource_Text = Color_Wood;
            } else if (nVar.T1 == "F")
            {
                nVar.Food = nVar.Food + (addFood + (nVar.Food_Lv * addFoodLL));
                addResourceType = "Food";
                addResource = (addFood + (nVar.Food_Lv * addFoodLL));
                Color_Resource_Text = Color_Food;
            } else if (nVar.T1 == "M")
            {
                nVar.Ore = nVar.Ore + (addOre + (nVar.Ore_Lv * addOreLL));
                addResourceType = "Ore";
                addResource = (addOre + (nVar.Ore_Lv * addOreLL));
                Color_Resource_Text = Color_Ore;
            } else if (nVar.T1 == "C")
            {
                nVar.Gold = nVar.Gold + (addGold + (nVar.Gold_Lv * addGoldLL));
                addResourceType = "Gold";
                addResource = (addGold + (nVar.Gold_Lv * addGoldLL));
                Color_Resource_Text = Color_Gold;
            }

            // T1C counts the completions left for this assignment, including the current one.
            // Example: T1C = 3 becomes 2, then 1, and the third completion empties the slot. A
            // value of 1 or less empties the slot on this completion.
            if (nVar.T1C > 1)
            {
                nVar.T1C--;
            }
            else
            {
                // Emptying the slot. The count is zeroed, and T1 becomes empty so the slot's bar
                // can no longer advance. Its BGBar is cleared and the T1x object under Center/T1
                // is hidden. This Find chain throws if that path is missing, which ends the loop.
                nVar.T1C = 0;
                nVar.T1 = "";
                T1BG.fillAmount = 0;
                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T1").gameObject.transform.Find("T1x").gameObject.SetActive(false);
            }

            // The label is built after the branch so that it uses the values stored above. It
            // floats 20 units above vT1 and shows the child named by addResourceType.
            GameObject Text = Instantiate(Text_Resource, new Vector3(0, 0, 0), transform.rotation);
            Text.transform.SetParent(BoxC.transform.Find("BG").transform, false);
            Text.transform.position = new Vector2(vT1.transform.position.x, (vT1.transform.position.y + 20));

            GameObject IR = Text.transform.Find(addResourceType).gameObject;
            IR.SetActive(true);

            GameObject TextI = Text.transform.Find("Text").gameObject;
            TextI.GetComponent<Text>().text = "+ " + addResource;
            TextI.GetComponent<Text>().color = Color_Resource_Text;

            Destroy(Text, 0.7f);
        }

        if (nVar.T2_Bar >= 1)
        {
            nVar.T2_Bar = 0;
            nVar.T2R = false;

            if (nVar.T2 == "S")
            {
                nVar.Wood = nVar.Wood + (addWood + (nVar.Wood_Lv * addWoodLL));
                addResourceType = "Wood";
                addResource = (addWood + (nVar.Wood_Lv * addWoodLL));
                Color_Resource_Text = Color_Wood;
            }
            else if (nVar.T2 == "F")
            {
                nVar.Food = nVar.Food + (addFood + (nVar.Food_Lv * addFoodLL));
                addResourceType = "Food";
                addResource = (addFood + (nVar.Food_Lv * addFoodLL));
                Color_Resource_Text = Color_Food;
            }
            else if (nVar.T2 == "M")
            {
                nVar.Ore = nVar.Ore + (addOre + (nVar.Ore_Lv * addOreLL));
                addResourceType = "Ore";
                addResource = (addOre + (nVar.Ore_Lv * addOreLL));
                Color_Resource_Text = Color_Ore;
            }
            else if (nVar.T2 == "C")
            {
                nVar.Gold = nVar.Gold + (addGold + (nVar.Gold_Lv * addGoldLL));
                addResourceType = "Gold";
                addResource = (addGold + (nVar.Gold_Lv * addGoldLL));
                Color_Resource_Text = Color_Gold;
            }

            // Example: T2C = 2 is decremented to 1 here, so slot 2 stays assigned and pays once
            // more after T2R is set true again.
            if (nVar.T2C > 1)
            {
                nVar.T2C--;
            }
            else
            {
                nVar.T2C = 0;
                nVar.T2 = "";
                T2BG.fillAmount = 0;
                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T2").gameObject.transform.Find("T2x").gameObject.SetActive(false);
            }

            GameObject Text = Instantiate(Text_Resource, new Vector3(0, 0, 0), transform.rotation);
            Text.transform.SetParent(BoxC.transform.Find("BG").transform, false);
            Text.transform.position = new Vector2(vT2.transform.position.x, (vT2.transform.position.y + 20));

            GameObject IR = Text.transform.Find(addResourceType).gameObject;
            IR.SetActive(true);

            GameObject TextI = Text.transform.Find("Text").gameObject;
            TextI.GetComponent<Text>().text = "+ " + addResource;
            TextI.GetComponent<Text>().color = Color_Resource_Text;

            Destroy(Text, 0.7f);
        }

        if (nVar.T3_Bar >= 1)
        {
            nVar.T3_Bar = 0;
            nVar.T3R = false;

            if (nVar.T3 == "S")
            {
                nVar.Wood = nVar.Wood + (addWood + (nVar.Wood_Lv * addWoodLL));
                addResourceType = "Wood";
                addResource = (addWood + (nVar.Wood_Lv * addWoodLL));
                Color_Resource_Text = Color_Wood;
            }
            else if (nVar.T3 == "F")
            {
                nVar.Food = nVar.Food + (addFood + (nVar.Food_Lv * addFoodLL));
                addResourceType = "Food";
                addResource = (addFood + (nVar.Food_Lv * addFoodLL));
                Color_Resource_Text = Color_Food;
            }
            else if (nVar.T3 == "M")
            {
                nVar.Ore = nVar.Ore + (addOre + (nVar.Ore_Lv * addOreLL));
                addResourceType = "Ore";
                addResource = (addOre + (nVar.Ore_Lv * addOreLL));
                Color_Resource_Text = Color_Ore;
            }
            else if (nVar.T3 == "C")
            {
                nVar.Gold = nVar.Gold + (addGold + (nVar.Gold_Lv * addGoldLL));
                addResourceType = "Gold";
                addResource = (addGold + (nVar.Gold_Lv * addGoldLL));
                Color_Resource_Text = Color_Gold;
            }

            if (nVar.T3C > 1)
            {
                nVar.T3C--;
            }
            else
            {
                nVar.T3C = 0;
                nVar.T3 = "";
                T3BG.fillAmount = 0;
                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T3").gameObject.transform.Find("T3x").gameObject.SetActive(false);
            }

            GameObject Text = Instantiate(Text_Resource, new Vector3(0, 0, 0), transform.rotation);
            Text.transform.SetParent(BoxC.transform.Find("BG").transform, false);
            Text.transform.position = new Vector2(vT3.transform.position.x, (vT3.transform.position.y + 20));

            GameObject IR = Text.transform.Find(addResourceType).gameObject;
            IR.SetActive(true);

            GameObject TextI = Text.transform.Find("Text").gameObject;
            TextI.GetComponent<Text>().text = "+ " + addResource;
            TextI.GetComponent<Text>().color = Color_Resource_Text;

            Destroy(Text, 0.7f);
        }

        if (nVar.T4_Bar >= 1)
        {
            nVar.T4_Bar = 0;
            nVar.T4R = false;

            if (nVar.T4 == "S")
            {
                nVar.Wood = nVar.Wood + (addWood + (nVar.Wood_Lv * addWoodLL));
                addResourceType = "Wood";
                addResource = (addWood + (nVar.Wood_Lv * addWoodLL));
                Color_Resource_Text = Color_Wood;
            }
            else if (nVar.T4 == "F")
            {
                nVar.Food = nVar.Food + (addFood + (nVar.Food_Lv * addFoodLL));
                addResourceType = "Food";
                addResource = (addFood + (nVar.Food_Lv * addFoodLL));
                Color_Resource_Text = Color_Food;
            }
            else if (nVar.T4 == "M")
            {
                nVar.Ore = nVar.Ore + (addOre + (nVar.Ore_Lv * addOreLL));
                addResourceType = "Ore";
                addResource = (addOre + (nVar.Ore_Lv * addOreLL));
                Color_Resource_Text = Color_Ore;
            }
            else if (nVar.T4 == "C")
            {
                nVar.Gold = nVar.Gold + (addGold + (nVar.Gold_Lv * addGoldLL));
                addResourceType = "Gold";
                addResource = (addGold + (nVar.Gold_Lv * addGoldLL));
                Color_Resource_Text = Color_Gold;
            }

            if (nVar.T4C > 1)
            {
                nVar.T4C--;
            }
            else
            {
                nVar.T4C = 0;
                nVar.T4 = "";
                T4BG.fillAmount = 0;
                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T4").gameObject.transform.Find("T4x").gameObject.SetActive(false);
            }

            GameObject Text = Instantiate(Text_Resource, new Vector3(0, 0, 0), transform.rotation);
            Text.transform.SetParent(BoxC.transform.Find("BG").transform, false);
            Text.transform.position = new Vector2(vT4.transform.position.x, (vT4.transform.position.y + 20));

            GameObject IR = Text.transform.Find(addResourceType).gameObject;
            IR.SetActive(true);

            GameObject TextI = Text.transform.Find("Text").gameObject;
            TextI.GetComponent<Text>().text = "+ " + addResource;
            TextI.GetComponent<Text>().color = Color_Resource_Text;

            Destroy(Text, 0.7f);
        }

        if (nVar.T5_Bar >= 1)
        {
            nVar.T5_Bar = 0;
            nVar.T5R = false;

            if (nVar.T5 == "S")
            {
                nVar.Wood = nVar.Wood + (addWood + (nVar.Wood_Lv * addWoodLL));
                addResourceType = "Wood";
                addResource = (addWood + (nVar.Wood_Lv * addWoodLL));
                Color_Resource_Text = Color_Wood;
            }
            else if (nVar.T5 == "F")
            {
                nVar.Food = nVar.Food + (addFood + (nVar.Food_Lv * addFoodLL));
                addResourceType = "Food";
                addResource = (addFood + (nVar.Food_Lv * addFoodLL));
                Color_Resource_Text = Color_Food;
            }
            else if (nVar.T5 == "M")
            {
                nVar.Ore = nVar.Ore + (addOre + (nVar.Ore_Lv * addOreLL));
                addResourceType = "Ore";
                addResource = (addOre + (nVar.Ore_Lv * addOreLL));
                Color_Resource_Text = Color_Ore;
            }
            else if (nVar.T5 == "C")
            {
                nVar.Gold = nVar.Gold + (addGold + (nVar.Gold_Lv * addGoldLL));
                addResourceType = "Gold";
                addResource = (addGold + (nVar.Gold_Lv * addGoldLL));
                Color_Resource_Text = Color_Gold;
            }

            if (nVar.T5C > 1)
            {
                nVar.T5C--;
            }
            else
            {
                nVar.T5C = 0;
                nVar.T5 = "";
                T5BG.fillAmount = 0;
                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T5").gameObject.transform.Find("T5x").gameObject.SetActive(false);
            }

            GameObject Text = Instantiate(Text_Resource, new Vector3(0, 0, 0), transform.rotation);
            Text.transform.SetParent(BoxC.transform.Find("BG").transform, false);
            Text.transform.position = new Vector2(vT5.transform.position.x, (vT5.transform.position.y + 20));

            GameObject IR = Text.transform.Find(addResourceType).gameObject;
            IR.SetActive(true);

            GameObject TextI = Text.transform.Find("Text").gameObject;
            TextI.GetComponent<Text>().text = "+ " + addResource;
            TextI.GetComponent<Text>().color = Color_Resource_Text;

            Destroy(Text, 0.7f);
        }

        if (nVar.T6_Bar >= 1)
        {
            nVar.T6_Bar = 0;
            nVar.T6R = false;

            if (nVar.T6 == "S")
            {
                nVar.Wood = nVar.Wood + (addWood + (nVar.Wood_Lv * addWoodLL));
                addResourceType = "Wood";
                addResource = (addWood + (nVar.Wood_Lv * addWoodLL));
                Color_Resource_Text = Color_Wood;
            }
            else if (nVar.T6 == "F")
            {
                nVar.Food = nVar.Food + (addFood + (nVar.Food_Lv * addFoodLL));
                addResourceType = "Food";
                addResource = (addFood + (nVar.Food_Lv * addFoodLL));
                Color_Resource_Text = Color_Food;
            }
            else if (nVar.T6 == "M")
            {
                nVar.Ore = nVar.Ore + (addOre + (nVar.Ore_Lv * addOreLL));
                addResourceType = "Ore";
                addResource = (addOre + (nVar.Ore_Lv * addOreLL));
                Color_Resource_Text = Color_Ore;
            }
            else if (nVar.T6 == "C")
            {
                nVar.Gold = nVar.Gold + (addGold + (nVar.Gold_Lv * addGoldLL));
                addResourceType = "Gold";
                addResource = (addGold + (nVar.Gold_Lv * addGoldLL));
                Color_Resource_Text = Color_Gold;
            }

            if (nVar.T6C > 1)
            {
                nVar.T6C--;
            }
            else
            {
                nVar.T6C = 0;
                nVar.T6 = "";
                T6BG.fillAmount = 0;
                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T6").gameObject.transform.Find("T6x").gameObject.SetActive(false);
            }

            GameObject Text = Instantiate(Text_Resource, new Vector3(0, 0, 0), transform.rotation);
            Text.transform.SetParent(BoxC.transform.Find("BG").transform, false);
            Text.transform.position = new Vector2(vT6.transform.position.x, (vT6.transform.position.y + 20));

            GameObject IR = Text.transform.Find(addResourceType).gameObject;
            IR.SetActive(true);

            GameObject TextI = Text.transform.Find("Text").gameObject;
            TextI.GetComponent<Text>().text = "+ " + addResource;
            TextI.GetComponent<Text>().color = Color_Resource_Text;

            Destroy(Text, 0.7f);
        }

        if (nVar.T7_Bar >= 1)
        {
            nVar.T7_Bar = 0;
            nVar.T7R = false;

            if (nVar.T7 == "S")
            {
                nVar.Wood = nVar.Wood + (addWood + (nVar.Wood_Lv * addWoodLL));
                addResourceType = "Wood";
                addResource = (addWood + (nVar.Wood_Lv * addWoodLL));
                Color_Resource_Text = Color_Wood;
            }
            else if (nVar.T7 == "F")
            {
                nVar.Food = nVar.Food + (addFood + (nVar.Food_Lv * addFoodLL));
                addResourceType = "Food";
                addResource = (addFood + (nVar.Food_Lv * addFoodLL));
                Color_Resource_Text = Color_Food;
            }
            else if (nVar.T7 == "M")
            {
                nVar.Ore = nVar.Ore + (addOre + (nVar.Ore_Lv * addOreLL));
                addResourceType = "Ore";
                addResource = (addOre + (nVar.Ore_Lv * addOreLL));
                Color_Resource_Text = Color_Ore;
            }
            else if (nVar.T7 == "C")
            {
                nVar.Gold = nVar.Gold + (addGold + (nVar.Gold_Lv * addGoldLL));
                addResourceType = "Gold";
                addResource = (addGold + (nVar.Gold_Lv * addGoldLL));
                Color_Resource_Text = Color_Gold;
            }

            if (nVar.T7C > 1)
            {
                nVar.T7C--;
            }
            else
            {
                nVar.T7C = 0;
                nVar.T7 = "";
                T7BG.fillAmount = 0;
                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T7").gameObject.transform.Find("T7x").gameObject.SetActive(false);
            }

            GameObject Text = Instantiate(Text_Resource, new Vector3(0, 0, 0), transform.rotation);
            Text.transform.SetParent(BoxC.transform.Find("BG").transform, false);
            Text.transform.position = new Vector2(vT7.transform.position.x, (vT7.transform.position.y + 20));

            GameObject IR = Text.transform.Find(addResourceType).gameObject;
            IR.SetActive(true);

            GameObject TextI = Text.transform.Find("Text").gameObject;
            TextI.GetComponent<Text>().text = "+ " + addResource;
            TextI.GetComponent<Text>().color = Color_Resource_Text;

            Destroy(Text, 0.7f);
        }

        // Slot 8 is the last payout check. After it, the Images are refreshed from nVar.
        if (nVar.T8_Bar >= 1)
        {
            nVar.T8_Bar = 0;
            nVar.T8R = false;

            if (nVar.T8 == "S")
            {
                nVar.Wood = nVar.Wood + (addWood + (nVar.Wood_Lv * addWoodLL));
                addResourceType = "Wood";
                addResource = (addWood + (nVar.Wood_Lv * addWoodLL));
                Color_Resource_Text = Color_Wood;
            }
            else if (nVar.T8 == "F")
            {
                nVar.Food = nVar.Food + (addFood + (nVar.Food_Lv * addFoodLL));
                addResourceType = "Food";
                addResource = (addFood + (nVar.Food_Lv * addFoodLL));
                Color_Resource_Text = Color_Food;
            }
            else if (nVar.T8 == "M")
            {
                nVar.Ore = nVar.Ore + (addOre + (nVar.Ore_Lv * addOreLL));
                addResourceType = "Ore";
                addResource = (addOre + (nVar.Ore_Lv * addOreLL));
                Color_Resource_Text = Color_Ore;
            }
            else if (nVar.T8 == "C")
            {
                nVar.Gold = nVar.Gold + (addGold + (nVar.Gold_Lv * addGoldLL));
                addResourceType = "Gold";
                addResource = (addGold + (nVar.Gold_Lv * addGoldLL));
                Color_Resource_Text = Color_Gold;
            }

            if (nVar.T8C > 1)
            {
                nVar.T8C--;
            }
            else
            {
                nVar.T8C = 0;
                nVar.T8 = "";
                T8BG.fillAmount = 0;
                BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T8").gameObject.transform.Find("T8x").gameObject.SetActive(false);
            }

            GameObject Text = Instantiate(Text_Resource, new Vector3(0, 0, 0), transform.rotation);
            Text.transform.SetParent(BoxC.transform.Find("BG").transform, false);
            Text.transform.position = new Vector2(vT8.transform.position.x, (vT8.transform.position.y + 20));

            GameObject IR = Text.transform.Find(addResourceType).gameObject;
            IR.SetActive(true);

            GameObject TextI = Text.transform.Find("Text").gameObject;
            TextI.GetComponent<Text>().text = "+ " + addResource;
            TextI.GetComponent<Text>().color = Color_Resource_Text;

            Destroy(Text, 0.7f);
        }

        // The Images are written only after all resets, so a bar that completed on this tick is
        // shown at 0 and never as full. fillAmount only mirrors the nVar values and is never read
        // back.
        BSawmill.fillAmount = nVar.Wood_Bar;
        BFarmhouse.fillAmount = nVar.Food_Bar;
        BMine.fillAmount = nVar.Ore_Bar;
        BCastle.fillAmount = nVar.Gold_Bar;

        // The slot Bar images mirror T*_Bar for every slot, including idle ones, which show
        // whatever value their bar holds (0 after a completion).
        T1B.fillAmount = nVar.T1_Bar;
        T2B.fillAmount = nVar.T2_Bar;
        T3B.fillAmount = nVar.T3_Bar;
        T4B.fillAmount = nVar.T4_Bar;
        T5B.fillAmount = nVar.T5_Bar;
        T6B.fillAmount = nVar.T6_Bar;
        T7B.fillAmount = nVar.T7_Bar;
        T8B.fillAmount = nVar.T8_Bar;

        // Starts the next tick as a new coroutine and lets this instance finish. The new instance
        // yields before doing any work, so the call stack does not grow, and the loop lasts as
        // long as this object can run coroutines.
        StartCoroutine(SetBar());
    }
}
