/*
 * Holds the game's shared state in public static fields that other scripts read and write. Each
 * frame it plays queued sounds and recomputes derived stats. A script requests a sound by setting
 * its Sound_ flag to 1. Update plays the matching AudioSource and clears the flag. Update then
 * refreshes the mouse position and copies a few statics into instance fields. Last, it rebuilds
 * each m-prefixed and derived stat from a base value, the PLV level, the sp-prefixed counts and
 * the PS_ perk flags. Nothing accumulates between frames. Arrow reads the derived mAS from here.
 */
using UnityEngine;
using UnityEngine.UI;

public class nVar : MonoBehaviour
{
    /// <summary>
    /// Mouse position in world space, refreshed every frame from Camera.main.
    /// </summary>
    public static Vector2 MP = new Vector2(0, 0);
    /// <summary>
    /// The Internal_ instance fields mirror statics every frame so their values appear on the
    /// component in the inspector, because Unity does not show static fields there.
    /// </summary>
    public Vector2 Internal_MP;

    /// <summary>
    /// Sum of the mouse x and y, recomputed each frame.
    /// </summary>
    public static float MPS = 0f;
    public float Internal_MPS;

    /// <summary>
    /// Only mirrored into Internal_MAA here and never computed in this class.
    /// </summary>
    public static float MAA = 0f;
    public float Internal_MAA;

    public static float Volumn_Master = 0f;
    public static float Volumn_Effect = 0f;

    public static string Panel_Mode = "";
    public static string Pause_Mode = "";

    public static int Boss = 0;
    public static bool Game_Over = false;
    public static bool Game_Win = false;

    public static bool DayNight = false;
    public static float DayNight_Circle = 0f;

    public static int inPanel = 0;
    public static int StartTip = 1;
    public static int StartTip_ManageResources = 1;
    public static int StartTip_UpgradeSkill = 1;

    //Character
    public static float C_HP = 1100f;
    /// <summary>
    /// Base value for mC_HP_Max. Level, sp count, perk and BaseHP are added on top each frame.
    /// </summary>
    public static float C_HP_Max = 1000f;

    public static bool C_Attack = false;

    public static float C_D = 0.5f;
    /// <summary>
    /// Derived maximum HP, rewritten every frame. Writes to it from elsewhere are replaced.
    /// </summary>
    public static float mC_HP_Max;
    public static int spC_HP_Max;

    public static float C_Heal;
    public static int spC_Heal;

    public static float mC_D;
    public static int spC_D;

    public bool Internal_E_Status;

    //Enemy
    public static bool E_Status = false;
    public int Internal_E_Status_Time;

    public static int E_Status_Time = 0;

    public static string E_Name = "";

    public static int E_HP = 1;
    public static int E_HP_Max = 1;

    //Power
    public static int PS_FastHand = 0, PS_RapidShot = 0, PS_HeadShot = 0, PS_Flame = 0,
    PS_BigIce = 0, PS_Pusher = 0, PS_Impact = 0, PS_Focus = 0,

    PS_TeamWork = 0, PS_Energize = 0, PS_GodBless = 0, PS_MoreStrength = 0,

    PS_Powerful = 0, PS_MiniStun = 0, PS_RollingStun = 0,

    NS_RollingStone = 0, NS_Thunderbolt = 0;

    public static string PeopleAdd = "";
    public static int PeopleAddVar = 0;
    public static int PeopleWood = 0;
    public static int PeopleFood = 0;
    public static int PeopleOre = 0;
    public static int PeopleGold = 0;

    /// <summary>
    /// Flat bonuses added after the perk multipliers, so MoreStrength and HeadShot do not scale
    /// them.
    /// </summary>
    public static int BaseDamage = 0;
    public static int BaseHP = 0;

    //Player
    public static int PLV = 1;
    public static int PLV_Up = 0;
    public static int PLV_Effect = 0;

    public static int GLV = 1;
    public static int GLVR = 1;

    public static int GLVC = 0;
    public static int GLVC_Max = 1;

    public static int PSP = 2;
    /// <summary>
    /// Base value for mPMP_Max.
    /// </summary>
    public static float PMP = 515;
    public static float PMP_Max = 500;
    public static int PXP = 0;
    public static int PXP_Max = 0;

    public static string PAT = "Normal";
    public static bool PA = true;
    /// <summary>
    /// Base value for mPR.
    /// </summary>
    public static float PR = 0.6f;
    /// <summary>
    /// Overwritten every frame from spPC and PS_Focus, so writes to it from elsewhere do not last.
    /// </summary>
    public static int PC = 0;
    public static int UseG = 0, BottleG = 1, BottleB = 1;

    public static int ArrowA = 100;
    /// <summary>
    /// Base value for mAS, the arrow step speed.
    /// </summary>
    public static float AS = 1000;
    public static int AD = 50;
    public static float AC = 1.2f;
    public static float AF = 0.2f;
    public static float AR = 0.3f;

    public static string TS = "";
    public static int Wood = 250, Wood_Lv = 1;
    public static float Wood_Bar = 0;
    public static int Food = 250, Food_Lv = 1;
    public static float Food_Bar = 0;
    public static int Ore = 100, Ore_Lv = 1;
    public static float Ore_Bar = 0;
    public static int Gold = 150, Gold_Lv = 1;
    public static float Gold_Bar = 0;

    public static string T1 = "S";
    public static bool T1R = false;
    public static int T1C = 20;
    public static float T1_Bar = 0;

    public static string T2 = "L";
    public static bool T2R = false;
    public static int T2C = 0;
    public static float T2_Bar = 0;

    public static string T3 = "L";
    public static bool T3R = false;
    public static int T3C = 0;
    public static float T3_Bar = 0;

    public static string T4 = "L";
    public static bool T4R = false;
    public static int T4C = 0;
    public static float T4_Bar = 0;

    public static string T5 = "L";
    public static bool T5R = false;
    public static int T5C = 0;
    public static float T5_Bar = 0;

    public static string T6 = "L";
    public static bool T6R = false;
    public static int T6C = 0;
    public static float T6_Bar = 0;

    public static string T7 = "L";
    public static bool T7R = false;
    public static int T7C = 0;
    public static float T7_Bar = 0;

    public static string T8 = "L";
    public static bool T8R = false;
    public static int T8C = 0;
    public static float T8_Bar = 0;

    //Sound
    public AudioSource Sd_FA1;
    public AudioSource Sd_FA2;
    public AudioSource Sd_FA3;

    public AudioSource Sd_Hit1;
    public AudioSource Sd_Hit2;
    public AudioSource Sd_Hit3;
    public AudioSource Sd_Hit4;

    public AudioSource Sd_EOE1;

    public AudioSource Sd_EG1;
    public AudioSource Sd_EG2;
    public AudioSource Sd_EG3;

    public AudioSource Sd_EPR1;

    public AudioSource Sd_EGR1;

    public AudioSource Sd_ES1;

    public AudioSource Sd_EBE1;

    public AudioSource Sd_ETD1;
    public AudioSource Sd_ETD1BOSS;

    public AudioSource Sd_S1;
    public AudioSource Sd_S2;

    public AudioSource Sd_Panel;
    public AudioSource Sd_Click;
    public AudioSource Sd_Cancel;
    public AudioSource Sd_Coin;

    public AudioSource Sd_BottleG;
    public AudioSource Sd_BottleB;

    public AudioSource Sd_UpSkill;

    public AudioSource Sd_Levelup;
    public AudioSource Sd_LevelupPlayer;

    public AudioSource Sd_Burn;

    public AudioSource Sd_Ice;

    public AudioSource Sd_StoneGo;
    public AudioSource Sd_StoneHit;

    public AudioSource Sd_Slash;

    public AudioSource Sd_Thunder;
    public AudioSource Sd_Bolt;

    public AudioSource Sd_Victory;
    public AudioSource Sd_ThemeDay,Sd_ThemeNight;

    public AudioSource Sd_GameOver;
    public AudioSource Sd_GameWin;

    /// <summary>
    /// Each flag is read only when it equals exactly 1. Several requests in one frame result in a
    /// single Play, and a value such as 2 is ignored.
    /// </summary>
    public static int Sound_FA1 = 0;
    public static int Sound_FA2 = 0;
    public static int Sound_FA3 = 0;

    public static int Sound_Hit1 = 0;
    public static int Sound_Hit2 = 0;
    public static int Sound_Hit3 = 0;
    public static int Sound_Hit4 = 0;

    public static int Sound_EOE1 = 0;

    public static int Sound_EG1 = 0;
    public static int Sound_EG2 = 0;
    public static int Sound_EG3 = 0;

    public static int Sound_EPR1 = 0;

    public static int Sound_EGR1 = 0;

    public static int Sound_ES1 = 0;

    public static int Sound_EBE1 = 0;

    public static int Sound_ETD1 = 0;
    public static int Sound_ETD1BOSS = 0;

    public static int Sound_S1 = 0;
    public static int Sound_S2 = 0;

    public static int Sound_Panel = 0;
    public static int Sound_Click = 0;
    public static int Sound_Cancel = 0;
    public static int Sound_Coin = 0;

    public static int Sound_BottleG = 0;
    public static int Sound_BottleB = 0;

    public static int Sound_UpSkill = 0;

    public static int Sound_Levelup = 0;
    public static int Sound_LevelupPlayer = 0;

    public static int Sound_Burn = 0;

    public static int Sound_Ice = 0;

    public static int Sound_StoneGo = 0;
    public static int Sound_StoneHit = 0;

    public static int Sound_Slash = 0;

    public static int Sound_Thunder = 0;
    public static int Sound_Bolt = 0;

    public static int Sound_Victory = 0;
    public static int Sound_ThemeDay = 0, Sound_ThemeNight = 0;

    public static int Sound_GameOver = 0;
    public static int Sound_GameWin = 0;

    /// <summary>
    /// Order within a frame: queued sounds first, then the mouse and mirrored fields, then every
    /// derived stat from its base values.
    /// </summary>
    void Update()
    {
        //Sound
        if (Sound_FA1 == 1)
        {
            Sd_FA1.Play();
            Sound_FA1 = 0;
        }
        if (Sound_FA2 == 1)
        {
            Sd_FA2.Play();
            Sound_FA2 = 0;
        }
        if (Sound_FA3 == 1)
        {
            Sd_FA3.Play();
            Sound_FA3 = 0;
        }

        if (Sound_Hit1 == 1)
        {
            Sd_Hit1.Play();
            Sound_Hit1 = 0;
        }
        if (Sound_Hit2 == 1)
        {
            Sd_Hit2.Play();
            Sound_Hit2 = 0;
        }
        if (Sound_Hit3 == 1)
        {
            Sd_Hit3.Play();
            Sound_Hit3 = 0;
        }
        if (Sound_Hit4 == 1)
        {
            Sd_Hit4.Play();
            Sound_Hit4 = 0;
        }

        if (Sound_EOE1 == 1)
        {
            Sd_EOE1.Play();
            Sound_EOE1 = 0;
        }

        if (Sound_EG1 == 1)
        {
            Sd_EG1.Play();
            Sound_EG1 = 0;
        }
        if (Sound_EG2 == 1)
        {
            Sd_EG2.Play();
            Sound_EG2 = 0;
        }
        if (Sound_EG3 == 1)
        {
            Sd_EG3.Play();
            Sound_EG3 = 0;
        }

        if (Sound_EPR1 == 1)
        {
            Sd_EPR1.Play();
            Sound_EPR1 = 0;
        }

        if (Sound_EGR1 == 1)
        {
            Sd_EGR1.Play();
            Sound_EGR1 = 0;
        }

        if (Sound_ES1 == 1)
        {
            Sd_ES1.Play();
            Sound_ES1 = 0;
        }

        if (Sound_EBE1 == 1)
        {
            Sd_EBE1.Play();
            Sound_EBE1 = 0;
        }

        if (Sound_ETD1 == 1)
        {
            Sd_ETD1.Play();
            Sound_ETD1 = 0;
        }
        if (Sound_ETD1BOSS == 1)
        {
            Sd_ETD1BOSS.Play();

            Sound_ETD1BOSS = 0;
        }

        if (Sound_S1 == 1)
        {
            Sd_S1.Play();
            Sound_S1 = 0;
        }
        if (Sound_S2 == 1)
        {
            Sd_S2.Play();
            Sound_S2 = 0;
        }

        if (Sound_Panel == 1)
        {
            Sd_Panel.Play();
            Sound_Panel = 0;
        }
        if (Sound_Click == 1)
        {
            Sd_Click.Play();
            Sound_Click = 0;
        }
        if (Sound_Cancel == 1)
        {
            Sd_Cancel.Play();
            Sound_Cancel = 0;
        }
        if (Sound_Coin == 1)
        {
            Sd_Coin.Play();
            Sound_Coin = 0;
        }

        if (Sound_BottleG == 1)
        {
            Sd_BottleG.Play();
            Sound_BottleG = 0;
        }
        if (Sound_BottleB == 1)
        {
            Sd_BottleB.Play();
            Sound_BottleB = 0;
        }

        if (Sound_UpSkill == 1)
        {
            Sd_UpSkill.Play();
            Sound_UpSkill = 0;
        }

        if (Sound_Levelup == 1)
        {
            Sd_Levelup.Play();
            Sound_Levelup = 0;
        }

        if (Sound_LevelupPlayer == 1)
        {
            Sd_LevelupPlayer.Play();
            Sound_LevelupPlayer = 0;
        }

        if (Sound_Burn == 1)
        {
            Sd_Burn.Play();
            Sound_Burn = 0;
        }

        if (Sound_Ice == 1)
        {
            Sd_Ice.Play();
            Sound_Ice = 0;
        }

        if (Sound_StoneGo == 1)
        {
            Sd_StoneGo.Play();
            Sound_StoneGo = 0;
        }
        if (Sound_StoneHit == 1)
        {
            Sd_StoneHit.Play();
            Sound_StoneHit = 0;
        }

        if (Sound_Slash == 1)
        {
            Sd_Slash.Play();
            Sound_Slash = 0;
        }

        if (Sound_Thunder == 1)
        {
            Sd_Thunder.Play();
            Sound_Thunder = 0;
        }
        if (Sound_Bolt == 1)
        {
            Sd_Bolt.Play();
            Sound_Bolt = 0;
        }

        if (Sound_Victory == 1)
        {
            Sd_Victory.Play();
            Sound_Victory = 0;
        }
        // If both theme flags are set in the same frame, the night block runs second, stops the
        // day theme and leaves the night theme playing.
        if (Sound_ThemeDay == 1)
        {
            Sd_ThemeDay.Play();
            Sd_ThemeNight.Stop();
            Sound_ThemeDay = 0;
        }
        if (Sound_ThemeNight == 1)
        {
            Sd_ThemeNight.Play();
            Sd_ThemeDay.Stop();
            Sound_ThemeNight = 0;
        }

        if (Sound_GameOver == 1)
        {
            Sd_GameOver.Play();
            Sound_GameOver = 0;
        }
        if (Sound_GameWin == 1)
        {
            Sd_GameWin.Play();
            Sound_GameWin = 0;
        }


        // Needs a camera tagged MainCamera in the scene.
        MP = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        Internal_MP = MP;

        MPS = MP.x + MP.y;
        Internal_MPS = MPS;

        Internal_MAA = MAA;

        Internal_E_Status = E_Status;
        Internal_E_Status_Time = E_Status_Time;

        Internal_PAT = PAT;
        Internal_PA = PA;

        // Example: base 1000, PLV 1 and spC_HP_Max 2 give 1000 + 100 + 300 = 1400. MoreStrength
        // multiplies that by 1.35 to give 1890. BaseHP is added afterward without scaling.
        mC_HP_Max = C_HP_Max + (PLV * 100) + (spC_HP_Max * 150);

        if (PS_MoreStrength == 1)
        {
            mC_HP_Max += mC_HP_Max * 0.35f;
        }

        mC_HP_Max = mC_HP_Max + BaseHP;

        // Each spC_Heal adds 0.125. GodBless adds 1.75 times the value, a total of 2.75 times, so
        // 2 points give 0.75 and then 2.0625.
        C_Heal = 0.5f + (spC_Heal * 0.125f);
        if (PS_GodBless == 1)
        {
            C_Heal += C_Heal * 1.75f;
        }

        // Each spC_D adds 0.075 to the 0.5 base, and TeamWork multiplies the sum by 1.35.
        mC_D = C_D + (spC_D * 0.075f);
        if (PS_TeamWork == 1)
        {
            mC_D += mC_D * 0.35f;
        }

        // PLV adds 15 per level to the base. P_Mana gains 0.275 for each spP_Mana, and Energize
        // multiplies it by 1.6.
        mPMP_Max = PMP_Max + (PLV * 15);
        P_Mana = 0.5f + (spP_Mana * 0.275f);
        if (PS_Energize == 1)
        {
            P_Mana += P_Mana * 0.6f;
        }

        // Each spPR takes off 0.02, and each of FastHand and RapidShot takes off another 0.05. For
        // example, 0.6 with 5 points gives 0.5, and with both perks 0.4. Nothing here clamps the
        // result.
        mPR = PR - (spPR * 0.02f);
        if (PS_FastHand == 1)
        {
            mPR -= 0.05f;
        }
        if (PS_RapidShot == 1)
        {
            mPR -= 0.05f;
        }

        // Two per spPC, plus 5 with Focus.
        PC = (spPC * 2);
        if(PS_Focus == 1)
        {
            PC += 5;
        }

        // Example: AS 1000 at PLV 1 gives 1008, which Arrow multiplies by deltaTime and its
        // heading for each step.
        mAS = AS + (PLV * 8);

        // Example: 50 + 25 at PLV 1 with no points or BaseDamage gives 75. HeadShot multiplies by
        // 1.5 and rounds up, giving 113.
        mAD = AD + (PLV * 25) + (spAD * 25) + BaseDamage;
        if (PS_HeadShot == 1)
        {
            mAD = Mathf.CeilToInt(mAD * 1.5f);
        }

        // Each spAC adds 0.04, and Impact multiplies the sum by 1.3.
        mAC = AC + (spAC * 0.04f);
        if (PS_Impact == 1)
        {
            mAC += mAC * 0.3f;
        }

        // Each spAF adds 0.025, and Flame adds a flat 0.2 rather than a multiplier.
        mAF = AF + (spAF * 0.025f);
        if (PS_Flame == 1)
        {
            mAF += 0.2f;
        }

        // Each spAR adds 0.015, and no perk changes this stat.
        mAR = AR + (spAR * 0.015f);
    }

    /// <summary>
    /// Mirror PAT and PA each frame for viewing in the inspector.
    /// </summary>
    public string Internal_PAT;
    public bool Internal_PA;
	
    public static Vector2 PP;
    public static float mPMP_Max;
    public static float P_Mana;
    public static int spP_Mana;
    public static float mPR;
    public static int spPR;
    public static int spPC;

    public static float mAS;
    public static int mAD, spAD;
    public static float mAC, mAF, mAR;
    public static int spAC, spAF, spAR;
}
