/*
 * Runs the archer's side of a defense game each frame. Keys and the mouse pick an arrow type, fire
 * arrows, use potions and cast the rolling-stone and thunderbolt skills, and the same loop shows
 * helpers by level, regenerates mana and castle HP, and unlocks Steam achievements. Almost all
 * state is shared through static fields of nVar, including one-shot sound requests that are set to
 * 1 here and never cleared here. Timed parts run as coroutines: the shot cooldown, popup hiding,
 * regen and potion ticks, the helpers' speech bubbles, and SetPeople, a self-rescheduling
 * countdown that opens random trade offers in PeopleTip. The public methods are UI event handlers
 * for offers, helper clicks, icon clicks, hover tooltips drawn on the shared PSTip, and purchases
 * of fifteen passive skills, and Start must run first because it lays out the actors, reads
 * achievement states, sets the XP cap and starts the offer countdown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Steamworks;

/// <summary>
/// The public GameObject fields are scene references set in the inspector. The class itself keeps
/// only a few counters and latches; levels, resources, mana, HP, skill ownership and sound requests
/// live in static fields of nVar, which are read and written here every frame.
/// </summary>
public class PlayerScript : MonoBehaviour
{
    /// <summary>
    /// Pivot of the bow arm. Update rotates it toward the mouse, and its position is the origin of
    /// the aim angle, the left edge of the aim region and the anchor for the blue-potion number.
    /// </summary>
    public GameObject Arm;
    /// <summary>
    /// Arm sprite shown while a shot is ready. Its position is the spawn point of each new arrow
    /// and the anchor of the QNoArrows popup, so moving it moves both.
    /// </summary>
    public GameObject ArmFocus;
    /// <summary>
    /// Arm sprite shown only from a shot until SetDelay finishes waiting; it is always toggled
    /// opposite to ArmFocus.
    /// </summary>
    public GameObject ArmShoot;
    /// <summary>
    /// Only its y position is read, as the top edge of the region where the mouse counts as aiming.
    /// </summary>
    public GameObject ArrowA;
    /// <summary>
    /// Arrow prefab. It must have children named Arrow_Normal, Arrow_Fire and Arrow_Frost, because
    /// firing looks them up by name and leaves exactly one active.
    /// </summary>
    public GameObject Arrow;
    /// <summary>
    /// Overlays that show the selected special arrow while a shot is ready. At most one is active
    /// at a time, and both are hidden during the shooting pose until SetArm restores the right one.
    /// </summary>
    public GameObject ArrowHead_Fire;
    public GameObject ArrowHead_Frost;
    public GameObject Fire;
    /// <summary>
    /// Short popup near the arm. Its child "Text" gets the level-up, out-of-arrows or out-of-mana
    /// message, and the No_Arrow latch lets only one message show at a time.
    /// </summary>
    public GameObject QNoArrows;
    /// <summary>
    /// Floating-number prefab. The code expects a child "Text_Red" and a scene object named
    /// "Text_Damage_Store" to parent each copy to.
    /// </summary>
    public GameObject TextDamage;
    /// <summary>
    /// Its x position is the reference for placing the actors in Start and for the left ends of the
    /// trap spawn ranges. It also holds the "ArrowToCraft" hint, which is shown and hidden together
    /// with the out-of-arrows popup.
    /// </summary>
    public GameObject Box_Status;
    /// <summary>
    /// Effect prefab spawned under the object named "Player" for two seconds each time
    /// nVar.PLV_Effect is raised.
    /// </summary>
    public GameObject LevelupEffect;
    public GameObject Player;
    /// <summary>
    /// Start moves these actors to fixed x offsets from Box_Status. Stoneman, Wizards and Ninja are
    /// then shown or hidden each frame according to the player level.
    /// </summary>
    public GameObject Warrior;
    public GameObject Castle;
    public GameObject Enemy;
    public GameObject Stoneman;
    /// <summary>
    /// The rolling stone. It is parked to the right of Box_Gate until the skill is cast, and the
    /// final block of Update then rolls it.
    /// </summary>
    public GameObject Stone;
    /// <summary>
    /// Its x position sets the stone's stop line and the right ends of the trap spawn ranges.
    /// </summary>
    public GameObject Box_Gate;
    public GameObject Wizards;
    public GameObject Ninja;
    /// <summary>
    /// Trap prefabs spawned by People_Accept when a ninja deal is paid. The ninja variant lives
    /// longer and spawns in a narrower band.
    /// </summary>
    public GameObject Trap_Ground;
    public GameObject TrapNinja_Ground;
    public GameObject TorchFire1;
    public GameObject TorchFire2;
    /// <summary>
    /// Container of the helpers' speech bubbles. Its children "Tip_Stoneman", "Tip_Wizard" and
    /// "Tip_Ninja", each with a "Text" child, are shown and hidden by the SetTip coroutines.
    /// </summary>
    public GameObject Quote;
    /// <summary>
    /// Parent of the fifteen passive-skill buttons, which are found by name to lock them. Its y
    /// position is also the bottom edge of the aim region.
    /// </summary>
    public GameObject PS;
    /// <summary>
    /// One shared tooltip reused by every *_Enter handler. Each handler rewrites the head, detail,
    /// remark, size, position and the visibility of the four resource rows, so no handler depends
    /// on what an earlier one left behind.
    /// </summary>
    public GameObject PSTip;
    /// <summary>
    /// Icons of the quick-use bar. The tooltip handlers only read their positions, to place PSTip
    /// to the right of the hovered icon.
    /// </summary>
    public GameObject UseArrow;
    public GameObject UseArrowFire;
    public GameObject UseArrowFrost;
    public GameObject UseBottleG;
    public GameObject UseBottleB;
    public GameObject UseRollingStone;
    /// <summary>
    /// Image whose fillAmount is the rolling-stone cooldown gauge. A cast sets it to 1, Update
    /// drains it, and a new cast is allowed only when it is exactly 0.
    /// </summary>
    public GameObject RollingStone_Load;
    public GameObject UseThunderbolt;
    /// <summary>
    /// Thunderbolt effect prefab. It is spawned at the mouse x under the object named "Enemy" and
    /// destroyed after ten seconds.
    /// </summary>
    public GameObject Thunderbolt;
    /// <summary>
    /// Cooldown gauge for the thunderbolt. It works like RollingStone_Load but drains faster.
    /// </summary>
    public GameObject Thunderbolt_Load;
    /// <summary>
    /// Skill buttons used only as anchors for placing PSTip above them.
    /// </summary>
    public GameObject PS_FastHand;
    public GameObject PS_RapidShot;
    public GameObject PS_HeadShot;
    public GameObject PS_Flame;
    public GameObject PS_BigIce;
    public GameObject PS_Pusher;
    public GameObject PS_Impact;
    public GameObject PS_Focus;
    public GameObject PS_TeamWork;
    public GameObject PS_Energize;
    public GameObject PS_GodBless;
    public GameObject PS_MoreStrength;
    public GameObject PS_Powerful;
    public GameObject PS_MiniStun;
    public GameObject PS_RollingStun;
    /// <summary>
    /// Random pick among three firing sounds, redrawn on every shot.
    /// </summary>
    int rSound;
    /// <summary>
    /// Mouse position relative to the arm pivot, from which the aim angle is computed.
    /// </summary>
    Vector2 Offset;
    /// <summary>
    /// Panels that a left click in the aim region closes, but only when one is open and the pointer
    /// is not over any panel.
    /// </summary>
    public GameObject Panel_Status;
    public GameObject Panel_Skill;
    public GameObject Panel_Craft;
    public GameObject BoxC;
    public GameObject Panel_Level;
    /// <summary>
    /// Latch that allows at most one pending SetMana tick. It is set before the coroutine starts
    /// and cleared when the tick lands.
    /// </summary>
    bool Mana = false;
    /// <summary>
    /// Same latch for the castle-heal tick SetHeal.
    /// </summary>
    bool Heal = false;
    /// <summary>
    /// Latch for the QNoArrows popup. While it is true no new message is shown, and SetNoArrow
    /// clears it after one second.
    /// </summary>
    bool No_Arrow = false;
    public GameObject PeopleTip;
    /// <summary>
    /// Seconds left before SetPeople opens a random offer. A value of 0 halts the countdown, which
    /// is its state while an offer or a helper's deal is on screen.
    /// </summary>
    int PeopleTime;
    /// <summary>
    /// Inclusive bounds of the random wait between offers. Start and every Update rewrite them from
    /// the player level, so the initial values matter only above level 100.
    /// </summary>
    int PeopleTime1 = 60;
    int PeopleTime2 = 120;
    /// <summary>
    /// Latches that stop each helper hint from restarting while its coroutine runs.
    /// Tip_Wizards_Boss_End is never cleared here, so the victory exchange plays only once per
    /// instance.
    /// </summary>
    bool Tip_Stoneman = false;
    bool Tip_Wizards_Boss = false;
    bool Tip_Wizards_Boss_End = false;
    bool Tip_Ninja = false;
    /// <summary>
    /// Persona name from Steam. Start fills it only when SteamManager reports it is initialized;
    /// otherwise it stays empty.
    /// </summary>
    public string Steam_Name = "";
    /// <summary>
    /// Achievement states read from Steam in Start. A true value means the achievement is already
    /// unlocked, so Update skips the matching SetAchievement call.
    /// </summary>
    public bool aLV_10 = false;
    public bool aLV_20 = false;
    public bool aLV_30 = false;
    public bool aLV_40 = false;
    public bool aLV_50 = false;
    public bool aLV_60 = false;
    public bool aLV_70 = false;
    public bool aLV_80 = false;
    public bool aLV_90 = false;
    public bool aLV_100 = false;
    public bool aTHE_DEFENDER = false;
    public bool aGOD_OF_DAMAGE = false;
    /// <summary>
    /// Set to 1 after any SetAchievement call in Update, which then makes Update call StoreStats.
    /// </summary>
    int Update_Achievement = 0;
    // Start is called before the first frame update
    void Start()
    {
        // The name lookup needs the Steam API to be running, so it is fetched and logged only in
        // that case.
        if (SteamManager.Initialized == true)
        {
            Steam_Name = SteamFriends.GetPersonaName();
            Debug.Log("玩家：" + Steam_Name);
        }

        // Each call writes the unlocked state into the out field. Update later compares the player
        // level and other totals against these flags.
        SteamUserStats.GetAchievement("LV_10", out aLV_10);
        SteamUserStats.GetAchievement("LV_20", out aLV_20);
        SteamUserStats.GetAchievement("LV_30", out aLV_30);
        SteamUserStats.GetAchievement("LV_40", out aLV_40);
        SteamUserStats.GetAchievement("LV_50", out aLV_50);
        SteamUserStats.GetAchievement("LV_60", out aLV_60);
        SteamUserStats.GetAchievement("LV_70", out aLV_70);
        SteamUserStats.GetAchievement("LV_80", out aLV_80);
        SteamUserStats.GetAchievement("LV_90", out aLV_90);
        SteamUserStats.GetAchievement("LV_100", out aLV_100);

        SteamUserStats.GetAchievement("THE_DEFENDER", out aTHE_DEFENDER);
        SteamUserStats.GetAchievement("GOD_OF_DAMAGE", out aGOD_OF_DAMAGE);

        // Each actor keeps its own y and gets x = Box_Status.x plus a fixed offset. For example,
        // with Box_Status at x 100 the Player lands at 345, the Castle at 130 and the Wizards at
        // 270.
        Player.transform.position = new Vector2(Box_Status.transform.position.x + 245, Player.transform.position.y);
        Warrior.transform.position = new Vector2(Box_Status.transform.position.x + 350, Warrior.transform.position.y);
        Castle.transform.position = new Vector2(Box_Status.transform.position.x + 30, Castle.transform.position.y);
        Enemy.transform.position = new Vector2(Box_Status.transform.position.x + 350, Enemy.transform.position.y);
        Stoneman.transform.position = new Vector2(Box_Status.transform.position.x + 282, Stoneman.transform.position.y);
        Wizards.transform.position = new Vector2(Box_Status.transform.position.x + 170, Wizards.transform.position.y);
        Ninja.transform.position = new Vector2(Box_Status.transform.position.x + 150, Ninja.transform.position.y);
        TorchFire1.transform.position = new Vector2(Box_Status.transform.position.x + 214, TorchFire1.transform.position.y);
        TorchFire2.transform.position = new Vector2(Box_Status.transform.position.x + 254, TorchFire2.transform.position.y);

        // The skill icons start visible only when the skill is owned. Update repeats this check
        // every frame, so a later purchase makes the icon appear.
        if (nVar.NS_RollingStone == 1)
        {
            UseRollingStone.SetActive(true);
        }
        else
        {
            UseRollingStone.SetActive(false);
        }
        if (nVar.NS_Thunderbolt == 1)
        {
            UseThunderbolt.SetActive(true);
        }
        else
        {
            UseThunderbolt.SetActive(false);
        }
        // The stone is parked exactly at the stop line (gate + 500) of the roll loop in Update, so
        // it stays still until SetRollingStone pulls it back.
        if (nVar.NS_RollingStone == 1)
        {
            Stone.transform.position = new Vector2(Box_Gate.transform.position.x + 500, Stone.transform.position.y);
        }
        // The popup, both arrowheads and the craft hint start hidden; an arrowhead appears only
        // after a special arrow is selected.
        QNoArrows.SetActive(false);
        ArrowHead_Fire.SetActive(false);
        ArrowHead_Frost.SetActive(false);
        Box_Status.transform.Find("ArrowToCraft").gameObject.SetActive(false);
        // Stores the arm's starting position in nVar.PP.
        nVar.PP = Arm.transform.position;
        // The XP needed for the next level grows with the square of the level: level 5 needs 12 *
        // 25 = 300 and level 10 needs 1200.
        nVar.PXP_Max = 12 * nVar.PLV * nVar.PLV;
        // Skills already owned get their buttons locked, the same lock each Buy_*_Click applies on
        // purchase, so an owned skill can't be paid for twice from this scene.
        if (nVar.PS_FastHand == 1) { PS.transform.Find("PSFastHand").gameObject.GetComponent<Button>().interactable = false; }
        if (nVar.PS_RapidShot == 1) { PS.transform.Find("PSRapidShot").gameObject.GetComponent<Button>().interactable = false; }
        if (nVar.PS_HeadShot == 1) { PS.transform.Find("PSHeadShot").gameObject.GetComponent<Button>().interactable = false; }
        if (nVar.PS_Flame == 1) { PS.transform.Find("PSFlame").gameObject.GetComponent<Button>().interactable = false; }
        if (nVar.PS_BigIce == 1) { PS.transform.Find("PSBigIce").gameObject.GetComponent<Button>().interactable = false; }
        if (nVar.PS_Pusher == 1) { PS.transform.Find("PSPusher").gameObject.GetComponent<Button>().interactable = false; }
        if (nVar.PS_Impact == 1) { PS.transform.Find("PSImpact").gameObject.GetComponent<Button>().interactable = false; }
        if (nVar.PS_Focus == 1) { PS.transform.Find("PSFocus").gameObject.GetComponent<Button>().interactable = false; }
        if (nVar.PS_TeamWork == 1) { PS.transform.Find("PSTeamWork").gameObject.GetComponent<Button>().interactable = false; }
        if (nVar.PS_Energize == 1) { PS.transform.Find("PSEnergize").gameObject.GetComponent<Button>().interactable = false; }
        if (nVar.PS_GodBless == 1) { PS.transform.Find("PSGodBless").gameObject.GetComponent<Button>().interactable = false; }
        if (nVar.PS_MoreStrength == 1) { PS.transform.Find("PSMoreStrength").gameObject.GetComponent<Button>().interactable = false; }
        if (nVar.PS_Powerful == 1) { PS.transform.Find("PSPowerful").gameObject.GetComponent<Button>().interactable = false; }
        if (nVar.PS_MiniStun == 1) { PS.transform.Find("PSMiniStun").gameObject.GetComponent<Button>().interactable = false; }
        if (nVar.PS_RollingStun == 1) { PS.transform.Find("PSRollingStun").gameObject.GetComponent<Button>().interactable = false; }

        // Both tooltips start closed. PSTip opens on hover and PeopleTip when an offer arrives.
        PSTip.SetActive(false);
        PeopleTip.SetActive(false);

        // Offer waits by level band: at level 35 the wait is 90 to 210 seconds, at level 70 it is
        // 70 to 150. Above level 100 no branch matches and the current values stay.
        if (nVar.PLV <= 40) { PeopleTime1 = 90; PeopleTime2 = 210; }
        else if (nVar.PLV <= 60) { PeopleTime1 = 80; PeopleTime2 = 180; }
        else if (nVar.PLV <= 80) { PeopleTime1 = 70; PeopleTime2 = 150; }
        else if (nVar.PLV <= 100) { PeopleTime1 = 60; PeopleTime2 = 120; }

        // Random.Range on ints excludes its upper bound, hence the +1 so that PeopleTime2 itself
        // can be drawn.
        PeopleTime = Random.Range(PeopleTime1, PeopleTime2 + 1);

        // SetPeople reschedules itself on every tick, so this single start keeps the offer
        // countdown running for the object's lifetime.
        StartCoroutine(SetPeople());
    }

    // Update is called once per frame
    void Update()
    {
        // Input and most per-frame logic run only while the game is unpaused and neither lost nor
        // won. Only the stone-rolling block at the end of Update runs outside this gate.
        if (Time.timeScale != 0 && nVar.Game_Over == false && nVar.Game_Win == false)
        {
            // Q, W and E only change the selected type. The arrowheads update at once only when a
            // shot is ready; during the cooldown, SetArm applies whatever type is selected when it
            // finishes.
            if (Input.GetKeyDown(KeyCode.Q))
            {
                nVar.PAT = "Normal";
                if (nVar.PA)
                {
                    ArrowHead_Fire.SetActive(false);
                    ArrowHead_Frost.SetActive(false);
                }
            }
            // A special arrow can be selected only with at least one arrow in stock. Mana is not
            // checked here but at the moment of firing.
            if (Input.GetKeyDown(KeyCode.W) && nVar.ArrowA > 0)
            {
                nVar.PAT = "Fire";
                if (nVar.PA)
                {
                    ArrowHead_Fire.SetActive(true);
                    ArrowHead_Frost.SetActive(false);
                }
            }
            if (Input.GetKeyDown(KeyCode.E) && nVar.ArrowA > 0)
            {
                nVar.PAT = "Frost";
                if (nVar.PA)
                {
                    ArrowHead_Fire.SetActive(false);
                    ArrowHead_Frost.SetActive(true);
                }
            }

            // The green bottle does not heal here. Setting UseG to 11 signals the UseG block
            // further down this Update, which turns it into a ten-tick heal.
            if (Input.GetKeyDown(KeyCode.A) && nVar.BottleG > 0)
            {
                nVar.BottleG--;
                nVar.UseG = 11;
            }
            // The blue bottle restores 60% of max mana, rounded up and capped at the max. With
            // mPMP_Max 250 it adds 150, so 180 mana becomes 330 and is clamped to 250; the
            // floating text shows the nominal 150, not the amount actually gained.
            if (Input.GetKeyDown(KeyCode.S) && nVar.BottleB > 0)
            {
                nVar.BottleB--;
                nVar.PMP = nVar.PMP + Mathf.CeilToInt(nVar.mPMP_Max * 0.6f);
                if (nVar.PMP > nVar.mPMP_Max) { nVar.PMP = nVar.mPMP_Max; }

                // The text is created at the origin, parented to "Text_Damage_Store" with
                // worldPositionStays false, moved above and left of the arm, and destroyed after
                // 0.7 seconds.
                GameObject text = Instantiate(TextDamage, new Vector3(0, 0, 0), transform.rotation);
                text.transform.SetParent(GameObject.Find("Text_Damage_Store").transform, false);
                text.transform.position = new Vector2(Arm.transform.position.x - 30, Arm.transform.position.y + 50);
                GameObject G_text = text.transform.Find("Text_Red").gameObject;
                G_text.GetComponent<Text>().text = "+ " + Mathf.CeilToInt(nVar.mPMP_Max * 0.6f);
                G_text.GetComponent<Text>().color = new Color(0.0f, 0.5f, 0.9f, 1.0f);
                Destroy(text, 0.7f);

                nVar.Sound_BottleB = 1;
            }

            // A level-up is announced only when no popup is showing. Otherwise PLV_Up stays 1 and
            // the message appears on a later frame, after SetNoArrow clears the latch.
            if (nVar.PLV_Up == 1 && No_Arrow == false)
            {
                nVar.PLV_Up = 0;
                No_Arrow = true;
                QNoArrows.transform.Find("Text").gameObject.GetComponent<Text>().text = "升级！";
                QNoArrows.SetActive(true);
                StartCoroutine(SetNoArrow());
            }

            // Aiming, firing and both skills are handled only while the mouse is inside this
            // region: more than 80 units right of the arm pivot, at most 30 above ArrowA and at
            // least 50 above the PS bar.
            if (nVar.MP.x > Arm.transform.position.x + 80 && nVar.MP.y <= ArrowA.transform.position.y + 30 && nVar.MP.y >= PS.transform.position.y + 50)
            {
                // The arm follows the mouse only when no panel is open, so a click that closes a
                // panel doesn't also swing the arm.
                if (nVar.Panel_Mode == "")
                {
                    // The angle is atan2 of the offset, in degrees. An offset of (100, 100) gives
                    // 45° and (100, 0) gives 0°; since x is always over 80 here, the angle stays
                    // between -90° and 90°.
                    Offset = new Vector2(nVar.MP.x - Arm.transform.position.x, nVar.MP.y - Arm.transform.position.y);
                    nVar.MAA = Mathf.Atan2(Offset.y, Offset.x) * Mathf.Rad2Deg;
                    Arm.transform.rotation = Quaternion.Euler(0, 0, nVar.MAA);
                    ArrowHead_Fire.transform.rotation = Quaternion.Euler(ArrowHead_Fire.transform.rotation.x, ArrowHead_Fire.transform.rotation.y, 0);
                }

                // GetMouseButton is true on every frame the button is held, so holding it fires
                // again each time the cooldown sets PA back to true.
                if (Input.GetMouseButton(0))
                {
                    // With a panel open and the pointer outside all panels (inPanel 0), the click
                    // only closes every panel and fires nothing.
                    if (nVar.Panel_Mode != "" && nVar.inPanel == 0)
                    {
                        nVar.Panel_Mode = "";
                        Panel_Status.SetActive(false);
                        Panel_Skill.SetActive(false);
                        Panel_Craft.SetActive(false);
                        BoxC.SetActive(false);
                        Panel_Level.SetActive(false);
                    }
                    else if (nVar.Panel_Mode == "" && nVar.inPanel == 0 && nVar.PA)
                    {
                        // With no arrows left, any selection falls back to Normal. The popup and
                        // the "ArrowToCraft" hint appear once and stay until SetNoArrow hides
                        // them.
                        if ((nVar.PAT == "Normal" || nVar.PAT == "Fire" || nVar.PAT == "Frost") && nVar.ArrowA <= 0)
                        {
                            nVar.PAT = "Normal";
                            if (No_Arrow == false)
                            {
                                No_Arrow = true;
                                QNoArrows.transform.Find("Text").gameObject.GetComponent<Text>().text = "箭支耗尽";
                                QNoArrows.SetActive(true);
                                Box_Status.transform.Find("ArrowToCraft").gameObject.SetActive(true);
                                StartCoroutine(SetNoArrow());
                            }
                        }
                        else if ((nVar.PAT == "Fire" && nVar.PMP < 35) || (nVar.PAT == "Frost" && nVar.PMP < 55))
                        {
                            // Reached when Fire is selected with under 35 mana or Frost with under
                            // 55. The selection falls back to Normal, so the next click fires a
                            // plain arrow instead of failing again.
                            nVar.PAT = "Normal";
                            if (No_Arrow == false)
                            {
                                No_Arrow = true;
                                QNoArrows.transform.Find("Text").gameObject.GetComponent<Text>().text = "法力耗尽";
                                QNoArrows.SetActive(true);
                                StartCoroutine(SetNoArrow());
                            }
                        }
                        else
                        {
                            // Clearing PA blocks further shots and stops the Q/W/E handlers from
                            // touching the arrowheads until SetArm sets it again, mPR plus 0.1
                            // seconds later.
                            nVar.PA = false;
                            // The checks above guarantee enough mana, so these subtractions never
                            // take PMP below zero. Fire costs 35 and Frost 55; for example, 60
                            // mana leaves 25 after a fire arrow.
                            if (nVar.PAT == "Fire" && nVar.PMP >= 35) { nVar.PMP = nVar.PMP - 35; }
                            else if (nVar.PAT == "Frost" && nVar.PMP >= 55) { nVar.PMP = nVar.PMP - 55; }
                            ArrowHead_Fire.SetActive(false);
                            ArrowHead_Frost.SetActive(false);
                            ArmFocus.SetActive(false);
                            ArmShoot.SetActive(true);
                            // Every shot spends one arrow whatever its type. The type travels with
                            // the tag and with the one child left active, and each of the three
                            // ifs below sets one of them.
                            GameObject newArrow = Instantiate(Arrow, new Vector3(ArmFocus.transform.position.x, ArmFocus.transform.position.y, 0), transform.rotation);
                            GameObject newArrow_Normal = newArrow.transform.Find("Arrow_Normal").gameObject;
                            GameObject newArrow_Fire = newArrow.transform.Find("Arrow_Fire").gameObject;
                            GameObject newArrow_Frost = newArrow.transform.Find("Arrow_Frost").gameObject;
                            if (nVar.PAT == "Normal")
                            {
                                nVar.ArrowA--;
                                newArrow_Normal.SetActive(true);
                                newArrow.tag = "Arrow_Normal";
                            }
                            else { newArrow_Normal.SetActive(false); }
                            if (nVar.PAT == "Fire")
                            {
                                nVar.ArrowA--;
                                newArrow_Fire.SetActive(true);
                                newArrow.tag = "Arrow_Fire";
                            }
                            else { newArrow_Fire.SetActive(false); }
                            if (nVar.PAT == "Frost")
                            {
                                nVar.ArrowA--;
                                newArrow_Frost.SetActive(true);
                                newArrow.tag = "Arrow_Frost";
                            }
                            else { newArrow_Frost.SetActive(false); }
                            // Random.Range(1, 4) gives 1, 2 or 3, which picks one of three
                            // firing-sound flags.
                            rSound = Random.Range(1, 4);
                            if (rSound == 1) { nVar.Sound_FA1 = 1; }
                            else if (rSound == 2) { nVar.Sound_FA2 = 1; }
                            else if (rSound == 3) { nVar.Sound_FA3 = 1; }
                            // Starts the cooldown chain, SetDelay then SetArm, which restores the
                            // ready pose and PA.
                            StartCoroutine(SetDelay());
                        }
                    }

                }

                // Space with under 100 mana shows the out-of-mana popup even if the skill isn't
                // owned. With enough mana, the cast also needs the skill and an empty gauge;
                // otherwise nothing happens.
                if (Input.GetKeyDown(KeyCode.Space))
                {
                    if (nVar.PMP < 100)
                    {
                        if (No_Arrow == false)
                        {
                            No_Arrow = true;
                            QNoArrows.transform.Find("Text").gameObject.GetComponent<Text>().text = "法力耗尽";
                            QNoArrows.SetActive(true);
                            StartCoroutine(SetNoArrow());
                        }
                    }
                    else if (nVar.NS_RollingStone == 1 && nVar.PMP >= 100 && RollingStone_Load.GetComponent<Image>().fillAmount == 0)
                    {
                        // A cast costs 100 mana and fills the gauge. Draining at 0.075 per second,
                        // it takes about 13.3 seconds before the next cast.
                        nVar.PMP = nVar.PMP - 100;
                        RollingStone_Load.GetComponent<Image>().fillAmount = 1;
                        // SetRollingStone moves the stone behind the warrior; the rolling itself
                        // is done by the block at the end of Update.
                        StartCoroutine(SetRollingStone());
                    }
                }

                // The thunderbolt fires on a held right button. Under 175 mana it shows the popup;
                // otherwise it needs the skill and an empty gauge, so holding the button casts
                // once per cooldown.
                if (Input.GetMouseButton(1))
                {
                    if (nVar.PMP < 175)
                    {
                        if (No_Arrow == false)
                        {
                            No_Arrow = true;
                            QNoArrows.transform.Find("Text").gameObject.GetComponent<Text>().text = "法力耗尽";
                            QNoArrows.SetActive(true);
                            StartCoroutine(SetNoArrow());
                        }
                    }
                    else if (nVar.NS_Thunderbolt == 1 && nVar.PMP >= 175 && Thunderbolt_Load.GetComponent<Image>().fillAmount == 0)
                    {
                        nVar.PMP = nVar.PMP - 175;
                        // The bolt is parented to the object named "Enemy" and drawn at sorting
                        // order 0 with 80% alpha. It is placed at the mouse x and a fixed y of
                        // 117, then removed after 10 seconds.
                        GameObject newThunderbolt = Instantiate(Thunderbolt, new Vector3(0, 0, 0), transform.rotation);
                        newThunderbolt.transform.SetParent(GameObject.Find("Enemy").transform, false);
                        newThunderbolt.GetComponent<SpriteRenderer>().sortingOrder = 0;
                        newThunderbolt.transform.localScale = new Vector3(1, 1, 1);
                        newThunderbolt.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.8f);
                        newThunderbolt.transform.position = new Vector2(nVar.MP.x, 117);
                        Destroy(newThunderbolt, 10);
                        // Refills the gauge. Draining at 0.2 per second, this gives a five-second
                        // cooldown.
                        Thunderbolt_Load.GetComponent<Image>().fillAmount = 1;
                        nVar.Sound_Thunder = 1;
                    }
                }
            }

            // One-shot request: the flag is cleared before spawning, so each raise yields a single
            // two-second effect just below and left of the Player.
            if (nVar.PLV_Effect == 1)
            {
                nVar.PLV_Effect = 0;
                GameObject newLevelupEffect = Instantiate(LevelupEffect, new Vector3(0, 0, 0), transform.rotation);
                newLevelupEffect.transform.SetParent(GameObject.Find("Player").transform, false);
                newLevelupEffect.GetComponent<SpriteRenderer>().sortingOrder = 1;
                newLevelupEffect.transform.position = new Vector2(Player.transform.position.x - 10, Player.transform.position.y - 15);
                Destroy(newLevelupEffect, 2);
            }

            // Mana regenerates in ticks of P_Mana every 0.1 seconds, so P_Mana 3 gives about 30
            // mana per second. The Mana latch prevents a second pending tick.
            if (nVar.PMP < nVar.mPMP_Max && nVar.P_Mana > 0 && nVar.Game_Over == false)
            {
                if (Mana == false)
                {
                    Mana = true;
                    StartCoroutine(SetMana());
                }
            }
            // The castle heals the same way, C_Heal per 0.1-second tick whenever it is below max,
            // guarded by the Heal latch.
            if (nVar.C_HP < nVar.mC_HP_Max && nVar.C_Heal > 0 && nVar.Game_Over == false)
            {
                if (Heal == false)
                {
                    Heal = true;
                    StartCoroutine(SetHeal());
                }
            }

            // 11 marks a fresh bottle. Lowering it to 10 before starting SetUseG makes this block
            // start the chain only once, and SetUseG then counts 10 down to 0 with one heal per
            // step.
            if (nVar.UseG == 11)
            {
                nVar.UseG = 10;

                nVar.Sound_BottleG = 1;

                StartCoroutine(SetUseG());
            }

            // The stone helper appears from level 30; the stone itself only when the rolling-stone
            // skill is owned.
            if (nVar.PLV >= 30)
            {
                Stoneman.SetActive(true);
                if (nVar.NS_RollingStone == 1)
                {
                    Stone.SetActive(true);
                    // The stone hint fires when castle HP is at most ceil(max/20)*12, which is 600
                    // for a max of 1000, the gauge is empty, DayNight is true and Boss is not 2.
                    if (nVar.C_HP <= Mathf.CeilToInt(nVar.mC_HP_Max / 20.0f) * 12 && RollingStone_Load.GetComponent<Image>().fillAmount <= 0 && nVar.DayNight == true && nVar.Boss != 2) {
                        if (Tip_Stoneman == false) { 
                            Tip_Stoneman = true;
                            StartCoroutine(SetTip_Stoneman(1));
                        }
                    }
                }
                else { Stone.SetActive(false); }
            }
            else
            {
                Stoneman.SetActive(false);
                Stone.SetActive(false);
            }
            // Checked every frame so that ownership granted by People_Accept shows the icon
            // without reloading the scene.
            if (nVar.NS_RollingStone == 1)
            {
                UseRollingStone.SetActive(true);
            }
            else
            {
                UseRollingStone.SetActive(false);
            }
            // Drains the gauge at 0.075 per second and clamps it at 0, so the Space handler's
            // exact-zero test can pass.
            if (RollingStone_Load.GetComponent<Image>().fillAmount > 0)
            {
                RollingStone_Load.GetComponent<Image>().fillAmount = RollingStone_Load.GetComponent<Image>().fillAmount - 0.075f * Time.deltaTime;
                if (RollingStone_Load.GetComponent<Image>().fillAmount < 0) { RollingStone_Load.GetComponent<Image>().fillAmount = 0; }
            }

            // The wizards appear from level 50. With GLVR 100, GLVC 3, Boss 1 and DayNight_Circle
            // of 0.95 or more, the boss hint plays; with GLVR 100 and Boss 2, the victory exchange
            // plays once, guarded by the End latch.
            if (nVar.PLV >= 50)
            {
                Wizards.SetActive(true);
                if (nVar.GLVR == 100 && nVar.GLVC == 3 && nVar.Boss == 1 && nVar.DayNight_Circle >= 0.95)
                {
                    if (Tip_Wizards_Boss == false)
                    {
                        Tip_Wizards_Boss = true;
                        StartCoroutine(SetTip_Wizards_Boss(1));
                    }
                }
                else if (nVar.GLVR == 100 && nVar.Boss == 2)
                {
                    if (Tip_Wizards_Boss == false && Tip_Wizards_Boss_End == false)
                    {
                        Tip_Wizards_Boss = true;
                        Tip_Wizards_Boss_End = true;
                        StartCoroutine(SetTip_Wizards_Boss(3));
                    }
                }
            }
            else
            {
                Wizards.SetActive(false);
            }
            if (nVar.NS_Thunderbolt == 1)
            {
                UseThunderbolt.SetActive(true);
            }
            else
            {
                UseThunderbolt.SetActive(false);
            }
            // Drains the thunderbolt gauge at 0.2 per second.
            if (Thunderbolt_Load.GetComponent<Image>().fillAmount > 0) { Thunderbolt_Load.GetComponent<Image>().fillAmount = Thunderbolt_Load.GetComponent<Image>().fillAmount - 0.2f * Time.deltaTime; }

            // The ninja appears from level 60 and gives its hint while DayNight_Circle is between
            // 0.5 and 0.53 and Boss is not 2.
            if (nVar.PLV >= 60)
            {
                Ninja.SetActive(true);
                if (nVar.DayNight_Circle >= 0.5f && nVar.DayNight_Circle <= 0.53f && nVar.Boss != 2)
                {
                    if (Tip_Ninja == false)
                    {
                        Tip_Ninja = true;
                        StartCoroutine(SetTip_Ninja(1));
                    }
                }
            }
            else
            {
                Ninja.SetActive(false);
            }

            // Kept current every frame so that the rerolls in People_Decline and People_Accept use
            // the range for the present level.
            if (nVar.PLV <= 40) { PeopleTime1 = 90; PeopleTime2 = 210; }
            else if (nVar.PLV <= 60) { PeopleTime1 = 80; PeopleTime2 = 180; }
            else if (nVar.PLV <= 80) { PeopleTime1 = 70; PeopleTime2 = 150; }
            else if (nVar.PLV <= 100) { PeopleTime1 = 60; PeopleTime2 = 120; }

            // The popup follows ArmFocus, 40 right and 50 up, with its rotation reset so it stays
            // level.
            QNoArrows.transform.position = new Vector2(ArmFocus.transform.position.x + 40, ArmFocus.transform.position.y + 50);
            QNoArrows.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));

            // Each level achievement is set once the player level reaches its threshold, unless
            // Start found it already unlocked. Any call raises Update_Achievement.
            if (nVar.PLV >= 10 && aLV_10 == false)
            {
                SteamUserStats.SetAchievement("LV_10");
                Update_Achievement = 1;
            }
            if (nVar.PLV >= 20 && aLV_20 == false)
            {
                SteamUserStats.SetAchievement("LV_20");
                Update_Achievement = 1;
            }
            if (nVar.PLV >= 30 && aLV_30 == false)
            {
                SteamUserStats.SetAchievement("LV_30");
                Update_Achievement = 1;
            }
            if (nVar.PLV >= 40 && aLV_40 == false)
            {
                SteamUserStats.SetAchievement("LV_40");
                Update_Achievement = 1;
            }
            if (nVar.PLV >= 50 && aLV_50 == false)
            {
                SteamUserStats.SetAchievement("LV_50");
                Update_Achievement = 1;
            }
            if (nVar.PLV >= 60 && aLV_60 == false)
            {
                SteamUserStats.SetAchievement("LV_60");
                Update_Achievement = 1;
            }
            if (nVar.PLV >= 70 && aLV_70 == false)
            {
                SteamUserStats.SetAchievement("LV_70");
                Update_Achievement = 1;
            }
            if (nVar.PLV >= 80 && aLV_80 == false)
            {
                SteamUserStats.SetAchievement("LV_80");
                Update_Achievement = 1;
            }
            if (nVar.PLV >= 90 && aLV_90 == false)
            {
                SteamUserStats.SetAchievement("LV_90");
                Update_Achievement = 1;
            }
            if (nVar.PLV >= 100 && aLV_100 == false)
            {
                SteamUserStats.SetAchievement("LV_100");
                Update_Achievement = 1;
            }

            // Boss 2 unlocks THE_DEFENDER, and an mAD of 7000 or more unlocks GOD_OF_DAMAGE.
            if (nVar.Boss == 2 && aTHE_DEFENDER == false)
            {
                SteamUserStats.SetAchievement("THE_DEFENDER");
                Update_Achievement = 1;
            }
            if (nVar.mAD >= 7000 && aGOD_OF_DAMAGE == false)
            {
                SteamUserStats.SetAchievement("GOD_OF_DAMAGE");
                Update_Achievement = 1;
            }

            // StoreStats uploads the achievement changes to Steam; SetAchievement only changes the
            // local state.
            if (Update_Achievement == 1)
            {
                SteamUserStats.StoreStats();
            }

        }
        // The roll runs outside the pause and game-over gate. While the stone is left of
        // Box_Gate.x + 500, it moves right at 450 units per second and fades in at 1.5 alpha per
        // second, fully opaque after about 0.67 seconds; it stops once it passes that line.
        if (nVar.NS_RollingStone == 1 && Stone.transform.position.x < Box_Gate.transform.position.x + 500)
        {
            if (Stone.GetComponent<SpriteRenderer>().color.a < 1) { Stone.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, Stone.GetComponent<SpriteRenderer>().color.a + 1.5f * Time.deltaTime); }
            Stone.transform.position = new Vector2(Stone.transform.position.x + 450 * Time.deltaTime, Stone.transform.position.y);
        }
    }

    /// <summary>
    /// Waits the shot interval nVar.mPR, returns the arm to its ready pose and hands over to
    /// SetArm. With mPR 0.5, the next shot is possible about 0.6 seconds after the last one.
    /// </summary>
    IEnumerator SetDelay()
    {
        yield return new WaitForSeconds(nVar.mPR);
        ArmFocus.SetActive(true);
        ArmShoot.SetActive(false);
        StartCoroutine(SetArm());
    }
    /// <summary>
    /// After another 0.1 seconds, shows the arrowhead for the type selected now, which may differ
    /// from the one just fired, then sets PA so Update can fire again.
    /// </summary>
    IEnumerator SetArm()
    {
        yield return new WaitForSeconds(0.1f);
        if (nVar.PAT == "Normal")
        {
            ArrowHead_Fire.SetActive(false);
            ArrowHead_Frost.SetActive(false);
        }
        else if (nVar.PAT == "Fire")
        {
            ArrowHead_Fire.SetActive(true);
            ArrowHead_Frost.SetActive(false);
        }
        else if (nVar.PAT == "Frost")
        {
            ArrowHead_Fire.SetActive(false);
            ArrowHead_Frost.SetActive(true);
        }
        nVar.PA = true;
    }

    /// <summary>
    /// One regen tick: adds P_Mana without going over the max, so 245 + 8 with a max of 250 gives
    /// 250. Clearing Mana lets Update schedule the next tick.
    /// </summary>
    IEnumerator SetMana()
    {
        yield return new WaitForSeconds(0.1f);
        if (nVar.PMP + nVar.P_Mana >= nVar.mPMP_Max) { nVar.PMP = nVar.mPMP_Max; }
        else { nVar.PMP = nVar.PMP + nVar.P_Mana; }
        Mana = false;
    }

    /// <summary>
    /// One castle heal tick, capped the same way: C_HP 990 plus C_Heal 15 with a max of 1000 gives
    /// 1000. Clearing Heal lets Update schedule the next tick.
    /// </summary>
    IEnumerator SetHeal()
    {
        yield return new WaitForSeconds(0.1f);
        if (nVar.C_HP + nVar.C_Heal >= nVar.mC_HP_Max) { nVar.C_HP = nVar.mC_HP_Max; }
        else { nVar.C_HP = nVar.C_HP + nVar.C_Heal; }
        if (nVar.C_HP > nVar.mC_HP_Max) { nVar.C_HP = nVar.mC_HP_Max; }
        Heal = false;
    }

    /// <summary>
    /// Heals the castle every 0.5 seconds while UseG is at least 1, lowering UseG and rescheduling
    /// itself each tick. Starting from 10, that is ten ticks over five seconds.
    /// </summary>
    IEnumerator SetUseG()
    {
        yield return new WaitForSeconds(0.5f);
        // If UseG has been lowered to 0 in the meantime, the chain ends here without healing.
        if (nVar.UseG >= 1)
        {
            nVar.UseG--;

            // Each tick heals 5% of max castle HP, rounded up: a max of 1000 gives 50 per tick and
            // 500 over ten ticks. The number floats in green above and left of the Warrior.
            int HealAmount = Mathf.CeilToInt(nVar.mC_HP_Max / 20.0f);
            nVar.C_HP = nVar.C_HP + HealAmount;
            if (nVar.C_HP > nVar.mC_HP_Max) { nVar.C_HP = nVar.mC_HP_Max; }
            GameObject text = Instantiate(TextDamage, new Vector3(0, 0, 0), transform.rotation);
            text.transform.SetParent(GameObject.Find("Text_Damage_Store").transform, false);
            text.transform.position = new Vector2(Warrior.transform.position.x - 60, Warrior.transform.position.y + 50);
            GameObject G_text = text.transform.Find("Text_Red").gameObject;
            G_text.GetComponent<Text>().text = "+ " + HealAmount;
            G_text.GetComponent<Text>().color = new Color(0.3f, 0.8f, 0.0f, 1.0f);
            Destroy(text, 0.7f);

            // The next tick is scheduled only after a successful heal, so the chain ends on the
            // first check that finds UseG at 0.
            StartCoroutine(SetUseG());
        }
    }

    /// <summary>
    /// After one second, hides the popup and the craft hint and frees the latch for the next
    /// message.
    /// </summary>
    IEnumerator SetNoArrow()
    {
        yield return new WaitForSeconds(1.0f);
        QNoArrows.SetActive(false);
        Box_Status.transform.Find("ArrowToCraft").gameObject.SetActive(false);
        No_Arrow = false;
    }

    /// <summary>
    /// Step 1 shows the stone helper's bubble at width 150 for 3.5 seconds, then starts step 2.
    /// Step 2 hides it but keeps the latch for 5 more seconds, so while the condition holds the
    /// hint repeats at most every 8.5 seconds.
    /// </summary>
    IEnumerator SetTip_Stoneman(int xValue)
    {
        if (xValue == 1)
        {
            Quote.transform.Find("Tip_Stoneman").gameObject.SetActive(true);
            Quote.transform.Find("Tip_Stoneman").gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(150,Quote.transform.Find("Tip_Stoneman").gameObject.GetComponent<RectTransform>().sizeDelta.y);
            Quote.transform.Find("Tip_Stoneman").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "推进，然后治疗";
            yield return new WaitForSeconds(3.5f);
            StartCoroutine(SetTip_Stoneman(2));
        }
        else if (xValue == 2)
        {
            Quote.transform.Find("Tip_Stoneman").gameObject.SetActive(false);
            yield return new WaitForSeconds(5.0f);
            Tip_Stoneman = false;
        }
    }

    /// <summary>
    /// Steps 1 and 2 are the boss hint, timed like the stone hint. Steps 3 to 5 chain a
    /// three-bubble exchange, three seconds each: the ninja's bubble, then the stone helper's at
    /// width 130, then the wizard's. Step 5 clears Tip_Wizards_Boss, but Tip_Wizards_Boss_End stays
    /// true, so Update never starts the exchange again.
    /// </summary>
    IEnumerator SetTip_Wizards_Boss(int xValue)
    {
        if (xValue == 1)
        {
            Quote.transform.Find("Tip_Wizard").gameObject.SetActive(true);
            Quote.transform.Find("Tip_Wizard").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "全力攻击BOSS！";
            yield return new WaitForSeconds(3.5f);
            StartCoroutine(SetTip_Wizards_Boss(2));
        }
        else if (xValue == 2)
        {
            Quote.transform.Find("Tip_Wizard").gameObject.SetActive(false);
            yield return new WaitForSeconds(5.0f);
            Tip_Wizards_Boss = false;
        }
        else if (xValue == 3)
        {
            Quote.transform.Find("Tip_Ninja").gameObject.SetActive(true);
            Quote.transform.Find("Tip_Ninja").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "Yeah!";
            yield return new WaitForSeconds(3.0f);
            StartCoroutine(SetTip_Wizards_Boss(4));
        }
        else if (xValue == 4)
        {
            Quote.transform.Find("Tip_Ninja").gameObject.SetActive(false);
            Quote.transform.Find("Tip_Stoneman").gameObject.SetActive(true);
            Quote.transform.Find("Tip_Stoneman").gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(130, Quote.transform.Find("Tip_Stoneman").gameObject.GetComponent<RectTransform>().sizeDelta.y);
            Quote.transform.Find("Tip_Stoneman").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "我们胜利了";
            yield return new WaitForSeconds(3.0f);
            StartCoroutine(SetTip_Wizards_Boss(5));
        }
        else if (xValue == 5)
        {
            Quote.transform.Find("Tip_Stoneman").gameObject.SetActive(false);
            Quote.transform.Find("Tip_Wizard").gameObject.SetActive(true);
            Quote.transform.Find("Tip_Wizard").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "干得漂亮";
            yield return new WaitForSeconds(3.0f);
            Quote.transform.Find("Tip_Wizard").gameObject.SetActive(false);
            Tip_Wizards_Boss = false;
        }
    }

    /// <summary>
    /// Same two-step timing as the stone hint: the bubble shows for 3.5 seconds, then the hint
    /// waits five more seconds before it can show again.
    /// </summary>
    IEnumerator SetTip_Ninja(int xValue)
    {
        if (xValue == 1)
        {
            Quote.transform.Find("Tip_Ninja").gameObject.SetActive(true);
            Quote.transform.Find("Tip_Ninja").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "制造更多陷阱";
            yield return new WaitForSeconds(3.5f);
            StartCoroutine(SetTip_Ninja(2));
        }
        else if (xValue == 2)
        {
            Quote.transform.Find("Tip_Ninja").gameObject.SetActive(false);
            yield return new WaitForSeconds(5.0f);
            Tip_Ninja = false;
        }
    }

    /// <summary>
    /// After a brief wait, makes the stone fully transparent and moves it 60 left of the Warrior.
    /// The roll block in Update then fades it in and moves it right to its stop line.
    /// </summary>
    IEnumerator SetRollingStone()
    {
        yield return new WaitForSeconds(0.01f);
        nVar.Sound_StoneGo = 1;
        Stone.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        Stone.transform.position = new Vector2(Warrior.transform.position.x - 60, Stone.transform.position.y);
    }

    /// <summary>
    /// Lowers PeopleTime once per tick; the wait is 0.98 seconds plus the frame on which it
    /// resumes. When the count reaches 1, it becomes 0 and a random offer opens. At 0 nothing
    /// happens, so the countdown stays halted until Decline or Accept draws a new wait.
    /// </summary>
    IEnumerator SetPeople()
    {
        yield return new WaitForSeconds(0.98f);
        if (PeopleTime > 1)
        {
            PeopleTime--;
        }
        else if (PeopleTime == 1)
        {
            PeopleTime = 0;
            // Random.Range(1, 3) yields 1 or 2: a damage offer or an HP offer, with equal odds.
            int rPeople = Random.Range(1, 3);
            if (rPeople == 1)
            {
                // The damage bonus is drawn from 5 to 10 + PLV/3 inclusive, plus 6 at levels 95 to
                // 99 and 15 at level 100. At level 30, for example, the range is 5 to 20.
                rPeople = Random.Range(5, 10 + Mathf.CeilToInt(nVar.PLV / 3) + 1);
                if (nVar.PLV >= 95 && nVar.PLV < 100) { rPeople = rPeople + 6; }
                else if (nVar.PLV == 100) { rPeople = rPeople + 15; }
                // The offer is stored in nVar so People_Accept can apply it later. Each bonus
                // point costs 66 wood, 28 food, 17 ore and 35 gold, so a bonus of 12 costs 792,
                // 336, 204 and 420.
                nVar.PeopleAdd = "Damage";
                nVar.PeopleAddVar = rPeople;
                nVar.PeopleWood = rPeople * 66;
                nVar.PeopleFood = rPeople * 28;
                nVar.PeopleOre = rPeople * 17;
                nVar.PeopleGold = rPeople * 35;
                PeopleTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "锻造\0\0\0\0\0\0\0\0";
                PeopleTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "可以升级成更好的武器";
                PeopleTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "基础伤害+" + rPeople;
            }
            else if (rPeople == 2)
            {
                // The HP bonus is drawn from 25 to 50 + 4*PLV inclusive, plus 60 at levels 95 to
                // 99 and 150 at level 100. At level 20 that is 25 to 130. Each point costs 7 wood,
                // 5 food, 3 ore and 4 gold, so 100 HP costs 700, 500, 300 and 400.
                rPeople = Random.Range(25, 50 + Mathf.CeilToInt(nVar.PLV * 4) + 1);
                if (nVar.PLV >= 95 && nVar.PLV < 100) { rPeople = rPeople + 60; }
                else if (nVar.PLV == 100) { rPeople = rPeople + 150; }
                nVar.PeopleAdd = "HP";
                nVar.PeopleAddVar = rPeople;
                nVar.PeopleWood = rPeople * 7;
                nVar.PeopleFood = rPeople * 5;
                nVar.PeopleOre = rPeople * 3;
                nVar.PeopleGold = rPeople * 4;
                PeopleTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "People";
                PeopleTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "可以升级战士的装束";
                PeopleTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "战士最大生命值+" + rPeople;
            }
            // Both offer kinds fill and show the cost labels and resource rows the same way before
            // PeopleTip opens.
            PeopleTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleWood;
            PeopleTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleFood;
            PeopleTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleOre;
            PeopleTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleGold;
            PeopleTip.transform.Find("Remark").gameObject.SetActive(true);
            PeopleTip.transform.Find("Wood").gameObject.SetActive(true);
            PeopleTip.transform.Find("Food").gameObject.SetActive(true);
            PeopleTip.transform.Find("Ore").gameObject.SetActive(true);
            PeopleTip.transform.Find("Gold").gameObject.SetActive(true);
            PeopleTip.SetActive(true);
        }
        // Rescheduled unconditionally, so the coroutine keeps ticking whether or not an offer
        // opened this time.
        StartCoroutine(SetPeople());
    }

    /// <summary>
    /// Closing an offer without paying draws a fresh wait from the current range, which restarts
    /// the countdown SetPeople halted at 0.
    /// </summary>
    public void People_Decline()
    {
        PeopleTip.SetActive(false);
        PeopleTime = Random.Range(PeopleTime1, PeopleTime2 + 1);
        nVar.Sound_Click = 1;
    }
    /// <summary>
    /// Applies whatever offer is stored in nVar. All four resources must cover the cost; otherwise
    /// only the cancel sound plays and the tip stays open for another try.
    /// </summary>
    public void People_Accept()
    {
        if (nVar.Wood >= nVar.PeopleWood && nVar.Food >= nVar.PeopleFood && nVar.Ore >= nVar.PeopleOre && nVar.Gold >= nVar.PeopleGold)
        {
            nVar.Wood = nVar.Wood - nVar.PeopleWood;
            nVar.Food = nVar.Food - nVar.PeopleFood;
            nVar.Ore = nVar.Ore - nVar.PeopleOre;
            nVar.Gold = nVar.Gold - nVar.PeopleGold;
            // PeopleAdd selects the effect. PeopleAddVar matters only for Damage and HP; the two
            // skills just set their ownership flags, which Update then turns into visible icons.
            if (nVar.PeopleAdd == "Damage") { nVar.BaseDamage = nVar.BaseDamage + nVar.PeopleAddVar; }
            else if (nVar.PeopleAdd == "HP") { nVar.BaseHP = nVar.BaseHP + nVar.PeopleAddVar; }
            else if (nVar.PeopleAdd == "RollingStone") { nVar.NS_RollingStone = 1; }
            else if (nVar.PeopleAdd == "Thunderbolt") { nVar.NS_Thunderbolt = 1; }
            else if (nVar.PeopleAdd == "Trap")
            {
                // An accepted trap is a ninja trap with chance 1 in 3, since Range(1, 4) gives 1
                // to 3. It is placed between Box_Status.x + 500 and Box_Gate.x - 550 and lasts 400
                // seconds; otherwise a ground trap goes between Box_Status.x + 450 and Box_Gate.x
                // - 100 and lasts 320 seconds. Float Random.Range includes both ends.
                if (Random.Range(1, 4) == 3)
                {
                    GameObject newTrap = Instantiate(TrapNinja_Ground, new Vector3(0, 0, 0), transform.rotation);
                    newTrap.transform.SetParent(GameObject.Find("Enemy").transform, false);
                    newTrap.transform.position = new Vector2(Random.Range(Box_Status.transform.position.x + 500, Box_Gate.transform.position.x - 550), Warrior.transform.position.y);
                    Destroy(newTrap, 400.0f);
                }
                else
                {
                    GameObject newTrap = Instantiate(Trap_Ground, new Vector3(0, 0, 0), transform.rotation);
                    newTrap.transform.SetParent(GameObject.Find("Enemy").transform, false);
                    newTrap.transform.position = new Vector2(Random.Range(Box_Status.transform.position.x + 450, Box_Gate.transform.position.x - 100), Warrior.transform.position.y);
                    Destroy(newTrap, 320.0f);
                }
            }
            // Once paid, the tip closes and a new wait is drawn, restarting the offer countdown.
            PeopleTip.SetActive(false);
            PeopleTime = Random.Range(PeopleTime1, PeopleTime2 + 1);
            nVar.Sound_Levelup = 1;
        }
        else
        {
            nVar.Sound_Cancel = 1;
        }
    }
    /// <summary>
    /// Offers the rolling-stone skill only while it isn't owned. Its fixed price overwrites any
    /// random offer on screen, and setting PeopleTime to 0 halts the countdown until the player
    /// accepts or declines.
    /// </summary>
    public void Stoneman_Click()
    {
        if (nVar.NS_RollingStone == 0)
        {
            nVar.PeopleAdd = "RollingStone";
            nVar.PeopleAddVar = 0;
            nVar.PeopleWood = 750;
            nVar.PeopleFood = 600;
            nVar.PeopleOre = 350;
            nVar.PeopleGold = 500;
            PeopleTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "石头人";
            PeopleTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "你将获得一项特殊技能";
            PeopleTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "特殊技能：滚石冲击";
            PeopleTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleWood;
            PeopleTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleFood;
            PeopleTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleOre;
            PeopleTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleGold;
            PeopleTip.transform.Find("Remark").gameObject.SetActive(true);
            PeopleTip.transform.Find("Wood").gameObject.SetActive(true);
            PeopleTip.transform.Find("Food").gameObject.SetActive(true);
            PeopleTip.transform.Find("Ore").gameObject.SetActive(true);
            PeopleTip.transform.Find("Gold").gameObject.SetActive(true);
            PeopleTip.SetActive(true);
            nVar.Sound_Click = 1;
            PeopleTime = 0;
        }
    }
    /// <summary>
    /// The thunderbolt deal follows the same pattern as Stoneman_Click, at 1450 wood, 1750 food,
    /// 1950 ore and 1500 gold, and is offered only while that skill isn't owned.
    /// </summary>
    public void Wizards_Click()
    {
        if (nVar.NS_Thunderbolt == 0)
        {
            nVar.PeopleAdd = "Thunderbolt";
            nVar.PeopleAddVar = 0;
            nVar.PeopleWood = 1450;
            nVar.PeopleFood = 1750;
            nVar.PeopleOre = 1950;
            nVar.PeopleGold = 1500;
            PeopleTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Wizards";
            PeopleTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "你将获得一项特殊技能";
            PeopleTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "特殊技能：闪电霹雳";
            PeopleTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleWood;
            PeopleTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleFood;
            PeopleTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleOre;
            PeopleTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleGold;
            PeopleTip.transform.Find("Remark").gameObject.SetActive(true);
            PeopleTip.transform.Find("Wood").gameObject.SetActive(true);
            PeopleTip.transform.Find("Food").gameObject.SetActive(true);
            PeopleTip.transform.Find("Ore").gameObject.SetActive(true);
            PeopleTip.transform.Find("Gold").gameObject.SetActive(true);
            PeopleTip.SetActive(true);
            nVar.Sound_Click = 1;
            PeopleTime = 0;
        }
    }
    /// <summary>
    /// Unlike the two skill deals, the trap deal has no ownership check and can be bought again
    /// each time. It costs 250 wood and 200 gold, and the zero food and ore costs always pass the
    /// check in People_Accept.
    /// </summary>
    public void Ninja_Click()
    {
        nVar.PeopleAdd = "Trap";
        nVar.PeopleAddVar = 0;
        nVar.PeopleWood = 250;
        nVar.PeopleFood = 0;
        nVar.PeopleOre = 0;
        nVar.PeopleGold = 200;
        PeopleTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Ninja";
        PeopleTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "这对你会有帮助";
        PeopleTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "制造一个随机陷阱";
        PeopleTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleWood;
        PeopleTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleFood;
        PeopleTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleOre;
        PeopleTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "" + nVar.PeopleGold;
        PeopleTip.transform.Find("Remark").gameObject.SetActive(true);
        PeopleTip.transform.Find("Wood").gameObject.SetActive(true);
        PeopleTip.transform.Find("Food").gameObject.SetActive(true);
        PeopleTip.transform.Find("Ore").gameObject.SetActive(true);
        PeopleTip.transform.Find("Gold").gameObject.SetActive(true);
        PeopleTip.SetActive(true);
        nVar.Sound_Click = 1;
        PeopleTime = 0;
    }

    /// <summary>
    /// Icon-bar counterpart of the Q, W, E, A and S keys, keyed on the name of the currently
    /// selected UI object. It is not behind Update's pause gate, but the bottles check Game_Over.
    /// </summary>
    public void ClickIcon()
    {
        if (EventSystem.current.currentSelectedGameObject.name == "箭支")
        {
            nVar.PAT = "Normal";
            if (nVar.PA)
            {
                ArrowHead_Fire.SetActive(false);
                ArrowHead_Frost.SetActive(false);
            }
        }
        // The Fire and Frost icons need at least one arrow in stock, as W and E do.
        if (EventSystem.current.currentSelectedGameObject.name == "Arrow_Fire" && nVar.ArrowA > 0)
        {
            nVar.PAT = "Fire";
            if (nVar.PA)
            {
                ArrowHead_Fire.SetActive(true);
                ArrowHead_Frost.SetActive(false);
            }
        }
        if (EventSystem.current.currentSelectedGameObject.name == "Arrow_Frost" && nVar.ArrowA > 0)
        {
            nVar.PAT = "Frost";
            if (nVar.PA)
            {
                ArrowHead_Fire.SetActive(false);
                ArrowHead_Frost.SetActive(true);
            }
        }

        // Same effects as the A and S keys. Here the blue bottle's number appears straight above
        // the arm, not 30 to its left.
        if (EventSystem.current.currentSelectedGameObject.name == "Bottle_Green" && nVar.Game_Over == false && nVar.BottleG > 0)
        {
            nVar.BottleG--;
            nVar.UseG = 11;
        }
        if (EventSystem.current.currentSelectedGameObject.name == "Bottle_Blue" && nVar.Game_Over == false && nVar.BottleB > 0)
        {
            nVar.BottleB--;
            nVar.PMP = nVar.PMP + Mathf.CeilToInt(nVar.mPMP_Max * 0.6f);
            if (nVar.PMP > nVar.mPMP_Max) { nVar.PMP = nVar.mPMP_Max; }

            GameObject text = Instantiate(TextDamage, new Vector3(0, 0, 0), transform.rotation);
            text.transform.SetParent(GameObject.Find("Text_Damage_Store").transform, false);
            text.transform.position = new Vector2(Arm.transform.position.x, Arm.transform.position.y + 50);
            GameObject G_text = text.transform.Find("Text_Red").gameObject;
            G_text.GetComponent<Text>().text = "+ " + Mathf.CeilToInt(nVar.mPMP_Max * 0.6f);
            G_text.GetComponent<Text>().color = new Color(0.0f, 0.5f, 0.9f, 1.0f);
            Destroy(text, 0.7f);

            nVar.Sound_BottleB = 1;
        }
    }

    /// <summary>
    /// Pointer enter and exit hooks for the panels. Update reads inPanel so that a click inside a
    /// panel doesn't close it.
    /// </summary>
    public void inPanel_Enter() { nVar.inPanel = 1; }
    public void inPanel_Exit() { nVar.inPanel = 0; }

    /// <summary>
    /// Short tooltip, 350 by 90, placed 210 right of the icon. The remark is cleared and hidden and
    /// all resource rows are hidden, since the plain arrow has no cost.
    /// </summary>
    public void UseArrow_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "箭支";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "射杀敌人";
        PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(350, 90);
        PSTip.transform.position = new Vector2(UseArrow.transform.position.x + 210, UseArrow.transform.position.y);
        PSTip.transform.Find("Remark").gameObject.SetActive(false);
        PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
        PSTip.transform.Find("Wood").gameObject.SetActive(false);
        PSTip.transform.Find("Food").gameObject.SetActive(false);
        PSTip.transform.Find("Ore").gameObject.SetActive(false);
        PSTip.transform.Find("Gold").gameObject.SetActive(false);
        PSTip.SetActive(true);
    }
    /// <summary>
    /// Each *_Exit handler only hides the shared tooltip; the next *_Enter rebuilds its contents.
    /// </summary>
    public void UseArrow_Exit()
    {
        PSTip.SetActive(false);
    }

    /// <summary>
    /// The taller 350 by 110 size makes room for the mana-cost remark, and the tip sits 10 lower so
    /// it stays aligned with the icon.
    /// </summary>
    public void UseArrowFire_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "烈火箭";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "射杀敌人并造成范围燃烧";
        PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(350, 110);
        PSTip.transform.position = new Vector2(UseArrowFire.transform.position.x + 210, UseArrowFire.transform.position.y - 10);
        PSTip.transform.Find("Remark").gameObject.SetActive(true);
        PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*需要：35法力";
        PSTip.transform.Find("Wood").gameObject.SetActive(false);
        PSTip.transform.Find("Food").gameObject.SetActive(false);
        PSTip.transform.Find("Ore").gameObject.SetActive(false);
        PSTip.transform.Find("Gold").gameObject.SetActive(false);
        PSTip.SetActive(true);
    }
    public void UseArrowFire_Exit()
    {
        PSTip.SetActive(false);
    }

    /// <summary>
    /// Same layout as the fire-arrow tip, with the frost arrow's text and its own mana remark.
    /// </summary>
    public void UseArrowFrost_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "冰霜箭";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "射杀敌人并造成范围减速";
        PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(350, 110);
        PSTip.transform.position = new Vector2(UseArrowFrost.transform.position.x + 210, UseArrowFrost.transform.position.y - 10);
        PSTip.transform.Find("Remark").gameObject.SetActive(true);
        PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*需要：55法力";
        PSTip.transform.Find("Wood").gameObject.SetActive(false);
        PSTip.transform.Find("Food").gameObject.SetActive(false);
        PSTip.transform.Find("Ore").gameObject.SetActive(false);
        PSTip.transform.Find("Gold").gameObject.SetActive(false);
        PSTip.SetActive(true);
    }
    public void UseArrowFrost_Exit()
    {
        PSTip.SetActive(false);
    }

    /// <summary>
    /// The green-bottle tip uses the tall layout to show its remark; the resource rows stay hidden.
    /// </summary>
    public void UseBottleG_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "绿色药剂";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "10次生命回复，每次回复5%";
        PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(350, 110);
        PSTip.transform.position = new Vector2(UseBottleG.transform.position.x + 210, UseBottleG.transform.position.y - 10);
        PSTip.transform.Find("Remark").gameObject.SetActive(true);
        PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*该效果在受到敌人攻击时会停止";
        PSTip.transform.Find("Wood").gameObject.SetActive(false);
        PSTip.transform.Find("Food").gameObject.SetActive(false);
        PSTip.transform.Find("Ore").gameObject.SetActive(false);
        PSTip.transform.Find("Gold").gameObject.SetActive(false);
        PSTip.SetActive(true);
    }
    public void UseBottleG_Exit()
    {
        PSTip.SetActive(false);
    }

    /// <summary>
    /// The blue-bottle tip uses the short layout with an empty, hidden remark.
    /// </summary>
    public void UseBottleB_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "蓝色药剂";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "回复60%法力";
        PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(350, 90);
        PSTip.transform.position = new Vector2(UseBottleB.transform.position.x + 210, UseBottleB.transform.position.y);
        PSTip.transform.Find("Remark").gameObject.SetActive(false);
        PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
        PSTip.transform.Find("Wood").gameObject.SetActive(false);
        PSTip.transform.Find("Food").gameObject.SetActive(false);
        PSTip.transform.Find("Ore").gameObject.SetActive(false);
        PSTip.transform.Find("Gold").gameObject.SetActive(false);
        PSTip.SetActive(true);
    }
    public void UseBottleB_Exit()
    {
        PSTip.SetActive(false);
    }

    /// <summary>
    /// Tall layout, whose remark gives the key and mana for the rolling stone.
    /// </summary>
    public void UseRollingStone_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "滚石冲击";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "对敌人造成滚石冲击";
        PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(350, 110);
        PSTip.transform.position = new Vector2(UseRollingStone.transform.position.x + 210, UseRollingStone.transform.position.y - 10);
        PSTip.transform.Find("Remark").gameObject.SetActive(true);
        PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*需要：150法力（按空格键使用）";
        PSTip.transform.Find("Wood").gameObject.SetActive(false);
        PSTip.transform.Find("Food").gameObject.SetActive(false);
        PSTip.transform.Find("Ore").gameObject.SetActive(false);
        PSTip.transform.Find("Gold").gameObject.SetActive(false);
        PSTip.SetActive(true);
    }
    public void UseRollingStone_Exit()
    {
        PSTip.SetActive(false);
    }

    /// <summary>
    /// Tall layout, whose remark gives the key and mana for the thunderbolt.
    /// </summary>
    public void UseThunderbolt_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Thunderbolt";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "造成范围电击";
        PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(350, 110);
        PSTip.transform.position = new Vector2(UseThunderbolt.transform.position.x + 210, UseThunderbolt.transform.position.y - 10);
        PSTip.transform.Find("Remark").gameObject.SetActive(true);
        PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*需要：250法力（按右键使用）";
        PSTip.transform.Find("Wood").gameObject.SetActive(false);
        PSTip.transform.Find("Food").gameObject.SetActive(false);
        PSTip.transform.Find("Ore").gameObject.SetActive(false);
        PSTip.transform.Find("Gold").gameObject.SetActive(false);
        PSTip.SetActive(true);
    }
    public void UseThunderbolt_Exit()
    {
        PSTip.SetActive(false);
    }

    /// <summary>
    /// Each Buy_*_Enter follows this pattern. While the skill isn't owned, the tip is 300 by 180
    /// and 112 above the button, with a prerequisite remark and four cost rows; once owned, it is
    /// 300 by 90 and 68 above the button, with only head and detail. The shown costs are literal
    /// strings and must match the numbers checked in the Click handler.
    /// </summary>
    public void Buy_FastHand_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "无影手";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "弓箭手攻击速度-0.05s";
        if (nVar.PS_FastHand == 0)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
            PSTip.transform.position = new Vector2(PS_FastHand.transform.position.x, PS_FastHand.transform.position.y + 112);
            PSTip.transform.Find("Remark").gameObject.SetActive(true);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*需要技能：弓箭大师Lv.15";
            PSTip.transform.Find("Wood").gameObject.SetActive(true);
            PSTip.transform.Find("Food").gameObject.SetActive(true);
            PSTip.transform.Find("Ore").gameObject.SetActive(true);
            PSTip.transform.Find("Gold").gameObject.SetActive(true);
            PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
            PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "950";
            PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "450";
            PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "500";
        }
        else
        {
            // Owned layout: the remark text is cleared as well as hidden, so no prerequisite can
            // show up later.
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_FastHand.transform.position.x, PS_FastHand.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
        }
        // Shown after either branch, so hovering an owned skill still shows its name and effect.
        PSTip.SetActive(true);
    }
    public void Buy_FastHand_Exit()
    {
        PSTip.SetActive(false);
    }
    /// <summary>
    /// Each Buy_*_Click follows this pattern. All conditions must hold: not yet owned, each
    /// resource at least its cost, and one prerequisite, here spPR of at least 15. If any fails,
    /// only the cancel sound plays and nothing else changes.
    /// </summary>
    public void Buy_FastHand_Click()
    {
        if (nVar.PS_FastHand == 0 && nVar.Wood >= 750 && nVar.Food >= 950 && nVar.Ore >= 450 && nVar.Gold >= 500 && nVar.spPR >= 15)
        {
            // The pointer is still on the button, so the open tip switches to its owned layout at
            // once instead of showing costs for a skill already bought.
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_FastHand.transform.position.x, PS_FastHand.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
            nVar.Wood = nVar.Wood - 750;
            nVar.Food = nVar.Food - 950;
            nVar.Ore = nVar.Ore - 450;
            nVar.Gold = nVar.Gold - 500;
            // Setting the flag and locking the button together keeps this in step with the lock
            // Start applies from the same flag.
            nVar.PS_FastHand = 1;
            PS.transform.Find("PSFastHand").gameObject.GetComponent<Button>().interactable = false;
            nVar.Sound_Levelup = 1;
        }
        else
        {
            nVar.Sound_Cancel = 1;
        }
    }

    /// <summary>
    /// Rapid Shot tip; the costs shown are 2000 wood, 1750 food, 500 ore and 1000 gold, the same as
    /// in Buy_RapidShot_Click.
    /// </summary>
    public void Buy_RapidShot_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "速射";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "弓箭手攻击速度-0.05s";
        if (nVar.PS_RapidShot == 0)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
            PSTip.transform.position = new Vector2(PS_RapidShot.transform.position.x, PS_RapidShot.transform.position.y + 112);
            PSTip.transform.Find("Remark").gameObject.SetActive(true);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*需要被动技能：无影手";
            PSTip.transform.Find("Wood").gameObject.SetActive(true);
            PSTip.transform.Find("Food").gameObject.SetActive(true);
            PSTip.transform.Find("Ore").gameObject.SetActive(true);
            PSTip.transform.Find("Gold").gameObject.SetActive(true);
            PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "2000";
            PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1750";
            PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "500";
            PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1000";
        }
        else
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_RapidShot.transform.position.x, PS_RapidShot.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
        }
        PSTip.SetActive(true);
    }
    public void Buy_RapidShot_Exit()
    {
        PSTip.SetActive(false);
    }
    /// <summary>
    /// Requires Fast Hand to be owned, so the two skills can only be bought in that order.
    /// </summary>
    public void Buy_RapidShot_Click()
    {
        if (nVar.PS_RapidShot == 0 && nVar.Wood >= 2000 && nVar.Food >= 1750 && nVar.Ore >= 500 && nVar.Gold >= 1000 && nVar.PS_FastHand >= 1)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_RapidShot.transform.position.x, PS_RapidShot.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
            nVar.Wood = nVar.Wood - 2000;
            nVar.Food = nVar.Food - 1750;
            nVar.Ore = nVar.Ore - 500;
            nVar.Gold = nVar.Gold - 1000;
            nVar.PS_RapidShot = 1;
            PS.transform.Find("PSRapidShot").gameObject.GetComponent<Button>().interactable = false;
            nVar.Sound_Levelup = 1;
        }
        else
        {
            nVar.Sound_Cancel = 1;
        }
    }

    /// <summary>
    /// Head Shot tip; costs 1000 wood, 750 food, 450 ore and 500 gold, matching the checks in its
    /// Click handler.
    /// </summary>
    public void Buy_HeadShot_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "爆头";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "所有伤害+50%";
        if (nVar.PS_HeadShot == 0)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
            PSTip.transform.position = new Vector2(PS_HeadShot.transform.position.x, PS_HeadShot.transform.position.y + 112);
            PSTip.transform.Find("Remark").gameObject.SetActive(true);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*需要技能：箭支Lv.15";
            PSTip.transform.Find("Wood").gameObject.SetActive(true);
            PSTip.transform.Find("Food").gameObject.SetActive(true);
            PSTip.transform.Find("Ore").gameObject.SetActive(true);
            PSTip.transform.Find("Gold").gameObject.SetActive(true);
            PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1000";
            PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
            PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "450";
            PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "500";
        }
        else
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_HeadShot.transform.position.x, PS_HeadShot.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
        }
        PSTip.SetActive(true);
    }
    public void Buy_HeadShot_Exit()
    {
        PSTip.SetActive(false);
    }
    /// <summary>
    /// The prerequisite is spAD of at least 15; the resources are subtracted only after every
    /// condition passes.
    /// </summary>
    public void Buy_HeadShot_Click()
    {
        if (nVar.PS_HeadShot == 0 && nVar.Wood >= 1000 && nVar.Food >= 750 && nVar.Ore >= 450 && nVar.Gold >= 500 && nVar.spAD >= 15)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_HeadShot.transform.position.x, PS_HeadShot.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
            nVar.Wood = nVar.Wood - 1000;
            nVar.Food = nVar.Food - 750;
            nVar.Ore = nVar.Ore - 450;
            nVar.Gold = nVar.Gold - 500;
            nVar.PS_HeadShot = 1;
            PS.transform.Find("PSHeadShot").gameObject.GetComponent<Button>().interactable = false;
            nVar.Sound_Levelup = 1;
        }
        else
        {
            nVar.Sound_Cancel = 1;
        }
    }

    /// <summary>
    /// Flame tip; costs 650 wood, 750 food, 850 ore and 500 gold.
    /// </summary>
    public void Buy_Flame_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "烈火熊熊";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "焚烧伤害+20%";
        if (nVar.PS_Flame == 0)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
            PSTip.transform.position = new Vector2(PS_Flame.transform.position.x, PS_Flame.transform.position.y + 112);
            PSTip.transform.Find("Remark").gameObject.SetActive(true);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*需要技能：烈火箭Lv.10";
            PSTip.transform.Find("Wood").gameObject.SetActive(true);
            PSTip.transform.Find("Food").gameObject.SetActive(true);
            PSTip.transform.Find("Ore").gameObject.SetActive(true);
            PSTip.transform.Find("Gold").gameObject.SetActive(true);
            PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "650";
            PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
            PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "850";
            PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "500";
        }
        else
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_Flame.transform.position.x, PS_Flame.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
        }
        PSTip.SetActive(true);
    }
    public void Buy_Flame_Exit()
    {
        PSTip.SetActive(false);
    }
    /// <summary>
    /// The prerequisite is spAF of at least 10; Flame and Big Ice are gated at 10, not 15.
    /// </summary>
    public void Buy_Flame_Click()
    {
        if (nVar.PS_Flame == 0 && nVar.Wood >= 650 && nVar.Food >= 750 && nVar.Ore >= 850 && nVar.Gold >= 500 && nVar.spAF >= 10)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_Flame.transform.position.x, PS_Flame.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
            nVar.Wood = nVar.Wood - 650;
            nVar.Food = nVar.Food - 750;
            nVar.Ore = nVar.Ore - 850;
            nVar.Gold = nVar.Gold - 500;
            nVar.PS_Flame = 1;
            PS.transform.Find("PSFlame").gameObject.GetComponent<Button>().interactable = false;
            nVar.Sound_Levelup = 1;
        }
        else
        {
            nVar.Sound_Cancel = 1;
        }
    }

    /// <summary>
    /// Big Ice tip; costs 500 wood, 500 food, 850 ore and 450 gold.
    /// </summary>
    public void Buy_BigIce_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "冰川降临";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "增加格挡敌人的范围";
        if (nVar.PS_BigIce == 0)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
            PSTip.transform.position = new Vector2(PS_BigIce.transform.position.x, PS_BigIce.transform.position.y + 112);
            PSTip.transform.Find("Remark").gameObject.SetActive(true);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*需要技能：冰霜箭Lv.10";
            PSTip.transform.Find("Wood").gameObject.SetActive(true);
            PSTip.transform.Find("Food").gameObject.SetActive(true);
            PSTip.transform.Find("Ore").gameObject.SetActive(true);
            PSTip.transform.Find("Gold").gameObject.SetActive(true);
            PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "500";
            PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "500";
            PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "850";
            PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "450";
        }
        else
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_BigIce.transform.position.x, PS_BigIce.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
        }
        PSTip.SetActive(true);
    }
    public void Buy_BigIce_Exit()
    {
        PSTip.SetActive(false);
    }
    /// <summary>
    /// The prerequisite is spAR of at least 10.
    /// </summary>
    public void Buy_BigIce_Click()
    {
        if (nVar.PS_BigIce == 0 && nVar.Wood >= 500 && nVar.Food >= 500 && nVar.Ore >= 850 && nVar.Gold >= 450 && nVar.spAR >= 10)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_BigIce.transform.position.x, PS_BigIce.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
            nVar.Wood = nVar.Wood - 500;
            nVar.Food = nVar.Food - 500;
            nVar.Ore = nVar.Ore - 850;
            nVar.Gold = nVar.Gold - 450;
            nVar.PS_BigIce = 1;
            PS.transform.Find("PSBigIce").gameObject.GetComponent<Button>().interactable = false;
            nVar.Sound_Levelup = 1;
        }
        else
        {
            nVar.Sound_Cancel = 1;
        }
    }

    /// <summary>
    /// Pusher tip; costs 500 wood, 750 food, 250 ore and 450 gold.
    /// </summary>
    public void Buy_Pusher_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "推进器";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "箭支会对敌人造成轻微击退";
        if (nVar.PS_Pusher == 0)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
            PSTip.transform.position = new Vector2(PS_Pusher.transform.position.x, PS_Pusher.transform.position.y + 112);
            PSTip.transform.Find("Remark").gameObject.SetActive(true);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*需要：弓箭手Lv.25";
            PSTip.transform.Find("Wood").gameObject.SetActive(true);
            PSTip.transform.Find("Food").gameObject.SetActive(true);
            PSTip.transform.Find("Ore").gameObject.SetActive(true);
            PSTip.transform.Find("Gold").gameObject.SetActive(true);
            PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "500";
            PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
            PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "250";
            PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "450";
        }
        else
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_Pusher.transform.position.x, PS_Pusher.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
        }
        PSTip.SetActive(true);
    }
    public void Buy_Pusher_Exit()
    {
        PSTip.SetActive(false);
    }
    /// <summary>
    /// Gated on player level 25, not on a skill level, so it unlocks with ordinary level-ups.
    /// </summary>
    public void Buy_Pusher_Click()
    {
        if (nVar.PS_Pusher == 0 && nVar.Wood >= 500 && nVar.Food >= 750 && nVar.Ore >= 250 && nVar.Gold >= 450 && nVar.PLV >= 25)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_Pusher.transform.position.x, PS_Pusher.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
            nVar.Wood = nVar.Wood - 500;
            nVar.Food = nVar.Food - 750;
            nVar.Ore = nVar.Ore - 250;
            nVar.Gold = nVar.Gold - 450;
            nVar.PS_Pusher = 1;
            PS.transform.Find("PSPusher").gameObject.GetComponent<Button>().interactable = false;
            nVar.Sound_Levelup = 1;
        }
        else
        {
            nVar.Sound_Cancel = 1;
        }
    }

    /// <summary>
    /// Impact tip; costs 1750 wood, 1250 food, 850 ore and 750 gold.
    /// </summary>
    public void Buy_Impact_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "冲击";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "暴击伤害+30%";
        if (nVar.PS_Impact == 0)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
            PSTip.transform.position = new Vector2(PS_Impact.transform.position.x, PS_Impact.transform.position.y + 112);
            PSTip.transform.Find("Remark").gameObject.SetActive(true);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*需要技能：箭无虚发Lv.15";
            PSTip.transform.Find("Wood").gameObject.SetActive(true);
            PSTip.transform.Find("Food").gameObject.SetActive(true);
            PSTip.transform.Find("Ore").gameObject.SetActive(true);
            PSTip.transform.Find("Gold").gameObject.SetActive(true);
            PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1750";
            PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1250";
            PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "850";
            PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
        }
        else
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_Impact.transform.position.x, PS_Impact.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
        }
        PSTip.SetActive(true);
    }
    public void Buy_Impact_Exit()
    {
        PSTip.SetActive(false);
    }
    /// <summary>
    /// The prerequisite is spAC of at least 15.
    /// </summary>
    public void Buy_Impact_Click()
    {
        if (nVar.PS_Impact == 0 && nVar.Wood >= 1750 && nVar.Food >= 1250 && nVar.Ore >= 850 && nVar.Gold >= 750 && nVar.spAC >= 15)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_Impact.transform.position.x, PS_Impact.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
            nVar.Wood = nVar.Wood - 1750;
            nVar.Food = nVar.Food - 1250;
            nVar.Ore = nVar.Ore - 850;
            nVar.Gold = nVar.Gold - 750;
            nVar.PS_Impact = 1;
            PS.transform.Find("PSImpact").gameObject.GetComponent<Button>().interactable = false;
            nVar.Sound_Levelup = 1;
        }
        else
        {
            nVar.Sound_Cancel = 1;
        }
    }

    /// <summary>
    /// Focus tip; costs 1000 wood, 1250 food, 450 ore and 850 gold.
    /// </summary>
    public void Buy_Focus_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "集中火力";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "暴击率+5%";
        if (nVar.PS_Focus == 0)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
            PSTip.transform.position = new Vector2(PS_Focus.transform.position.x, PS_Focus.transform.position.y + 112);
            PSTip.transform.Find("Remark").gameObject.SetActive(true);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*需要技能：火眼金睛Lv.15";
            PSTip.transform.Find("Wood").gameObject.SetActive(true);
            PSTip.transform.Find("Food").gameObject.SetActive(true);
            PSTip.transform.Find("Ore").gameObject.SetActive(true);
            PSTip.transform.Find("Gold").gameObject.SetActive(true);
            PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1000";
            PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1250";
            PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "450";
            PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "850";
        }
        else
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_Focus.transform.position.x, PS_Focus.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
        }
        PSTip.SetActive(true);
    }
    public void Buy_Focus_Exit()
    {
        PSTip.SetActive(false);
    }
    /// <summary>
    /// The prerequisite is spPC of at least 15.
    /// </summary>
    public void Buy_Focus_Click()
    {
        if (nVar.PS_Focus == 0 && nVar.Wood >= 1000 && nVar.Food >= 1250 && nVar.Ore >= 450 && nVar.Gold >= 850 && nVar.spPC >= 15)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_Focus.transform.position.x, PS_Focus.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
            nVar.Wood = nVar.Wood - 1000;
            nVar.Food = nVar.Food - 1250;
            nVar.Ore = nVar.Ore - 450;
            nVar.Gold = nVar.Gold - 850;
            nVar.PS_Focus = 1;
            PS.transform.Find("PSFocus").gameObject.GetComponent<Button>().interactable = false;
            nVar.Sound_Levelup = 1;
        }
        else
        {
            nVar.Sound_Cancel = 1;
        }
    }

    /// <summary>
    /// TeamWork tip; costs 1000 wood, 800 food, 450 ore and 1250 gold.
    /// </summary>
    public void Buy_TeamWork_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "Teamwork";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "战士伤害+35%";
        if (nVar.PS_TeamWork == 0)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
            PSTip.transform.position = new Vector2(PS_TeamWork.transform.position.x, PS_TeamWork.transform.position.y + 112);
            PSTip.transform.Find("Remark").gameObject.SetActive(true);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*需要技能：武器大师Lv.15";
            PSTip.transform.Find("Wood").gameObject.SetActive(true);
            PSTip.transform.Find("Food").gameObject.SetActive(true);
            PSTip.transform.Find("Ore").gameObject.SetActive(true);
            PSTip.transform.Find("Gold").gameObject.SetActive(true);
            PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1000";
            PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "800";
            PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "450";
            PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1250";
        }
        else
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_TeamWork.transform.position.x, PS_TeamWork.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
        }
        PSTip.SetActive(true);
    }
    public void Buy_TeamWork_Exit()
    {
        PSTip.SetActive(false);
    }
    /// <summary>
    /// The prerequisite is spC_D of at least 15.
    /// </summary>
    public void Buy_TeamWork_Click()
    {
        if (nVar.PS_TeamWork == 0 && nVar.Wood >= 1000 && nVar.Food >= 800 && nVar.Ore >= 450 && nVar.Gold >= 1250 && nVar.spC_D >= 15)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_TeamWork.transform.position.x, PS_TeamWork.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
            nVar.Wood = nVar.Wood - 1000;
            nVar.Food = nVar.Food - 800;
            nVar.Ore = nVar.Ore - 450;
            nVar.Gold = nVar.Gold - 1250;
            nVar.PS_TeamWork = 1;
            PS.transform.Find("PSTeamWork").gameObject.GetComponent<Button>().interactable = false;
            nVar.Sound_Levelup = 1;
        }
        else
        {
            nVar.Sound_Cancel = 1;
        }
    }

    /// <summary>
    /// Energize tip; costs 450 wood, 850 food, 1250 ore and 750 gold.
    /// </summary>
    public void Buy_Energize_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "活力无限";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "法力值回复+60%";
        if (nVar.PS_Energize == 0)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
            PSTip.transform.position = new Vector2(PS_Energize.transform.position.x, PS_Energize.transform.position.y + 112);
            PSTip.transform.Find("Remark").gameObject.SetActive(true);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*需要技能：法力Lv.15";
            PSTip.transform.Find("Wood").gameObject.SetActive(true);
            PSTip.transform.Find("Food").gameObject.SetActive(true);
            PSTip.transform.Find("Ore").gameObject.SetActive(true);
            PSTip.transform.Find("Gold").gameObject.SetActive(true);
            PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "450";
            PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "850";
            PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1250";
            PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
        }
        else
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_Energize.transform.position.x, PS_Energize.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
        }
        PSTip.SetActive(true);
    }
    public void Buy_Energize_Exit()
    {
        PSTip.SetActive(false);
    }
    /// <summary>
    /// The prerequisite is spP_Mana of at least 15.
    /// </summary>
    public void Buy_Energize_Click()
    {
        if (nVar.PS_Energize == 0 && nVar.Wood >= 450 && nVar.Food >= 850 && nVar.Ore >= 1250 && nVar.Gold >= 750 && nVar.spP_Mana >= 15)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_Energize.transform.position.x, PS_Energize.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
            nVar.Wood = nVar.Wood - 450;
            nVar.Food = nVar.Food - 850;
            nVar.Ore = nVar.Ore - 1250;
            nVar.Gold = nVar.Gold - 750;
            nVar.PS_Energize = 1;
            PS.transform.Find("PSEnergize").gameObject.GetComponent<Button>().interactable = false;
            nVar.Sound_Levelup = 1;
        }
        else
        {
            nVar.Sound_Cancel = 1;
        }
    }

    /// <summary>
    /// GodBless tip; costs 750 wood, 1750 food, 450 ore and 1000 gold.
    /// </summary>
    public void Buy_GodBless_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "天神庇佑";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "生命值回复+175%";
        if (nVar.PS_GodBless == 0)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
            PSTip.transform.position = new Vector2(PS_GodBless.transform.position.x, PS_GodBless.transform.position.y + 112);
            PSTip.transform.Find("Remark").gameObject.SetActive(true);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*需要技能：回复Lv.15";
            PSTip.transform.Find("Wood").gameObject.SetActive(true);
            PSTip.transform.Find("Food").gameObject.SetActive(true);
            PSTip.transform.Find("Ore").gameObject.SetActive(true);
            PSTip.transform.Find("Gold").gameObject.SetActive(true);
            PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
            PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1750";
            PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "450";
            PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1000";
        }
        else
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_GodBless.transform.position.x, PS_GodBless.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
        }
        PSTip.SetActive(true);
    }
    public void Buy_GodBless_Exit()
    {
        PSTip.SetActive(false);
    }
    /// <summary>
    /// The prerequisite is spC_Heal of at least 15.
    /// </summary>
    public void Buy_GodBless_Click()
    {
        if (nVar.PS_GodBless == 0 && nVar.Wood >= 750 && nVar.Food >= 1750 && nVar.Ore >= 450 && nVar.Gold >= 1000 && nVar.spC_Heal >= 15)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_GodBless.transform.position.x, PS_GodBless.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
            nVar.Wood = nVar.Wood - 750;
            nVar.Food = nVar.Food - 1750;
            nVar.Ore = nVar.Ore - 450;
            nVar.Gold = nVar.Gold - 1000;
            nVar.PS_GodBless = 1;
            PS.transform.Find("PSGodBless").gameObject.GetComponent<Button>().interactable = false;
            nVar.Sound_Levelup = 1;
        }
        else
        {
            nVar.Sound_Cancel = 1;
        }
    }

    /// <summary>
    /// MoreStrength tip; costs 800 wood, 1250 food, 500 ore and 1450 gold.
    /// </summary>
    public void Buy_MoreStrength_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "力量无限";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "最大生命值+35%";
        if (nVar.PS_MoreStrength == 0)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
            PSTip.transform.position = new Vector2(PS_MoreStrength.transform.position.x, PS_MoreStrength.transform.position.y + 112);
            PSTip.transform.Find("Remark").gameObject.SetActive(true);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*需要技能：力量Lv.15";
            PSTip.transform.Find("Wood").gameObject.SetActive(true);
            PSTip.transform.Find("Food").gameObject.SetActive(true);
            PSTip.transform.Find("Ore").gameObject.SetActive(true);
            PSTip.transform.Find("Gold").gameObject.SetActive(true);
            PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "800";
            PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1250";
            PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "500";
            PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1450";
        }
        else
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_MoreStrength.transform.position.x, PS_MoreStrength.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
        }
        PSTip.SetActive(true);
    }
    public void Buy_MoreStrength_Exit()
    {
        PSTip.SetActive(false);
    }
    /// <summary>
    /// The prerequisite is spC_HP_Max of at least 15.
    /// </summary>
    public void Buy_MoreStrength_Click()
    {
        if (nVar.PS_MoreStrength == 0 && nVar.Wood >= 800 && nVar.Food >= 1250 && nVar.Ore >= 500 && nVar.Gold >= 1450 && nVar.spC_HP_Max >= 15)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_MoreStrength.transform.position.x, PS_MoreStrength.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
            nVar.Wood = nVar.Wood - 800;
            nVar.Food = nVar.Food - 1250;
            nVar.Ore = nVar.Ore - 500;
            nVar.Gold = nVar.Gold - 1450;
            nVar.PS_MoreStrength = 1;
            PS.transform.Find("PSMoreStrength").gameObject.GetComponent<Button>().interactable = false;
            nVar.Sound_Levelup = 1;
        }
        else
        {
            nVar.Sound_Cancel = 1;
        }
    }

    /// <summary>
    /// Powerful tip; costs 750 wood, 1250 food, 500 ore and 1250 gold.
    /// </summary>
    public void Buy_Powerful_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "神勇无敌";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "格挡35%伤害";
        if (nVar.PS_Powerful == 0)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
            PSTip.transform.position = new Vector2(PS_Powerful.transform.position.x, PS_Powerful.transform.position.y + 112);
            PSTip.transform.Find("Remark").gameObject.SetActive(true);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*需要：弓箭手Lv.50";
            PSTip.transform.Find("Wood").gameObject.SetActive(true);
            PSTip.transform.Find("Food").gameObject.SetActive(true);
            PSTip.transform.Find("Ore").gameObject.SetActive(true);
            PSTip.transform.Find("Gold").gameObject.SetActive(true);
            PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
            PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1250";
            PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "500";
            PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1250";
        }
        else
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_Powerful.transform.position.x, PS_Powerful.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
        }
        PSTip.SetActive(true);
    }
    public void Buy_Powerful_Exit()
    {
        PSTip.SetActive(false);
    }
    /// <summary>
    /// Gated on player level 50, like the wizards' appearance in Update.
    /// </summary>
    public void Buy_Powerful_Click()
    {
        if (nVar.PS_Powerful == 0 && nVar.Wood >= 750 && nVar.Food >= 1250 && nVar.Ore >= 500 && nVar.Gold >= 1250 && nVar.PLV >= 50)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_Powerful.transform.position.x, PS_Powerful.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
            nVar.Wood = nVar.Wood - 750;
            nVar.Food = nVar.Food - 1250;
            nVar.Ore = nVar.Ore - 500;
            nVar.Gold = nVar.Gold - 1250;
            nVar.PS_Powerful = 1;
            PS.transform.Find("PSPowerful").gameObject.GetComponent<Button>().interactable = false;
            nVar.Sound_Levelup = 1;
        }
        else
        {
            nVar.Sound_Cancel = 1;
        }
    }

    /// <summary>
    /// MiniStun tip; costs 750 wood, 650 food, 450 ore and 750 gold.
    /// </summary>
    public void Buy_MiniStun_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "迷你眩晕";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "命中后有15%几率造成眩晕";
        if (nVar.PS_MiniStun == 0)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
            PSTip.transform.position = new Vector2(PS_MiniStun.transform.position.x, PS_MiniStun.transform.position.y + 112);
            PSTip.transform.Find("Remark").gameObject.SetActive(true);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*需要：弓箭手Lv.25";
            PSTip.transform.Find("Wood").gameObject.SetActive(true);
            PSTip.transform.Find("Food").gameObject.SetActive(true);
            PSTip.transform.Find("Ore").gameObject.SetActive(true);
            PSTip.transform.Find("Gold").gameObject.SetActive(true);
            PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
            PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "650";
            PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "450";
            PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
        }
        else
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_MiniStun.transform.position.x, PS_MiniStun.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
        }
        PSTip.SetActive(true);
    }
    public void Buy_MiniStun_Exit()
    {
        PSTip.SetActive(false);
    }
    /// <summary>
    /// Gated on player level 25, like Pusher.
    /// </summary>
    public void Buy_MiniStun_Click()
    {
        if (nVar.PS_MiniStun == 0 && nVar.Wood >= 750 && nVar.Food >= 650 && nVar.Ore >= 450 && nVar.Gold >= 750 && nVar.PLV >= 25)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_MiniStun.transform.position.x, PS_MiniStun.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
            nVar.Wood = nVar.Wood - 750;
            nVar.Food = nVar.Food - 650;
            nVar.Ore = nVar.Ore - 450;
            nVar.Gold = nVar.Gold - 750;
            nVar.PS_MiniStun = 1;
            PS.transform.Find("PSMiniStun").gameObject.GetComponent<Button>().interactable = false;
            nVar.Sound_Levelup = 1;
        }
        else
        {
            nVar.Sound_Cancel = 1;
        }
    }

    /// <summary>
    /// RollingStun tip; costs 750 wood, 1250 food, 1000 ore and 450 gold.
    /// </summary>
    public void Buy_RollingStun_Enter()
    {
        PSTip.transform.Find("Head").gameObject.GetComponent<Text>().text = "滚石眩晕";
        PSTip.transform.Find("Detail").gameObject.GetComponent<Text>().text = "滚石冲击对敌人造成眩晕持续2.5秒";
        if (nVar.PS_RollingStun == 0)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 180);
            PSTip.transform.position = new Vector2(PS_RollingStun.transform.position.x, PS_RollingStun.transform.position.y + 112);
            PSTip.transform.Find("Remark").gameObject.SetActive(true);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "*需要特殊技能：滚石冲击";
            PSTip.transform.Find("Wood").gameObject.SetActive(true);
            PSTip.transform.Find("Food").gameObject.SetActive(true);
            PSTip.transform.Find("Ore").gameObject.SetActive(true);
            PSTip.transform.Find("Gold").gameObject.SetActive(true);
            PSTip.transform.Find("Wood").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "750";
            PSTip.transform.Find("Food").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1250";
            PSTip.transform.Find("Ore").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "1000";
            PSTip.transform.Find("Gold").gameObject.transform.Find("Text").gameObject.GetComponent<Text>().text = "450";
        }
        else
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_RollingStun.transform.position.x, PS_RollingStun.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
        }
        PSTip.SetActive(true);
    }
    public void Buy_RollingStun_Exit()
    {
        PSTip.SetActive(false);
    }
    /// <summary>
    /// Requires the rolling-stone skill itself, which only the stone helper's deal grants, so that
    /// deal must be accepted first.
    /// </summary>
    public void Buy_RollingStun_Click()
    {
        if (nVar.PS_RollingStun == 0 && nVar.Wood >= 750 && nVar.Food >= 1250 && nVar.Ore >= 1000 && nVar.Gold >= 450 && nVar.NS_RollingStone == 1)
        {
            PSTip.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 90);
            PSTip.transform.position = new Vector2(PS_RollingStun.transform.position.x, PS_RollingStun.transform.position.y + 68);
            PSTip.transform.Find("Remark").gameObject.SetActive(false);
            PSTip.transform.Find("Remark").gameObject.GetComponent<Text>().text = "";
            PSTip.transform.Find("Wood").gameObject.SetActive(false);
            PSTip.transform.Find("Food").gameObject.SetActive(false);
            PSTip.transform.Find("Ore").gameObject.SetActive(false);
            PSTip.transform.Find("Gold").gameObject.SetActive(false);
            nVar.Wood = nVar.Wood - 750;
            nVar.Food = nVar.Food - 1250;
            nVar.Ore = nVar.Ore - 1000;
            nVar.Gold = nVar.Gold - 450;
            nVar.PS_RollingStun = 1;
            PS.transform.Find("PSRollingStun").gameObject.GetComponent<Button>().interactable = false;
            nVar.Sound_Levelup = 1;
        }
        else
        {
            nVar.Sound_Cancel = 1;
        }
    }

    /// <summary>
    /// Click handler that only writes a line to the Unity console.
    /// </summary>
    public void PClick()
    {
        Debug.Log("点击城堡");
    }
}
