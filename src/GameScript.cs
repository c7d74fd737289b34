/*
 * Holds, in this part of the partial GameScript class, the scene references the game reads and
 * updates: UI panels, stat and skill texts, resource counters, castle and enemy health boxes,
 * day-night scenery and sound sources. Public fields are serialized by Unity and set in the
 * Inspector, and any left unassigned stay null. Only three fields are private, so they are not
 * serialized and start at their defaults each time the component is created.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public partial class GameScript : MonoBehaviour
{

    public GameObject Canvas;
    public GameObject StartTip;
    public GameObject ArrowToResources;
    public GameObject ArrowToSkill;

    public GameObject Panel_Status;
    public GameObject Panel_Skill;
    public GameObject Panel_Craft;
    public GameObject Panel_Level;
    public GameObject Panel_Menu;
    public GameObject Panel_Game_Over;
    public GameObject Panel_Game_Win;

    public GameObject S_LV;
    public GameObject S_MP;
    /// <summary>
    /// The two bars are typed as Image rather than GameObject, so their Image settings can be
    /// reached without a GetComponent call.
    /// </summary>
    public Image S_MP_Bar;
    public GameObject S_XP;
    public Image S_XP_Bar;

    public GameObject ArrowA;
    public GameObject ArrowF;
    public GameObject ArrowR;

    public GameObject BottleG;
    public GameObject BottleB;

    public GameObject Box_Status;

    public GameObject vAttack;
    public GameObject vAttack_Speed;
    public GameObject vArrow_Speed;
    public GameObject vCritical_Damage;
    public GameObject vCritical_Rate;
    public GameObject vFire_Arrow_Burn_Damage;
    public GameObject vFrost_Arrow_Slow_Enemy;

    public GameObject vMP;
    public GameObject vMP_Regen;
    public GameObject vwAttack;
    public GameObject vwAttack_Speed;
    public GameObject vwHP;
    public GameObject vwHP_Regen;   
    public GameObject vSP;

    /// <summary>
    /// These fields come in b and sp pairs that share a suffix, such as bPR with spPR, so add,
    /// rename or remove both members of a pair together.
    /// </summary>
    public GameObject bPR;
    public GameObject spPR;
    public GameObject bAD;
    public GameObject spAD;
    public GameObject bAF;
    public GameObject spAF;
    public GameObject bAR;
    public GameObject spAR;
    public GameObject bAC;
    public GameObject spAC;
    public GameObject bPC;
    public GameObject spPC;
    public GameObject bC_D;
    public GameObject spC_D;
    public GameObject bP_Mana;
    public GameObject spP_Mana;
    public GameObject bC_Heal;
    public GameObject spC_Heal;
    public GameObject bC_HP_Max;
    public GameObject spC_HP_Max;

    //Fac
    public GameObject Box_FAC;
    public GameObject BoxC;
    public GameObject vWood;
    public GameObject vFood;
    public GameObject vOre;
    public GameObject vGold;
    public GameObject QBox;
    public GameObject vTSawmill;
    public GameObject vTFarmhouse;
    public GameObject vTMine;
    public GameObject vTCastle;
    public GameObject vT1;
    public GameObject vT2;
    public GameObject vT3;
    public GameObject vT4;
    public GameObject vT5;
    public GameObject vT6;
    public GameObject vT7;
    public GameObject vT8;
    public GameObject T1;
    public GameObject T2;
    public GameObject T3;
    public GameObject T4;
    public GameObject T5;
    public GameObject T6;
    public GameObject T7;
    public GameObject T8;
    public GameObject Text_Resource;
    /// <summary>
    /// Not serialized, so BType starts as null, addResource as 0 and Color_Resource_Text as Color's
    /// default (0, 0, 0, 0), which is fully transparent black, until code assigns them.
    /// </summary>
    string BType;
    int addResource;
    Color Color_Resource_Text;

    public GameObject Box_Castle;
    public GameObject C_HP;
    public Image C_HP_Bar;

    public GameObject Box_Enemy;
    public GameObject E_Name;
    public GameObject E_HP;
    public Image E_HP_Bar;

    public GameObject Box_Gate;

    public GameObject Day_Time;
    public GameObject Night_Time;
    public GameObject DayNight;
    public GameObject DarkSkyShadow;
    public GameObject DarkTreeShadow;
    public GameObject TorchFire1;
    public GameObject TorchFire2;
    public GameObject TorchFireLight;

    /// <summary>
    /// Each sound has its own AudioSource, so starting one clip does not cut off a clip already
    /// playing on another source.
    /// </summary>
    public AudioSource Sound_Panel;
    public AudioSource Sound_DayNight;
    public AudioSource Sound_EnemyComing;
    public AudioSource Sound_Click;
    public AudioSource Sound_Coin;
    public AudioSource Sound_UpSkill;
    public AudioSource Sound_Build;
    public AudioSource Sound_Victory;

    /// <summary>
    /// The field has the same name as its type: inside this class, AudioMixer means the field where
    /// a value is expected and the type where a type is expected.
    /// </summary>
    public AudioMixer AudioMixer;


}
