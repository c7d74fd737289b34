/*
 * Sets up the game scene when it starts. It first scales the UI canvas to the screen width. It
 * then fills the shared nVar state from one of three sources chosen by GameScriptMenu.GameLoading:
 * value 1 reads plain PlayerPrefs keys, value 10 reads the same keys with an "_AS" suffix, and any
 * other value applies new-game defaults. After that it clears per-session values, restores the
 * volume sliders and hides the panels. It starts the SetBar coroutine, draws the eight inventory
 * slots from their slot letters, and finally schedules SetDayNight to run repeatedly.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameScript : MonoBehaviour
{
    /// <summary>
    /// Unity calls Start once, before this behaviour's first Update. Every nVar field that the rest
    /// of the class reads is given a value here, whichever branch runs.
    /// </summary>
    void Start()
    {
        /// วัดจอ
        float Screen_Scale_Size = 0.0006f * Screen.width;
        // The scale grows with screen width and is capped at 1. For example, a width of 1280 gives
        // 0.768, while a width of 1920 gives 1.152, which is capped to 1. Any width of about 1667
        // px or more ends up at 1, so the UI is only ever shrunk, never enlarged.
        if (Screen_Scale_Size > 1)
        {
            Screen_Scale_Size = 1;
        }
        // The Canvas object must carry a CanvasScaler, or GetComponent returns null and this line
        // throws before any state is loaded.
        Canvas.GetComponent<CanvasScaler>().scaleFactor = Screen_Scale_Size;

        ///// Last Save
        if (GameScriptMenu.GameLoading == 1)
        {
            // Resuming a saved game (GameLoading == 1). The start tips are switched off, and the
            // game always resumes at night, whatever the time was when the save was made.
            nVar.StartTip = 0;
            nVar.StartTip_ManageResources = 0;
            nVar.StartTip_UpgradeSkill = 0;
            nVar.DayNight = true;

            // Swaps the day and night scene objects and starts the night sounds. The new-game
            // branch does none of this and leaves these objects as the scene has them.
            Day_Time.SetActive(false);
            Night_Time.SetActive(true);
            Sound_DayNight.Play();
            Sound_EnemyComing.Play();
            nVar.Sound_ThemeNight = 1;

            // Color

            DayNight.GetComponent<Image>().color = new Color(0, 0, 0, 0.2f); // Night

            // The night look: the sky and tree shadows become fully opaque black. The torches
            // become fully visible, and their glow becomes a faint orange at 0.15 alpha.
            DarkSkyShadow.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 1f); // กลางคืน
            DarkTreeShadow.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 1f); // กลางคืน

            TorchFire1.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1); // กลางคืน
            TorchFire2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1); // กลางคืน
            TorchFireLight.GetComponent<SpriteRenderer>().color = new Color(1, 0.5f, 0, 0.15f); // กลางคืน



            //// Player
            nVar.C_HP = PlayerPrefs.GetFloat("C_HP");
            // PlayerPrefs.GetInt and GetFloat return 0 for a key that was never written, and
            // GetString returns an empty string. A missing key therefore loads as zero or empty
            // rather than failing. C_HP and PMP are the only values read as floats.
            nVar.spC_HP_Max = PlayerPrefs.GetInt("spC_HP_Max");
            nVar.spC_Heal = PlayerPrefs.GetInt("spC_Heal");
            nVar.spC_D = PlayerPrefs.GetInt("spC_D");
            nVar.PS_FastHand = PlayerPrefs.GetInt("PS_FastHand");
            nVar.PS_RapidShot = PlayerPrefs.GetInt("PS_RapidShot");
            nVar.PS_HeadShot = PlayerPrefs.GetInt("PS_HeadShot");
            nVar.PS_Flame = PlayerPrefs.GetInt("PS_Flame");
            nVar.PS_BigIce = PlayerPrefs.GetInt("PS_BigIce");
            nVar.PS_Pusher = PlayerPrefs.GetInt("PS_Pusher");
            nVar.PS_Impact = PlayerPrefs.GetInt("PS_Impact");
            nVar.PS_Focus = PlayerPrefs.GetInt("PS_Focus");
            nVar.PS_TeamWork = PlayerPrefs.GetInt("PS_TeamWork");
            nVar.PS_Energize = PlayerPrefs.GetInt("PS_Energize");
            nVar.PS_GodBless = PlayerPrefs.GetInt("PS_GodBless");
            nVar.PS_MoreStrength = PlayerPrefs.GetInt("PS_MoreStrength");
            nVar.PS_Powerful = PlayerPrefs.GetInt("PS_Powerful");
            nVar.PS_MiniStun = PlayerPrefs.GetInt("PS_MiniStun");
            nVar.PS_RollingStun = PlayerPrefs.GetInt("PS_RollingStun");
            nVar.NS_RollingStone = PlayerPrefs.GetInt("NS_RollingStone");
            nVar.NS_Thunderbolt = PlayerPrefs.GetInt("NS_Thunderbolt");
            nVar.BaseDamage = PlayerPrefs.GetInt("BaseDamage");
            nVar.BaseHP = PlayerPrefs.GetInt("BaseHP");
            nVar.PLV = PlayerPrefs.GetInt("PLV");

            /// Gate
            nVar.GLV = PlayerPrefs.GetInt("GLV");
            nVar.GLVR = PlayerPrefs.GetInt("GLVR");
            // GLVC is not read from the save. It is always reset to 1 on load, while GLVC_Max is
            // restored.
            nVar.GLVC = 1;
            nVar.GLVC_Max = PlayerPrefs.GetInt("GLVC_Max");

            //// Mana
            nVar.PSP = PlayerPrefs.GetInt("PSP");
            nVar.PMP = PlayerPrefs.GetFloat("PMP");
            nVar.spP_Mana = PlayerPrefs.GetInt("spP_Mana");

            //// EXP
            nVar.PXP = PlayerPrefs.GetInt("PXP");
            nVar.PXP_Max = PlayerPrefs.GetInt("PXP_Max");
            nVar.spPR = PlayerPrefs.GetInt("spPR");
            nVar.spPC = PlayerPrefs.GetInt("spPC");

            //// Item
            nVar.BottleG = PlayerPrefs.GetInt("BottleG");
            nVar.BottleB = PlayerPrefs.GetInt("BottleB");
            nVar.ArrowA = PlayerPrefs.GetInt("ArrowA");

            //// Attribute
            nVar.spAD = PlayerPrefs.GetInt("spAD");
            nVar.spAC = PlayerPrefs.GetInt("spAC");
            nVar.spAF = PlayerPrefs.GetInt("spAF");
            nVar.spAR = PlayerPrefs.GetInt("spAR");

            //// Resource
            nVar.Wood = PlayerPrefs.GetInt("Wood");
            nVar.Wood_Lv = PlayerPrefs.GetInt("Wood_Lv");
            nVar.Food = PlayerPrefs.GetInt("Food");
            nVar.Food_Lv = PlayerPrefs.GetInt("Food_Lv");
            nVar.Ore = PlayerPrefs.GetInt("Ore");
            nVar.Ore_Lv = PlayerPrefs.GetInt("Ore_Lv");
            nVar.Gold = PlayerPrefs.GetInt("Gold");
            nVar.Gold_Lv = PlayerPrefs.GetInt("Gold_Lv");

            //// Inventory
            nVar.T1 = PlayerPrefs.GetString("T1");
            // Each inventory slot keeps a letter string (T#) and a count (T#C) from the save. The
            // T#R flags are always cleared, not restored.
            nVar.T1R = false;
            nVar.T1C = PlayerPrefs.GetInt("T1C");
            nVar.T2 = PlayerPrefs.GetString("T2");
            nVar.T2R = false;
            nVar.T2C = PlayerPrefs.GetInt("T2C");
            nVar.T3 = PlayerPrefs.GetString("T3");
            nVar.T3R = false;
            nVar.T3C = PlayerPrefs.GetInt("T3C");
            nVar.T4 = PlayerPrefs.GetString("T4");
            nVar.T4R = false;
            nVar.T4C = PlayerPrefs.GetInt("T4C");
            nVar.T5 = PlayerPrefs.GetString("T5");
            nVar.T5R = false;
            nVar.T5C = PlayerPrefs.GetInt("T5C");
            nVar.T6 = PlayerPrefs.GetString("T6");
            nVar.T6R = false;
            nVar.T6C = PlayerPrefs.GetInt("T6C");
            nVar.T7 = PlayerPrefs.GetString("T7");
            nVar.T7R = false;
            nVar.T7C = PlayerPrefs.GetInt("T7C");
            nVar.T8 = PlayerPrefs.GetString("T8");
            nVar.T8R = false;
            nVar.T8C = PlayerPrefs.GetInt("T8C");
        }
        /////// Auto Save
        else if (GameScriptMenu.GameLoading == 10)
        {
            // The autosave branch (GameLoading == 10) matches the GameLoading == 1 branch line for
            // line. Only the keys differ, each carrying the "_AS" suffix. A value added to or
            // removed from one branch must be changed in both, with matching key names.
            nVar.StartTip = 0;
            nVar.StartTip_ManageResources = 0;
            nVar.StartTip_UpgradeSkill = 0;
            nVar.DayNight = true;

            Day_Time.SetActive(false);
            Night_Time.SetActive(true);
            Sound_DayNight.Play();
            Sound_EnemyComing.Play();
            nVar.Sound_ThemeNight = 1;

            // Color

            DayNight.GetComponent<Image>().color = new Color(0, 0, 0, 0.2f); // Night

            // The same night colours as the saved-game branch, so both load paths look the same.
            DarkSkyShadow.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 1f); // กลางคืน
            DarkTreeShadow.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 1f); // กลางคืน

            TorchFire1.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1); // กลางคืน
            TorchFire2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1); // กลางคืน
            TorchFireLight.GetComponent<SpriteRenderer>().color = new Color(1, 0.5f, 0, 0.15f); // กลางคืน



            //// Player
            nVar.C_HP = PlayerPrefs.GetFloat("C_HP_AS");
            // Player values read from the "_AS" keys. Missing keys load as 0, just as in the other
            // branch.
            nVar.spC_HP_Max = PlayerPrefs.GetInt("spC_HP_Max_AS");
            nVar.spC_Heal = PlayerPrefs.GetInt("spC_Heal_AS");
            nVar.spC_D = PlayerPrefs.GetInt("spC_D_AS");
            nVar.PS_FastHand = PlayerPrefs.GetInt("PS_FastHand_AS");
            nVar.PS_RapidShot = PlayerPrefs.GetInt("PS_RapidShot_AS");
            nVar.PS_HeadShot = PlayerPrefs.GetInt("PS_HeadShot_AS");
            nVar.PS_Flame = PlayerPrefs.GetInt("PS_Flame_AS");
            nVar.PS_BigIce = PlayerPrefs.GetInt("PS_BigIce_AS");
            nVar.PS_Pusher = PlayerPrefs.GetInt("PS_Pusher_AS");
            nVar.PS_Impact = PlayerPrefs.GetInt("PS_Impact_AS");
            nVar.PS_Focus = PlayerPrefs.GetInt("PS_Focus_AS");
            nVar.PS_TeamWork = PlayerPrefs.GetInt("PS_TeamWork_AS");
            nVar.PS_Energize = PlayerPrefs.GetInt("PS_Energize_AS");
            nVar.PS_GodBless = PlayerPrefs.GetInt("PS_GodBless_AS");
            nVar.PS_MoreStrength = PlayerPrefs.GetInt("PS_MoreStrength_AS");
            nVar.PS_Powerful = PlayerPrefs.GetInt("PS_Powerful_AS");
            nVar.PS_MiniStun = PlayerPrefs.GetInt("PS_MiniStun_AS");
            nVar.PS_RollingStun = PlayerPrefs.GetInt("PS_RollingStun_AS");
            nVar.NS_RollingStone = PlayerPrefs.GetInt("NS_RollingStone_AS");
            nVar.NS_Thunderbolt = PlayerPrefs.GetInt("NS_Thunderbolt_AS");
            nVar.BaseDamage = PlayerPrefs.GetInt("BaseDamage_AS");
            nVar.BaseHP = PlayerPrefs.GetInt("BaseHP_AS");
            nVar.PLV = PlayerPrefs.GetInt("PLV_AS");

            /// Gate
            nVar.GLV = PlayerPrefs.GetInt("GLV_AS");
            nVar.GLVR = PlayerPrefs.GetInt("GLVR_AS");
            // GLVC is reset to 1 here too instead of being loaded.
            nVar.GLVC = 1;
            nVar.GLVC_Max = PlayerPrefs.GetInt("GLVC_Max_AS");

            //// Mana
            nVar.PSP = PlayerPrefs.GetInt("PSP_AS");
            nVar.PMP = PlayerPrefs.GetFloat("PMP_AS");
            nVar.spP_Mana = PlayerPrefs.GetInt("spP_Mana_AS");

            //// EXP
            nVar.PXP = PlayerPrefs.GetInt("PXP_AS");
            nVar.PXP_Max = PlayerPrefs.GetInt("PXP_Max_AS");
            nVar.spPR = PlayerPrefs.GetInt("spPR_AS");
            nVar.spPC = PlayerPrefs.GetInt("spPC_AS");

            //// Item
            nVar.BottleG = PlayerPrefs.GetInt("BottleG_AS");
            nVar.BottleB = PlayerPrefs.GetInt("BottleB_AS");
            nVar.ArrowA = PlayerPrefs.GetInt("ArrowA_AS");

            //// Attribute
            nVar.spAD = PlayerPrefs.GetInt("spAD_AS");
            nVar.spAC = PlayerPrefs.GetInt("spAC_AS");
            nVar.spAF = PlayerPrefs.GetInt("spAF_AS");
            nVar.spAR = PlayerPrefs.GetInt("spAR_AS");

            //// Resource
            nVar.Wood = PlayerPrefs.GetInt("Wood_AS");
            nVar.Wood_Lv = PlayerPrefs.GetInt("Wood_Lv_AS");
            nVar.Food = PlayerPrefs.GetInt("Food_AS");
            nVar.Food_Lv = PlayerPrefs.GetInt("Food_Lv_AS");
            nVar.Ore = PlayerPrefs.GetInt("Ore_AS");
            nVar.Ore_Lv = PlayerPrefs.GetInt("Ore_Lv_AS");
            nVar.Gold = PlayerPrefs.GetInt("Gold_AS");
            nVar.Gold_Lv = PlayerPrefs.GetInt("Gold_Lv_AS");

            //// Inventory
            nVar.T1 = PlayerPrefs.GetString("T1_AS");
            // Slot flags are cleared on autosave load as well. Slot letters and counts come from
            // the "_AS" keys.
            nVar.T1R = false;
            nVar.T1C = PlayerPrefs.GetInt("T1C_AS");
            nVar.T2 = PlayerPrefs.GetString("T2_AS");
            nVar.T2R = false;
            nVar.T2C = PlayerPrefs.GetInt("T2C_AS");
            nVar.T3 = PlayerPrefs.GetString("T3_AS");
            nVar.T3R = false;
            nVar.T3C = PlayerPrefs.GetInt("T3C_AS");
            nVar.T4 = PlayerPrefs.GetString("T4_AS");
            nVar.T4R = false;
            nVar.T4C = PlayerPrefs.GetInt("T4C_AS");
            nVar.T5 = PlayerPrefs.GetString("T5_AS");
            nVar.T5R = false;
            nVar.T5C = PlayerPrefs.GetInt("T5C_AS");
            nVar.T6 = PlayerPrefs.GetString("T6_AS");
            nVar.T6R = false;
            nVar.T6C = PlayerPrefs.GetInt("T6C_AS");
            nVar.T7 = PlayerPrefs.GetString("T7_AS");
            nVar.T7R = false;
            nVar.T7C = PlayerPrefs.GetInt("T7C_AS");
            nVar.T8 = PlayerPrefs.GetString("T8_AS");
            nVar.T8R = false;
            nVar.T8C = PlayerPrefs.GetInt("T8C_AS");

        }
        else /// New Game
        {
            // New game (any GameLoading value other than 1 or 10). The three start tips are
            // enabled and the game starts in daytime.
            nVar.StartTip = 1;
            nVar.StartTip_ManageResources = 1;
            nVar.StartTip_UpgradeSkill = 1;
            // Setting timeScale to 0 freezes scaled time, so Time.deltaTime is 0. Invoke-based
            // calls such as the SetDayNight repeat scheduled at the end of Start will not fire
            // until other code sets timeScale back above 0. The load branches never touch
            // timeScale.
            Time.timeScale = 0;
            nVar.DayNight = false;
            nVar.Sound_ThemeDay = 1;

            //// Player
            nVar.C_HP = 1100;
            nVar.spC_HP_Max = 0;
            nVar.spC_Heal = 0;
            nVar.spC_D = 0;
            nVar.PS_FastHand = 0;
            nVar.PS_RapidShot = 0;
            nVar.PS_HeadShot = 0;
            nVar.PS_Flame = 0;
            nVar.PS_BigIce = 0;
            nVar.PS_Pusher = 0;
            nVar.PS_Impact = 0;
            nVar.PS_Focus = 0;
            nVar.PS_TeamWork = 0;
            nVar.PS_Energize = 0;
            nVar.PS_GodBless = 0;
            nVar.PS_MoreStrength = 0;
            nVar.PS_Powerful = 0;
            nVar.PS_MiniStun = 0;
            nVar.PS_RollingStun = 0;
            nVar.NS_RollingStone = 0;
            nVar.NS_Thunderbolt = 0;
            nVar.BaseDamage = 0;
            nVar.BaseHP = 0;
            nVar.PLV = 1;

            /// Gate
            nVar.GLV = 1;
            nVar.GLVR = 1;
            nVar.GLVC = 0;
            nVar.GLVC_Max = 1;

            //// Mana
            nVar.PSP = 2;
            nVar.PMP = 515;
            nVar.spP_Mana = 0;

            //// EXP
            nVar.PXP = 0;
            nVar.PXP_Max = 0;
            nVar.spPR = 0;
            nVar.spPC = 0;

            //// Item
            nVar.BottleG = 1;
            nVar.BottleB = 1;
            nVar.ArrowA = 100;

            //// Attribute
            nVar.spAD = 0;
            nVar.spAC = 0;
            nVar.spAF = 0;
            nVar.spAR = 0;

            //// Resource
            nVar.Wood = 250;
            nVar.Wood_Lv = 1;
            nVar.Food = 200;
            nVar.Food_Lv = 1;
            nVar.Ore = 100;
            nVar.Ore_Lv = 1;
            nVar.Gold = 150;
            nVar.Gold_Lv = 1;

            //// Inventory
            nVar.T1 = "S";
            // Slot 1 starts as "S" with a count of 20, and slots 2 to 8 start as "L" with 0.
            // Through Build_BGBar and Build_X below, slot 1 is drawn with a full background and
            // its marker shown, while the others are drawn empty with no marker.
            nVar.T1R = false;
            nVar.T1C = 20;
            nVar.T2 = "L";
            nVar.T2R = false;
            nVar.T2C = 0;
            nVar.T3 = "L";
            nVar.T3R = false;
            nVar.T3C = 0;
            nVar.T4 = "L";
            nVar.T4R = false;
            nVar.T4C = 0;
            nVar.T5 = "L";
            nVar.T5R = false;
            nVar.T5C = 0;
            nVar.T6 = "L";
            nVar.T6R = false;
            nVar.T6C = 0;
            nVar.T7 = "L";
            nVar.T7R = false;
            nVar.T7C = 0;
            nVar.T8 = "L";
            nVar.T8R = false;
            nVar.T8C = 0;
        }

        // These resets run after the if/else, so every start path clears the panel and pause
        // modes, the game-over flag, the enemy status and the resource and slot progress bars.
        // E_HP and E_HP_Max both start at 1, not 0.
        nVar.Panel_Mode = "";
        nVar.Pause_Mode = "";
        nVar.Game_Over = false;
        nVar.DayNight_Circle = 0;
        nVar.E_Status = false;
        nVar.E_Status_Time = 0;
        nVar.E_Name = "";
        nVar.E_HP = 1;
        nVar.E_HP_Max = 1;
        nVar.PAT = "Normal";
        nVar.PA = true;
        nVar.TS = "";
        nVar.Wood_Bar = 0;
        nVar.Food_Bar = 0;
        nVar.Ore_Bar = 0;
        nVar.Gold_Bar = 0;
        nVar.T1_Bar = 0;
        nVar.T2_Bar = 0;
        nVar.T3_Bar = 0;
        nVar.T4_Bar = 0;
        nVar.T5_Bar = 0;
        nVar.T6_Bar = 0;
        nVar.T7_Bar = 0;
        nVar.T8_Bar = 0;
        // Restores the three volume sliders from PlayerPrefs, using the child path
        // Label_Sound/<group>/VolumnSlider_<group>. If a name in that path is missing, Find
        // returns null and the line throws. A volume that was never saved reads as 0. Setting
        // Slider.value also raises the slider's onValueChanged event for any listeners attached to
        // it.
        Panel_Menu.transform.Find("Label_Sound").gameObject.transform.Find("Master").gameObject.transform.Find("VolumnSlider_Master").gameObject.GetComponent<Slider>().value = PlayerPrefs.GetFloat("Volumn_Master");
        Panel_Menu.transform.Find("Label_Sound").gameObject.transform.Find("Music").gameObject.transform.Find("VolumnSlider_Music").gameObject.GetComponent<Slider>().value = PlayerPrefs.GetFloat("Volumn_Music");
        Panel_Menu.transform.Find("Label_Sound").gameObject.transform.Find("Effect").gameObject.transform.Find("VolumnSlider_Effect").gameObject.GetComponent<Slider>().value = PlayerPrefs.GetFloat("Volumn_Effect");

        // StartTip is shown in all three branches. Only the nVar.StartTip value differs: 0 when
        // loading a save and 1 for a new game.
        StartTip.SetActive(true);
        BoxC.SetActive(false);
        // The Buy and Build children of QBox are looked up by name and hidden, together with the
        // BoxC panel and the status, skill, craft and level panels.
        GameObject QBoxBuy = QBox.transform.Find("Buy").gameObject;
        GameObject QBoxBuild = QBox.transform.Find("Build").gameObject;
        QBoxBuy.SetActive(false);
        QBoxBuild.SetActive(false);
        Panel_Status.SetActive(false);
        Panel_Skill.SetActive(false);
        Panel_Craft.SetActive(false);
        Panel_Level.SetActive(false);
        // Resets the win panel's header text and hides its three labels before hiding the panel
        // itself. Whatever shows it later starts from this state.
        Panel_Game_Win.transform.Find("Text_Header").gameObject.GetComponent<Text>().text = "Victory";
        Panel_Game_Win.transform.Find("Label_Win").gameObject.SetActive(false);
        Panel_Game_Win.transform.Find("Label_End").gameObject.SetActive(false);
        Panel_Game_Win.transform.Find("Label_Credit").gameObject.SetActive(false);
        Panel_Game_Win.SetActive(false);

        // SetBar starts only after nVar has been filled and the panels reset, so its first step
        // sees the loaded or default values.
        StartCoroutine(SetBar());

        // Each slot's background bar is reached at BoxC/BG/Center/vT#/BGBar. Renaming any object
        // along this path makes Find return null and breaks the lines that follow.
        Image BG_T1 = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT1").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();
        Image BG_T2 = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT2").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();
        Image BG_T3 = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT3").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();
        Image BG_T4 = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT4").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();
        Image BG_T5 = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT5").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();
        Image BG_T6 = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT6").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();
        Image BG_T7 = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT7").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();
        Image BG_T8 = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("vT8").gameObject.transform.Find("BGBar").gameObject.GetComponent<Image>();

        // The per-slot marker objects live under a different branch, BoxC/BG/Center/T#/T#x, from
        // the bars at vT#.
        GameObject T1x = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T1").gameObject.transform.Find("T1x").gameObject;
        GameObject T2x = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T2").gameObject.transform.Find("T2x").gameObject;
        GameObject T3x = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T3").gameObject.transform.Find("T3x").gameObject;
        GameObject T4x = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T4").gameObject.transform.Find("T4x").gameObject;
        GameObject T5x = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T5").gameObject.transform.Find("T5x").gameObject;
        GameObject T6x = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T6").gameObject.transform.Find("T6x").gameObject;
        GameObject T7x = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T7").gameObject.transform.Find("T7x").gameObject;
        GameObject T8x = BoxC.transform.Find("BG").gameObject.transform.Find("Center").gameObject.transform.Find("T8").gameObject.transform.Find("T8x").gameObject;

        // The slot letter drives both the bar fill and the marker. A slot holding S, F, M or C is
        // drawn full with its marker active. Any other value, including "L" or an empty string
        // from a missing key, is drawn empty with the marker hidden.
        BG_T1.fillAmount = Build_BGBar(nVar.T1);
        BG_T2.fillAmount = Build_BGBar(nVar.T2);
        BG_T3.fillAmount = Build_BGBar(nVar.T3);
        BG_T4.fillAmount = Build_BGBar(nVar.T4);
        BG_T5.fillAmount = Build_BGBar(nVar.T5);
        BG_T6.fillAmount = Build_BGBar(nVar.T6);
        BG_T7.fillAmount = Build_BGBar(nVar.T7);
        BG_T8.fillAmount = Build_BGBar(nVar.T8);
        T1x.SetActive(Build_X(nVar.T1));
        T2x.SetActive(Build_X(nVar.T2));
        T3x.SetActive(Build_X(nVar.T3));
        T4x.SetActive(Build_X(nVar.T4));
        T5x.SetActive(Build_X(nVar.T5));
        T6x.SetActive(Build_X(nVar.T6));
        T7x.SetActive(Build_X(nVar.T7));
        T8x.SetActive(Build_X(nVar.T8));

        // Local function that maps a slot letter to a fill amount. The four letters S, F, M and C
        // give 1, and anything else gives 0. For example, "S" gives 1 and "L" gives 0. A null
        // string also gives 0, because string == comparison does not throw on null.
        float Build_BGBar(string T)
        {
            float Result = 0.00f;
            if (T == "S") /// Forest
            {
                Result = 1;
            }
            else if (T == "F") /// Farm
            {
                Result = 1;
            }
            else if (T == "M") /// Mountain
            {
                Result = 1;
            }
            else if (T == "C") /// Market
            {
                Result = 1;
            }
            else
            {
                Result = 0;
            }
            return Result;
        }
        // Companion to Build_BGBar that accepts the same four letters and returns true for them
        // and false otherwise. A letter added to one of these functions should be added to the
        // other, or a slot could show a full bar with no marker.
        bool Build_X(string T)
        {
            bool Result = false;
            if (T == "S") /// Forest
            {
                Result = true;
            }
            else if (T == "F") /// Farm
            {
                Result = true;
            }
            else if (T == "M") /// Mountain
            {
                Result = true;
            }
            else if (T == "C") /// Market
            {
                Result = true;
            }
            else
            {
                Result = false;
            }
            return Result;
        }

        // SetDayNight is invoked by name after 0.1 s and then every 0.05 s, which is 20 times per
        // second. Renaming that method breaks this call without a compile error. The timing uses
        // scaled time, so on a new game nothing fires while timeScale remains 0.
        InvokeRepeating("SetDayNight", 0.1f, 0.05f);
    }
}
