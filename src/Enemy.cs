/*
 * Spawns enemies on a repeating timer. Start schedules SettingEnemy. While the game runs,
 * nVar.DayNight is set and nVar.Game_Win is not, SettingEnemy picks the enemy mix for the current
 * nVar.GLVR band and calls CreateEnemy once per enemy type in it. CreateEnemy rolls a chance out
 * of 200 against the given weight and looks up that type's collider shape and stun marker offset.
 * It then takes a lane, whose y comes from P1 to P6 and whose draw depth comes from a wrapping
 * counter in L1 to L6, and clones Enemy_All 200 units to the right of BGate with the matching skin
 * switched on. The shape, lane and roll fields are scratch state that each CreateEnemy call
 * overwrites before it uses them.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Enemy : MonoBehaviour
{
    /// <summary>
    /// Read on each spawn: its current position is copied into the new enemy's EnemyScript as a
    /// Vector2 value, so later movement of Warrior does not change what that enemy holds.
    /// </summary>
    public GameObject Warrior;
    /// <summary>
    /// Spawn x reference: each enemy appears at BGate's x plus 200, so moving BGate moves the line
    /// enemies enter from.
    /// </summary>
    public GameObject BGate;
    /// <summary>
    /// Prefab cloned for every type. It must hold a BoxCollider2D, an EnemyScript, a child named
    /// Stunned and one child per type name. Each of those skins needs Enemy_Move, Enemy_Attack and
    /// Enemy_Death sprites, and the boss skin also needs Background, or the lookups in CreateEnemy
    /// throw.
    /// </summary>
    public GameObject Enemy_All;

    /// <summary>
    /// Lane y coordinates. P1 to P3 (120, 130, 140) serve the Walk lanes and P4 to P6 (300, 400,
    /// 500) the Fly lanes. The chosen value becomes the spawned enemy's world y.
    /// </summary>
    private int P1 = 120;
    private int P2 = 130;
    private int P3 = 140;
    private int P4 = 300;
    private int P5 = 400;
    private int P6 = 500;

    /// <summary>
    /// Per-lane draw depth counters, public so Inspector values replace these initializers. Each
    /// spawn in a lane takes the counter, adds 3, and resets it to the lane base once it reaches
    /// base + 87. For example, lane 1 hands out 10104, 10107, up to 10188 (29 values), then starts
    /// again at 10104. The lane bases are 100 apart, so the ranges never overlap.
    /// </summary>
    public int L1 = 10104;
    public int L2 = 10204;
    public int L3 = 10304;
    public int L4 = 10404;
    public int L5 = 10504;
    public int L6 = 10604;

    /// <summary>
    /// Lane result for the current spawn: nP is the world y and nL is the counter value that is
    /// turned into negative sorting orders.
    /// </summary>
    private int nP, nL;

    /// <summary>
    /// Overwritten on every CreateEnemy call. eOffset and eSize go to the collider, and sPosition
    /// places the Stunned child relative to the enemy.
    /// </summary>
    private int RandCreate;
    private int RandPosition;
    private string ePosition;
    private Vector2 eOffset;
    private Vector2 eSize;
    private Vector2 sPosition;

    // Start is called before the first frame update
    void Start()
    {
        // First call after 1 second, then every 0.1 seconds, so each weight below is a chance per
        // tenth of a second. The method is named by string, so the text must match SettingEnemy
        // exactly.
        InvokeRepeating("SettingEnemy", 1.0f, 0.1f);
    }

    void SettingEnemy()
    {
        // Nothing spawns while time is stopped, while nVar.DayNight is false, or once
        // nVar.Game_Win is set. A skipped tick is not made up later.
        if (Time.timeScale != 0 && nVar.DayNight && !nVar.Game_Win)
        {
            // Bands are two levels wide and are tested in order, so the first bound not below GLVR
            // wins. Values of 2 or less, including zero or negatives, land here, and values above
            // 100 match no branch and spawn nothing. Each CreateEnemy call rolls on its own, so
            // several types can appear in one tick. Example: GLVR 5 reaches the <= 6 band, giving
            // Green_Wing 7/200 (3.5%) and Red_Poisonous 3/200 (1.5%) per tick, about 0.35 and 0.15
            // spawns per second.
            if (nVar.GLVR <= 2)
            {
                CreateEnemy("Green_Wing", 6);
            }
            else if (nVar.GLVR <= 4)
            {
                CreateEnemy("Green_Wing", 7);
            }
            else if (nVar.GLVR <= 6)
            {
                CreateEnemy("Green_Wing", 7);
                CreateEnemy("Red_Poisonous", 3);
            }
            else if (nVar.GLVR <= 8)
            {
                CreateEnemy("Green_Wing", 7);
                CreateEnemy("Red_Poisonous", 4);
            }
            else if (nVar.GLVR <= 10)
            {
                CreateEnemy("Green_Wing", 7);
                CreateEnemy("Red_Poisonous", 5);
            }
            else if (nVar.GLVR <= 12)
            {
                // A type that enters a band does so at weight 3, and later bands raise then lower
                // its weight. One_Eye, for instance, starts here at 3, peaks at 7 in the <= 22
                // band, and is gone after the <= 32 band.
                CreateEnemy("Green_Wing", 6);
                CreateEnemy("Red_Poisonous", 5);
                CreateEnemy("One_Eye", 3);
            }
            else if (nVar.GLVR <= 14)
            {
                CreateEnemy("Green_Wing", 5);
                CreateEnemy("Red_Poisonous", 6);
                CreateEnemy("One_Eye", 4);
            }
            else if (nVar.GLVR <= 16)
            {
                CreateEnemy("Green_Wing", 4);
                CreateEnemy("Red_Poisonous", 7);
                CreateEnemy("One_Eye", 5);
            }
            else if (nVar.GLVR <= 18)
            {
                CreateEnemy("Green_Wing", 3);
                CreateEnemy("Red_Poisonous", 6);
                CreateEnemy("One_Eye", 5);
                CreateEnemy("Goblin", 3);
            }
            else if (nVar.GLVR <= 20)
            {
                CreateEnemy("Green_Wing", 2);
                CreateEnemy("Red_Poisonous", 5);
                CreateEnemy("One_Eye", 6);
                CreateEnemy("Goblin", 4);
            }
            else if (nVar.GLVR <= 22)
            {
                CreateEnemy("Red_Poisonous", 4);
                CreateEnemy("One_Eye", 7);
                CreateEnemy("Goblin", 5);
            }
            else if (nVar.GLVR <= 24)
            {
                CreateEnemy("Red_Poisonous", 3);
                CreateEnemy("One_Eye", 6);
                CreateEnemy("Goblin", 5);
                CreateEnemy("Giant_Goblin", 3);
            }
            else if (nVar.GLVR <= 26)
            {
                CreateEnemy("Red_Poisonous", 2);
                CreateEnemy("One_Eye", 5);
                CreateEnemy("Goblin", 6);
                CreateEnemy("Giant_Goblin", 4);
            }
            else if (nVar.GLVR <= 28)
            {
                CreateEnemy("One_Eye", 4);
                CreateEnemy("Goblin", 7);
                CreateEnemy("Giant_Goblin", 5);
            }
            else if (nVar.GLVR <= 30)
            {
                CreateEnemy("One_Eye", 3);
                CreateEnemy("Goblin", 6);
                CreateEnemy("Giant_Goblin", 5);
                CreateEnemy("Red_Ghost", 3);
            }
            else if (nVar.GLVR <= 32)
            {
                CreateEnemy("One_Eye", 2);
                CreateEnemy("Goblin", 5);
                CreateEnemy("Giant_Goblin", 6);
                CreateEnemy("Red_Ghost", 4);
            }
            else if (nVar.GLVR <= 34)
            {
                CreateEnemy("Goblin", 4);
                CreateEnemy("Giant_Goblin", 7);
                CreateEnemy("Red_Ghost", 5);
            }
            else if (nVar.GLVR <= 36)
            {
                CreateEnemy("Goblin", 3);
                CreateEnemy("Giant_Goblin", 6);
                CreateEnemy("Red_Ghost", 5);
                CreateEnemy("Scarecrow", 3);
            }
            else if (nVar.GLVR <= 38)
            {
                CreateEnemy("Goblin", 2);
                CreateEnemy("Giant_Goblin", 5);
                CreateEnemy("Red_Ghost", 6);
                CreateEnemy("Scarecrow", 4);
            }
            else if (nVar.GLVR <= 40)
            {
                CreateEnemy("Giant_Goblin", 4);
                CreateEnemy("Red_Ghost", 7);
                CreateEnemy("Scarecrow", 5);
            }
            else if (nVar.GLVR <= 42)
            {
                CreateEnemy("Giant_Goblin", 3);
                CreateEnemy("Red_Ghost", 6);
                CreateEnemy("Scarecrow", 5);
                CreateEnemy("Blue_Ghost", 3);
            }
            else if (nVar.GLVR <= 44)
            {
                CreateEnemy("Giant_Goblin", 2);
                CreateEnemy("Red_Ghost", 5);
                CreateEnemy("Scarecrow", 6);
                CreateEnemy("Blue_Ghost", 4);
            }
            else if (nVar.GLVR <= 46)
            {
                CreateEnemy("Red_Ghost", 4);
                CreateEnemy("Scarecrow", 7);
                CreateEnemy("Blue_Ghost", 5);
            }
            else if (nVar.GLVR <= 48)
            {
                CreateEnemy("Red_Ghost", 3);
                CreateEnemy("Scarecrow", 6);
                CreateEnemy("Blue_Ghost", 5);
                CreateEnemy("Dark_Scarecrow", 3);
            }
            else if (nVar.GLVR <= 50)
            {
                CreateEnemy("Red_Ghost", 2);
                CreateEnemy("Scarecrow", 5);
                CreateEnemy("Blue_Ghost", 6);
                CreateEnemy("Dark_Scarecrow", 4);
            }
            else if (nVar.GLVR <= 52)
            {
                CreateEnemy("Scarecrow", 4);
                CreateEnemy("Blue_Ghost", 7);
                CreateEnemy("Dark_Scarecrow", 5);
            }
            else if (nVar.GLVR <= 54)
            {
                CreateEnemy("Scarecrow", 3);
                CreateEnemy("Blue_Ghost", 6);
                CreateEnemy("Dark_Scarecrow", 5);
                CreateEnemy("Dark_Ghost", 3);
            }
            else if (nVar.GLVR <= 56)
            {
                CreateEnemy("Scarecrow", 2);
                CreateEnemy("Blue_Ghost", 5);
                CreateEnemy("Dark_Scarecrow", 6);
                CreateEnemy("Dark_Ghost", 4);
            }
            else if (nVar.GLVR <= 58)
            {
                CreateEnemy("Blue_Ghost", 4);
                CreateEnemy("Dark_Scarecrow", 7);
                CreateEnemy("Dark_Ghost", 5);
            }
            else if (nVar.GLVR <= 60)
            {
                CreateEnemy("Blue_Ghost", 3);
                CreateEnemy("Dark_Scarecrow", 6);
                CreateEnemy("Dark_Ghost", 5);
                CreateEnemy("Bison_Eye", 3);
            }
            else if (nVar.GLVR <= 62)
            {
                CreateEnemy("Blue_Ghost", 2);
                CreateEnemy("Dark_Scarecrow", 5);
                CreateEnemy("Dark_Ghost", 6);
                CreateEnemy("Bison_Eye", 4);
            }
            else if (nVar.GLVR <= 64)
            {
                CreateEnemy("Dark_Scarecrow", 4);
                CreateEnemy("Dark_Ghost", 7);
                CreateEnemy("Bison_Eye", 5);
            }
            else if (nVar.GLVR <= 66)
            {
                CreateEnemy("Dark_Scarecrow", 3);
                CreateEnemy("Dark_Ghost", 6);
                CreateEnemy("Bison_Eye", 5);
                CreateEnemy("Spiky", 3);
            }
            else if (nVar.GLVR <= 68)
            {
                CreateEnemy("Dark_Scarecrow", 2);
                CreateEnemy("Dark_Ghost", 5);
                CreateEnemy("Bison_Eye", 6);
                CreateEnemy("Spiky", 4);
            }
            else if (nVar.GLVR <= 70)
            {
                CreateEnemy("Dark_Ghost", 4);
                CreateEnemy("Bison_Eye", 7);
                CreateEnemy("Spiky", 5);
            }
            else if (nVar.GLVR <= 72)
            {
                CreateEnemy("Dark_Ghost", 3);
                CreateEnemy("Bison_Eye", 6);
                CreateEnemy("Spiky", 5);
                CreateEnemy("Bison_Horn", 3);
            }
            else if (nVar.GLVR <= 74)
            {
                CreateEnemy("Dark_Ghost", 2);
                CreateEnemy("Bison_Eye", 5);
                CreateEnemy("Spiky", 6);
                CreateEnemy("Bison_Horn", 4);
            }
            else if (nVar.GLVR <= 76)
            {
                CreateEnemy("Bison_Eye", 4);
                CreateEnemy("Spiky", 7);
                CreateEnemy("Bison_Horn", 5);
            }
            else if (nVar.GLVR <= 78)
            {
                CreateEnemy("Bison_Eye", 3);
                CreateEnemy("Spiky", 6);
                CreateEnemy("Bison_Horn", 5);
                CreateEnemy("Dark_Spiky", 3);
            }
            else if (nVar.GLVR <= 80)
            {
                CreateEnemy("Bison_Eye", 2);
                CreateEnemy("Spiky", 5);
                CreateEnemy("Bison_Horn", 6);
                CreateEnemy("Dark_Spiky", 4);
            }
            else if (nVar.GLVR <= 82)
            {
                CreateEnemy("Spiky", 4);
                CreateEnemy("Bison_Horn", 7);
                CreateEnemy("Dark_Spiky", 5);
            }
            else if (nVar.GLVR <= 84)
            {
                CreateEnemy("Spiky", 3);
                CreateEnemy("Bison_Horn", 6);
                CreateEnemy("Dark_Spiky", 5);
                CreateEnemy("Bison_Hell", 3);
            }
            else if (nVar.GLVR <= 86)
            {
                CreateEnemy("Spiky", 2);
                CreateEnemy("Bison_Horn", 5);
                CreateEnemy("Dark_Spiky", 6);
                CreateEnemy("Bison_Hell", 4);
            }
            else if (nVar.GLVR <= 88)
            {
                CreateEnemy("Bison_Horn", 4);
                CreateEnemy("Dark_Spiky", 7);
                CreateEnemy("Bison_Hell", 5);
            }
            else if (nVar.GLVR <= 90)
            {
                CreateEnemy("Bison_Horn", 3);
                CreateEnemy("Dark_Spiky", 6);
                CreateEnemy("Bison_Hell", 5);
                CreateEnemy("Purple_Crystal", 3);
            }
            else if (nVar.GLVR <= 92)
            {
                CreateEnemy("Bison_Horn", 2);
                CreateEnemy("Dark_Spiky", 5);
                CreateEnemy("Bison_Hell", 6);
                CreateEnemy("Purple_Crystal", 4);
            }
            else if (nVar.GLVR <= 94)
            {
                CreateEnemy("Dark_Spiky", 4);
                CreateEnemy("Bison_Hell", 7);
                CreateEnemy("Purple_Crystal", 5);
            }
            else if (nVar.GLVR <= 96)
            {
                CreateEnemy("Dark_Spiky", 4);
                CreateEnemy("Bison_Hell", 6);
                CreateEnemy("Purple_Crystal", 6);
                CreateEnemy("Dark_Crystal", 3);
            }
            else if (nVar.GLVR <= 98)
            {
                CreateEnemy("Dark_Spiky", 4);
                CreateEnemy("Bison_Hell", 5);
                CreateEnemy("Purple_Crystal", 7);
                CreateEnemy("Dark_Crystal", 5);
            }
            else if (nVar.GLVR <= 99)
            {
                CreateEnemy("Dark_Spiky", 7);
                CreateEnemy("Bison_Hell", 4);
                CreateEnemy("Purple_Crystal", 7);
                CreateEnemy("Dark_Crystal", 6);
            }
            else if (nVar.GLVR <= 100)
            {
                // At level 100 the mix depends on nVar.GLVC. Any value other than 1, 2 or 3 spawns
                // nothing.
                if (nVar.GLVC == 1)
                {
                    CreateEnemy("Light_Devil", 4);
                    CreateEnemy("Fire_Devil", 5);
                    CreateEnemy("Frost_Devil", 5);
                    CreateEnemy("The_Devil", 4);
                }
                else if (nVar.GLVC == 2)
                {
                    CreateEnemy("Light_Devil", 5);
                    CreateEnemy("Fire_Devil", 6);
                    CreateEnemy("Frost_Devil", 6);
                    CreateEnemy("The_Devil", 5);
                }
                else if (nVar.GLVC == 3)
                {
                    CreateEnemy("Light_Devil", 4);
                    CreateEnemy("Fire_Devil", 5);
                    CreateEnemy("Frost_Devil", 5);
                    CreateEnemy("The_Devil", 3);

                    // A weight of 1000 exceeds every roll (1 to 200), so once nVar.DayNight_Circle
                    // reaches 0.6 with nVar.Boss at 0, the boss spawns on the next tick.
                    // CreateEnemy then sets nVar.Boss to 1, which keeps this test false on later
                    // ticks while it stays 1.
                    if (nVar.DayNight_Circle >= 0.6f && nVar.Boss == 0)
                    {
                        CreateEnemy("The_Devil_Boss", 1000);
                    }
                }
            }
        }
    }

    /// <summary>
    /// eRange is a weight out of 200: 0 or less never spawns, and 200 or more always spawns. eName
    /// must equal both a branch below and a child of Enemy_All, because the skin is found by that
    /// name.
    /// </summary>
    void CreateEnemy(string eName, int eRange)
    {
        // The int overload of Random.Range excludes its upper bound, so the roll is 1 to 200 and
        // the spawn chance is eRange/200.
        RandCreate = UnityEngine.Random.Range(1, 201);
        if (RandCreate <= eRange)
        {
            // Shape table. eOffset and eSize become the BoxCollider2D offset and size, and
            // sPosition is where the Stunned marker sits relative to the enemy. Each name
            // SettingEnemy passes matches one branch, and each branch sets Walk.
            if (eName == "Green_Wing")
            {
                ePosition = "Walk";
                eOffset = new Vector2(19, 42);
                eSize = new Vector2(38, 28);
                sPosition = new Vector2(15, 62);
            }
            else if (eName == "Red_Poisonous")
            {
                ePosition = "Walk";
                eOffset = new Vector2(23, 20);
                eSize = new Vector2(46, 40);
                sPosition = new Vector2(19, 42);
            }
            else if (eName == "One_Eye")
            {
                ePosition = "Walk";
                eOffset = new Vector2(23, 46);
                eSize = new Vector2(46, 33);
                sPosition = new Vector2(16, 64);
            }
            else if (eName == "Goblin")
            {
                ePosition = "Walk";
                eOffset = new Vector2(16, 30);
                eSize = new Vector2(32, 60);
                sPosition = new Vector2(15, 64);
            }
            else if (eName == "Giant_Goblin")
            {
                ePosition = "Walk";
                eOffset = new Vector2(17, 43);
                eSize = new Vector2(34, 86);
                sPosition = new Vector2(18, 90);
            }
            else if (eName == "Red_Ghost")
            {
                ePosition = "Walk";
                eOffset = new Vector2(22, 37);
                eSize = new Vector2(44, 47);
                sPosition = new Vector2(14, 61);
            }
            else if (eName == "Scarecrow")
            {
                ePosition = "Walk";
                eOffset = new Vector2(17, 32);
                eSize = new Vector2(34, 64);
                sPosition = new Vector2(16, 70);
            }
            else if (eName == "Blue_Ghost")
            {
                ePosition = "Walk";
                eOffset = new Vector2(22, 37);
                eSize = new Vector2(44, 47);
                sPosition = new Vector2(14, 61);
            }
            else if (eName == "Dark_Scarecrow")
            {
                ePosition = "Walk";
                eOffset = new Vector2(17, 32);
                eSize = new Vector2(34, 64);
                sPosition = new Vector2(16, 70);
            }
            else if (eName == "Dark_Ghost")
            {
                ePosition = "Walk";
                eOffset = new Vector2(22, 37);
                eSize = new Vector2(44, 47);
                sPosition = new Vector2(14, 61);
            }
            else if (eName == "Bison_Eye")
            {
                ePosition = "Walk";
                eOffset = new Vector2(26, 33);
                eSize = new Vector2(52, 60);
                sPosition = new Vector2(19, 70);
            }
            else if (eName == "Spiky")
            {
                ePosition = "Walk";
                eOffset = new Vector2(17, 64);
                eSize = new Vector2(35, 43);
                sPosition = new Vector2(15, 88);
            }
            else if (eName == "Bison_Horn")
            {
                ePosition = "Walk";
                eOffset = new Vector2(28, 47);
                eSize = new Vector2(55, 70);
                sPosition = new Vector2(18, 86);
            }
            else if (eName == "Dark_Spiky")
            {
                ePosition = "Walk";
                eOffset = new Vector2(17, 65);
                eSize = new Vector2(53, 67);
                sPosition = new Vector2(15, 86);
            }
            else if (eName == "Bison_Hell")
            {
                ePosition = "Walk";
                eOffset = new Vector2(28, 48);
                eSize = new Vector2(55, 81);
                sPosition = new Vector2(20, 106);
            }
            else if (eName == "Purple_Crystal" || eName == "Dark_Crystal")
            {
                ePosition = "Walk";
                eOffset = new Vector2(37, 51);
                eSize = new Vector2(75, 79);
                sPosition = new Vector2(31, 97);
            }
            else if (eName == "Light_Devil" || eName == "Fire_Devil" || eName == "Frost_Devil" || eName == "The_Devil")
            {
                ePosition = "Walk";
                eOffset = new Vector2(28, 62);
                eSize = new Vector2(56, 101);
                sPosition = new Vector2(25, 111);
            }
            else if (eName == "The_Devil_Boss")
            {
                ePosition = "Walk";
                eOffset = new Vector2(50, 110);
                eSize = new Vector2(100, 220);
                sPosition = new Vector2(45, 210);
                // Set when the boss is created rather than when it dies, so the guard in
                // SettingEnemy blocks a second boss from this spawn on.
                nVar.Boss = 1;
            }

            // Walk picks one of lanes 1 to 3 and Fly one of lanes 4 to 6, with equal odds. Each
            // lane keeps its own counter, so enemies in the same lane get distinct sorting orders
            // until the counter wraps.
            if (ePosition == "Walk")
            {
                RandPosition = UnityEngine.Random.Range(1, 4); //1,2,3
                if (RandPosition == 1)
                {
                    nP = P1;
                    // The reset is checked before the value is used. An Inspector value at or past
                    // the bound restarts at the base on first use, while a value below the base is
                    // used as is and counts up from there.
                    if (L1 >= 10191) { L1 = 10104; }
                    nL = L1;
                    L1 += 3;
                }
                else if (RandPosition == 2)
                {
                    nP = P2;
                    if (L2 >= 10291) { L2 = 10204; }
                    nL = L2;
                    L2 += 3;
                }
                else if (RandPosition == 3)
                {
                    nP = P3;
                    if (L3 >= 10391) { L3 = 10304; }
                    nL = L3;
                    L3 += 3;
                }
            }
            else if (ePosition == "Fly")
            {
                RandPosition = UnityEngine.Random.Range(4, 7); //4,5,6
                if (RandPosition == 4)
                {
                    nP = P4;
                    if (L4 >= 10491) { L4 = 10404; }
                    nL = L4;
                    L4 += 3;
                }
                else if (RandPosition == 5)
                {
                    nP = P5;
                    if (L5 >= 10591) { L5 = 10504; }
                    nL = L5;
                    L5 += 3;
                }
                else if (RandPosition == 6)
                {
                    nP = P6;
                    if (L6 >= 10691) { L6 = 10604; }
                    nL = L6;
                    L6 += 3;
                }
            }

            // Spawned at the origin with the spawner's rotation, then reparented.
            // worldPositionStays false keeps local coordinates, and the world position is set on
            // the next step anyway.
            GameObject Enemy = Instantiate(Enemy_All, new Vector3(0, 0, 0), transform.rotation);
            // Searches the scene for the object named Enemy on every spawn. If none exists, Find
            // returns null and this line throws before the clone is positioned.
            Enemy.transform.SetParent(GameObject.Find("Enemy").transform, false);
            // The Vector2 converts to a Vector3 with z 0. For example, lane 2 with BGate at x 50
            // puts the enemy at (250, 130).
            Enemy.transform.position = new Vector2(BGate.transform.position.x + 200, nP);
            Enemy.GetComponent<BoxCollider2D>().offset = eOffset;
            Enemy.GetComponent<BoxCollider2D>().size = eSize;
            // Stores a snapshot of the Warrior's position at spawn time, not a live reference.
            Enemy.GetComponent<EnemyScript>().Warrior_Position = new Vector2(Warrior.transform.position.x, Warrior.transform.position.y);
            Enemy.GetComponent<EnemyScript>().eName = eName;

            // Activates only the skin named after the type. For a missing child, Find returns null
            // and .gameObject then throws.
            GameObject eSkin = Enemy.transform.Find(eName).gameObject;
            eSkin.SetActive(true);

            GameObject Move = eSkin.transform.Find("Enemy_Move").gameObject;
            // Sorting orders are negated, so a larger nL draws further back. In lane 1 the first
            // move sprite gets -10104 and the next -10107, so newer spawns render behind older
            // ones. Within one enemy, from top to bottom, the order is Stunned (nL - 1), move
            // (nL), attack (nL + 1), death (nL + 2), then the boss Background (nL + 3). Lane 1
            // sits near -10100 and lane 3 near -10300, so the lower lane (y 120) draws in front.
            Move.GetComponent<SpriteRenderer>().sortingOrder = 0 - nL;
            GameObject Attack = eSkin.transform.Find("Enemy_Attack").gameObject;
            Attack.GetComponent<SpriteRenderer>().sortingOrder = 0 - (nL + 1);
            GameObject Death = eSkin.transform.Find("Enemy_Death").gameObject;
            Death.GetComponent<SpriteRenderer>().sortingOrder = 0 - (nL + 2);

            GameObject Stunned = Enemy.transform.Find("Stunned").gameObject;
            Stunned.GetComponent<SpriteRenderer>().sortingOrder = 0 - (nL-1);
            // Placed in world space relative to the enemy, which is already at its spawn point.
            // The marker then starts hidden.
            Stunned.transform.position = new Vector2(Enemy.transform.position.x + sPosition.x, Enemy.transform.position.y + sPosition.y);
            Stunned.SetActive(false);

            if (eName == "The_Devil_Boss")
            {
                GameObject Background = eSkin.transform.Find("Background").gameObject;
                // Only the boss skin has a Background child. It sits one step below the death
                // sprite in draw order.
                Background.GetComponent<SpriteRenderer>().sortingOrder = 0 - (nL + 3);
            }
        }
    }
}
