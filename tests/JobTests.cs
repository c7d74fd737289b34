/*
 * Drives the game through one player task per test: the main menu's load and quit screens, new
 * games, nights and waves, shooting, levels, potions, skills, buildings and land, offers, allies,
 * panels, saving, game over, victory, sounds, achievements and effects. Each test starts from the
 * Play base, which loads scene 0 and steps it once, so most tests call StartPlaying and then move
 * time with Wait or Engine.Step. State is preset and read through the static nVar fields and
 * PlayerPrefs. Select followed by ClickButton, ClickTile or ClickIcon stands in for pressing a
 * named UI button.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class JobTests : Play
{
    [Fact]
    public void Job02_LoadAGame_ShowsEachSaveAndOpensTheLastSave()
    {
        // BLoad is clicked twice: first with this test's empty prefs, where both slots show a
        // dash, and again after the keys below are written, so the label is rebuilt from them.
        Select("BLoad");
        Script<GameScriptMenu>().ClickButton();
        Assert.True(Active("Label_Load"));
        Assert.Equal("-", TextOf("Label_Load/BLastSave/Text"));
        Assert.Equal("-", TextOf("Label_Load/BAutoSave/Text_AS"));

        // The label joins PLV, PXP, GLV and GLVR, which is why those four keys are set; Wood is
        // set only to check later that loading restores it.
        PlayerPrefs.SetInt("PLV", 3);
        PlayerPrefs.SetInt("PXP", 20);
        PlayerPrefs.SetInt("GLV", 2);
        PlayerPrefs.SetInt("GLVR", 2);
        PlayerPrefs.SetInt("Wood", 777);
        Script<GameScriptMenu>().ClickButton();
        Assert.Equal("弓箭手Lv.3经验值20-恶魔之门Lv.2/2", TextOf("Label_Load/BLastSave/Text"));

        // Loading the last save switches to scene 1; Wait(0.1f) runs Math.Round(0.1 × 60) = 6
        // steps, and by then the saved values are back in nVar.
        Select("BLastSave");
        Script<GameScriptMenu>().ClickButton();
        Wait(0.1f);
        Assert.Equal(1, Engine.SceneIndex);
        Assert.Equal(1, GameScriptMenu.GameLoading);
        Assert.Equal(3, nVar.PLV);
        Assert.Equal(777, nVar.Wood);
    }

    [Fact]
    public void Job03_QuitFromTheMenu_OpensAndClosesThePanelAndQuits()
    {
        // The quit label replaces Panel_Menu/Label and BQuitNo brings it back; only BQuitYes sets
        // Engine.QuitRequested.
        Select("BQuit");
        Script<GameScriptMenu>().ClickButton();
        Assert.True(Active("Label_Quit"));
        Assert.False(Active("Panel_Menu/Label"));
        Select("BQuitNo");
        Script<GameScriptMenu>().ClickButton();
        Assert.False(Active("Label_Quit"));
        Assert.True(Active("Panel_Menu/Label"));
        Select("BQuitYes");
        Script<GameScriptMenu>().ClickButton();
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void Job04_NewGameAndStartTip_TimeRunsAfterTheTipAndTheTipFades()
    {
        // While the start tip is up, time is stopped, so the day-night value does not move over 60
        // steps.
        NewGame();
        Assert.Equal(1, nVar.StartTip);
        Assert.True(Active("StartTip"));
        float circle = nVar.DayNight_Circle;
        Wait(1);
        Assert.Equal(circle, nVar.DayNight_Circle);

        // StartTipOK resumes time and starts the cycle at 0.5; two seconds (120 steps) later the
        // value has advanced and the tip has faded out.
        Script<GameScript>().StartTipOK();
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0.5f, nVar.DayNight_Circle);
        Wait(2);
        Assert.True(nVar.DayNight_Circle > 0.5f);
        Assert.False(Active("StartTip"));
    }

    [Fact]
    public void Job05_DayNightAndGateLevels_NightFallsWithAnAutosaveAndTheGateRises()
    {
        // Wait(22) runs 1320 steps, enough for the first day to end: the night starts with GLVC 1
        // and the autosave keys ending in _AS hold 1.
        StartPlaying();
        Wait(22);
        Assert.True(nVar.DayNight);
        Assert.Equal(1, nVar.GLVC);
        Assert.Equal(1, PlayerPrefs.GetInt("PLV_AS"));
        Assert.Equal(1, PlayerPrefs.GetInt("GLV_AS"));

        // skip the rest of the night and the next day
        nVar.DayNight = false;
        // With DayNight false and the cycle at 0.999, 12 steps finish the day, and the new night
        // brings GLV and GLVR to 2.
        nVar.DayNight_Circle = 0.999f;
        Wait(0.2f);
        Assert.True(nVar.DayNight);
        Assert.Equal(2, nVar.GLV);
        Assert.Equal(2, nVar.GLVR);

        // ClickGLD lowers GLVR to 1 and leaves DayNight false; ClickGLA then raises it back, no
        // higher than GLV.
        Script<GameScript>().ClickGLD();
        Assert.Equal(1, nVar.GLVR);
        Assert.False(nVar.DayNight);
        Script<GameScript>().ClickGLA();
        Assert.Equal(2, nVar.GLVR);
    }

    [Fact]
    public void Job06_EnemyWavesAndTheWarrior_EnemiesComeHitTheCastleAndTheWarriorHitsBack()
    {
        StartPlaying();
        Wait(22);
        // Keeps the first EnemyScript found under Enemy, stepping up to 600 times until one
        // exists; it must appear beyond x 1500.
        EnemyScript first = null;
        for (int i = 0; i < 600 && first == null; i++)
        {
            Engine.Step();
            foreach (Transform child in Obj("Enemy").transform) { first = first ?? child.GetComponent<EnemyScript>(); }
        }
        Assert.Equal("Green_Wing", first.eName);
        Assert.True(first.transform.position.x > 1500);
        Engine.Step();
        // The enemy walks left until it reaches ET.x, at most 1200 steps; one more step lets the
        // warrior switch from guard to attack.
        for (int i = 0; i < 1200 && first.transform.position.x > first.ET.x; i++) { Engine.Step(); }
        Engine.Step();
        Assert.True(Active("Warrior/Sword_Attack"));
        Assert.False(Active("Warrior/Sword_Guard"));
        // Over 180 more steps the enemy brings C_HP below 1100 and the warrior's sword lowers the
        // enemy's HP.
        Wait(3);
        Assert.True(nVar.C_HP < 1100);
        Assert.True(first.HP < first.HP_Max);
    }

    [Fact]
    public void Job07_Shooting_AnArrowFliesHitsAndFireArrowsBurn()
    {
        StartPlaying();
        EnemyScript enemy = Spawn("Green_Wing");
        Approach(enemy);
        // A press held for one step fires one arrow, taking ArrowA from 100 to 99; the loop then
        // waits up to 120 steps for the hit to set E_Status_Time.
        Engine.SetMouseButton(0, true);
        Engine.Step();
        Engine.SetMouseButton(0, false);
        Assert.Equal(99, nVar.ArrowA);
        Assert.NotNull(GameObject.Find("Arrow(Clone)"));
        for (int i = 0; i < 120 && nVar.E_Status_Time == 0; i++) { Engine.Step(); }
        Assert.True(enemy.HP < enemy.HP_Max);
        Assert.NotNull(GameObject.Find("TextDamage(Clone)"));
        // One more step lets the enemy box show the hit enemy's name.
        Engine.Step();
        Assert.True(Active("Box_Enemy"));
        Assert.Equal("Green Wing", TextOf("E_Name"));

        // After a second, W selects Fire; a fire shot at (600, 100) takes 35 from 515 mana,
        // leaving 480, and two seconds later a Fire_Burn object exists.
        Wait(1);
        Engine.PressKey(KeyCode.W);
        Engine.Step();
        Assert.Equal("Fire", nVar.PAT);
        Engine.MousePosition = new Vector3(600, 100, 0);
        Engine.SetMouseButton(0, true);
        Engine.Step();
        Engine.SetMouseButton(0, false);
        Assert.Equal(515f - 35f, nVar.PMP, 0);
        Wait(2);
        Assert.NotNull(GameObject.Find("Fire_Burn(Clone)"));
    }

    [Fact]
    public void Job08_KillsAndLevels_AKillGivesExperienceGoldAndALevel()
    {
        StartPlaying();
        nVar.PXP = 10; // a few kills already made
        EnemyScript enemy = Spawn("Green_Wing");
        Approach(enemy);
        enemy.HP = 1; // worn down by the warrior and earlier arrows
        // The button stays held while the loop steps, up to 120 times, until PLV leaves 1; Gold is
        // read before each step, so it holds the value from just before the killing step and the
        // kill must add exactly 2.
        Engine.SetMouseButton(0, true);
        int gold = nVar.Gold;
        for (int i = 0; i < 120 && nVar.PLV == 1; i++) { gold = nVar.Gold; Engine.Step(); }
        Engine.SetMouseButton(0, false);
        Assert.Equal(2, nVar.PLV);
        Assert.Equal(4, nVar.PSP);
        Assert.Equal(3, nVar.PXP);
        Assert.Equal(32, nVar.PXP_Max);
        Assert.Equal(gold + 2, nVar.Gold);
        // The level-up text and effect appear on the step after the level changes.
        Engine.Step();
        Assert.Equal("升级！", TextOf("QNoArrows/Text"));
        Assert.NotNull(GameObject.Find("LevelupEffect(Clone)"));
    }

    [Fact]
    public void Job09_Potions_GreenHealsTheCastleAndBlueGivesMana()
    {
        StartPlaying();
        nVar.C_HP = 300; // worn down by the night
        nVar.PMP = 100;
        // Key A drinks the only green bottle; over 5.5 s (330 steps) C_HP must rise from 300 by at
        // least 10 × 55 = 550, to 850 or more, and UseG is back to 0.
        Engine.PressKey(KeyCode.A);
        Engine.Step();
        Assert.Equal(0, nVar.BottleG);
        Wait(5.5f);
        Assert.True(nVar.C_HP >= 300 + 10 * 55);
        Assert.Equal(0, nVar.UseG);

        // Mana must rise from 100 by at least CeilToInt(515 × 0.6) = 309, to 409 or more.
        Select("Bottle_Blue");
        Script<PlayerScript>().ClickIcon();
        Assert.Equal(0, nVar.BottleB);
        Assert.True(nVar.PMP >= 100 + Mathf.CeilToInt(515 * 0.6f));
    }

    [Fact]
    public void Job10_SkillPointsAndStatusPanel_APointRaisesTheSkillAndThePanelShowsIt()
    {
        StartPlaying();
        // A new game's two skill points go to SK_AD and SK_C_HP_Max; two steps let the status
        // panel redraw its texts before they are read.
        Script<GameScript>().Pn_Status();
        Assert.True(Active("Panel_Status"));
        Script<GameScript>().SK_AD();
        Script<GameScript>().SK_C_HP_Max();
        Engine.Step();
        Engine.Step();
        Assert.Equal(0, nVar.PSP);
        Assert.Equal(100, nVar.mAD);
        Assert.Equal(1250f, nVar.mC_HP_Max);
        Assert.Equal("Lv.1", TextOf("spAD"));
        Assert.Equal("85 - 100", TextOf("vAttack"));
        Assert.Equal("0", TextOf("vSP"));
    }

    [Fact]
    public void Job11_PassiveSkills_BoughtWithResourcesAndPrerequisite()
    {
        StartPlaying();
        Rich(); // resources of a long game
        nVar.PSP = 15;
        // Fifteen SK_AD calls with PSP 15 lift spAD to 15, the level the HeadShot tooltip asks
        // for; buying then costs 1000 wood and disables its button.
        for (int i = 0; i < 15; i++) { Script<GameScript>().SK_AD(); }
        Script<PlayerScript>().Buy_HeadShot_Enter();
        Assert.True(Active("PSTip"));
        Assert.Equal("*需要技能：箭支Lv.15", TextOf("PSTip/Remark"));
        Script<PlayerScript>().Buy_HeadShot_Click();
        Assert.Equal(1, nVar.PS_HeadShot);
        Assert.Equal(4000, nVar.Wood);
        Assert.False(Obj("PS/PSHeadShot").GetComponent<Button>().interactable);
        // After one step mAD must be CeilToInt((50 + 25 + 15 × 25) × 1.5) = CeilToInt(450 × 1.5) =
        // 675.
        Engine.Step();
        Assert.Equal(Mathf.CeilToInt((50 + 25 + 15 * 25) * 1.5f), nVar.mAD);
    }

    [Fact]
    public void Job12_ResourcesBuildingsAndLand_UpgradeBuyBuildHarvestDemolishAndPurchase()
    {
        StartPlaying();
        // At the start, the first sawmill upgrade takes Wood_Lv to 2 and uses up all the wood;
        // after Rich, hovering shows 500 as the next price.
        Script<GameScript>().Pn_FAC();
        Script<GameScript>().ClickBuilding_Sawmill();
        Assert.Equal(2, nVar.Wood_Lv);
        Assert.Equal(0, nVar.Wood);
        Assert.Equal(50, nVar.Gold);
        Rich(); // resources of a long game
        Script<GameScript>().HoverBuilding_Sawmill();
        Assert.Equal("500", TextOf("vTSawmill/SB/Wood/Text"));

        // Clicking T2 opens the buy box; BLand empties T2 for 150 wood (5000 to 4850), and BForest
        // then sets it to S with 20 in T2C.
        Select("T2");
        Script<GameScript>().ClickTile();
        Assert.True(Active("QBox/Buy"));
        Select("BLand");
        Script<GameScript>().ClickTile();
        Assert.Equal("", nVar.T2);
        Assert.Equal(4850, nVar.Wood);
        Select("T2");
        Script<GameScript>().ClickTile();
        Select("BForest");
        Script<GameScript>().ClickTile();
        Assert.Equal("S", nVar.T2);
        Assert.Equal(20, nVar.T2C);

        // Clicking the forest starts a harvest: after 3 s (180 steps) T2C has dropped by one and
        // wood has grown by at least 6 + 2 × 2 = 10.
        Select("T2");
        Script<GameScript>().ClickTile();
        int wood = nVar.Wood;
        Wait(3);
        Assert.Equal(19, nVar.T2C);
        Assert.True(nVar.Wood >= wood + 6 + 2 * 2);

        // T2x with BDemolish clears the tile, and BuyAA adds 100 arrows to the starting 100.
        Select("T2x");
        Script<GameScript>().ClickTile();
        Select("BDemolish");
        Script<GameScript>().ClickTile();
        Assert.Equal("", nVar.T2);
        Select("BuyAA");
        Script<GameScript>().ClickTile();
        Assert.Equal(200, nVar.ArrowA);

        nVar.T1C = 1; // the forest's last harvest
        Select("T1");
        Script<GameScript>().ClickTile();
        // With Wood_Bar zeroed, 150 steps must add exactly 2 × (6 + 2 × 2) = 20 wood, and the tile
        // whose T1C was 1 is cleared.
        nVar.Wood_Bar = 0;
        wood = nVar.Wood;
        Wait(2.5f);
        Assert.Equal(wood + 2 * (6 + 2 * 2), nVar.Wood);
        Assert.Equal("", nVar.T1);
    }

    [Fact]
    public void Job13_OffersFromThePeople_AnOfferAppearsAndIsAcceptedOrDeclined()
    {
        StartPlaying();
        // PeopleTime is private, so it is set to 2 through reflection; 120 steps later the offer
        // shows.
        FieldInfo time = typeof(PlayerScript).GetField("PeopleTime", BindingFlags.Instance | BindingFlags.NonPublic);
        time.SetValue(Script<PlayerScript>(), 2); // the offer's time has nearly come
        Wait(2);
        Assert.True(Active("PeopleTip"));
        Rich();
        int damage = nVar.BaseDamage, hp = nVar.BaseHP;
        // Accepting hides the tip, raises BaseDamage or BaseHP, and takes PeopleWood from the 5000
        // wood set by Rich.
        Script<PlayerScript>().People_Accept();
        Assert.False(Active("PeopleTip"));
        Assert.True(nVar.BaseDamage + nVar.BaseHP > damage + hp);
        Assert.Equal(5000 - nVar.PeopleWood, nVar.Wood);

        // A second offer is brought on the same way to check that declining also hides it.
        time.SetValue(Script<PlayerScript>(), 2);
        Wait(2);
        Assert.True(Active("PeopleTip"));
        Script<PlayerScript>().People_Decline();
        Assert.False(Active("PeopleTip"));
    }

    [Fact]
    public void Job14_AlliesAndSpecialSkills_TheStonemanSellsRollingStoneWhichHitsEnemies()
    {
        StartPlaying();
        nVar.PLV = 30; // a long game's level
        Rich();
        // With PLV 30 and Rich, one step shows the Stoneman; Engine.Send calls its OnMouseDown
        // directly to open its offer.
        Engine.Step();
        Assert.True(Active("Stoneman"));
        Engine.Send(Script<Script_Stoneman>(), "OnMouseDown", null);
        Assert.Equal("石头人", TextOf("PeopleTip/Head"));
        Script<PlayerScript>().People_Accept();
        Assert.Equal(1, nVar.NS_RollingStone);
        Engine.Step();
        Assert.True(Active("UseRollingStone"));

        // After the enemy walks for 3 s, Space at (700, 300) casts the stone for 100 mana; the
        // loop steps up to 300 times until Stone_Ground is set.
        EnemyScript enemy = Spawn("Red_Poisonous");
        Wait(3);
        Engine.MousePosition = new Vector3(700, 300, 0);
        Engine.PressKey(KeyCode.Space);
        float mana = nVar.PMP;
        Engine.Step();
        Assert.Equal(mana - 100, nVar.PMP, 0);
        for (int i = 0; i < 300 && !enemy.Stone_Ground; i++) { Engine.Step(); }
        Assert.True(enemy.HP < enemy.HP_Max);

        // At PLV 50 the Wizard's offer is taken the same way, and a one-step right click with 500
        // mana creates a Thunderbolt.
        nVar.PLV = 50;
        Engine.Step();
        Engine.Send(Script<Script_Wizard>(), "OnMouseDown", null);
        Script<PlayerScript>().People_Accept();
        nVar.PMP = 500;
        Engine.SetMouseButton(1, true);
        Engine.Step();
        Engine.SetMouseButton(1, false);
        Assert.NotNull(GameObject.Find("Thunderbolt(Clone)"));
    }

    [Fact]
    public void Job15_PanelsAndPause_OnePanelAtATimeAndEscapePauses()
    {
        StartPlaying();
        // Opening FAC closes the status panel; the first Escape closes FAC and clears Panel_Mode.
        Script<GameScript>().Pn_Status();
        Script<GameScript>().Pn_FAC();
        Assert.False(Active("Panel_Status"));
        Assert.True(Active("BoxC"));
        Engine.PressKey(KeyCode.Escape);
        Engine.Step();
        Assert.False(Active("BoxC"));
        Assert.Equal("", nVar.Panel_Mode);

        // A second Escape, with no panel open, stops time and shows Panel_Menu until
        // Pn_Menu_Resume.
        Engine.PressKey(KeyCode.Escape);
        Engine.Step();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Active("Panel_Menu"));
        Script<GameScript>().Pn_Menu_Resume();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Active("Panel_Menu"));

        // Craft opens its panel, and a left click in the field at (700, 300) closes it.
        Select("Craft");
        Script<GameScript>().ClickButton();
        Assert.True(Active("Panel_Craft"));
        Engine.MousePosition = new Vector3(700, 300, 0);
        Engine.SetMouseButton(0, true);
        Engine.Step();
        Assert.False(Active("Panel_Craft"));
    }

    [Fact]
    public void Job16_SaveSoundSettingsAndQuitToMenu()
    {
        StartPlaying();
        // Before saving the label shows a dash; BSaveYes writes the game into PlayerPrefs,
        // including PLV 1 and the current Wood.
        Script<GameScript>().Pn_Menu();
        Select("BSave");
        Script<GameScript>().ClickButton();
        Assert.Equal("-", TextOf("Label_Save/Text"));
        Select("BSaveYes");
        Script<GameScript>().ClickButton();
        Assert.Equal("Complete", TextOf("Label_Save/Text_Top"));
        Assert.Equal(1, PlayerPrefs.GetInt("PLV"));
        Assert.Equal(nVar.Wood, PlayerPrefs.GetInt("Wood"));
        Select("BSaveBack");
        Script<GameScript>().ClickButton();
        Assert.True(Active("Panel_Menu/Label"));

        // SetVolumn_Music stores -20 under Volumn_Music; after quitting to scene 0 and starting a
        // new game, the music slider reads it back.
        Select("BSound");
        Script<GameScript>().ClickButton();
        Assert.True(Active("Label_Sound"));
        Script<GameScript>().SetVolumn_Music(-20f);
        Assert.Equal(-20f, PlayerPrefs.GetFloat("Volumn_Music"));
        Select("BSoundBack");
        Script<GameScript>().ClickButton();

        Select("BQuit");
        Script<GameScript>().ClickButton();
        Select("BQuitYes");
        Script<GameScript>().ClickButton();
        Engine.Step();
        Assert.Equal(0, Engine.SceneIndex);
        NewGame();
        Assert.Equal(-20f, Obj("VolumnSlider_Music").GetComponent<Slider>().value);
    }

    [Fact]
    public void Job17_GameOver_TheRedPanelFadesInThenTheMenu()
    {
        StartPlaying();
        Assert.False(Active("Panel_Game_Over"));
        nVar.C_HP = 0; // the castle has fallen
        // One step after C_HP reaches 0 the game is over; after 60 steps the panel is partly faded
        // in, and 420 steps later scene 0 is loaded.
        Engine.Step();
        Assert.True(nVar.Game_Over);
        Assert.True(Active("Panel_Game_Over"));
        Wait(1);
        float alpha = Obj("Panel_Game_Over").GetComponent<Image>().color.a;
        Assert.True(alpha > 0 && alpha < 1);
        Wait(7);
        Assert.Equal(0, Engine.SceneIndex);
    }

    [Fact]
    public void Job18_VictoryAndCredits_PastGateLevel100()
    {
        StartPlaying();
        // the boss of wave 100/3 is beaten and its night is over
        nVar.GLV = 100;
        nVar.GLVR = 100;
        nVar.GLVC = 3;
        nVar.GLVC_Max = 3;
        nVar.Boss = 2;
        nVar.DayNight = false;
        nVar.DayNight_Circle = 0.999f;
        // Twelve steps end that night, which wins the game; after 300 more steps the win label
        // shows, and ClickWin, ClickEnd and ClickCredit lead through the end text and credits back
        // to scene 0.
        Wait(0.2f);
        Assert.True(nVar.Game_Win);
        Assert.True(Active("Panel_Game_Win"));
        Wait(5);
        Assert.True(Active("Label_Win"));
        Script<GameScript>().ClickWin();
        Assert.True(Active("Label_End"));
        Script<GameScript>().ClickEnd();
        Assert.True(Active("Label_Credit"));
        Assert.Equal("Credit", TextOf("Panel_Game_Win/Text_Header"));
        Script<GameScript>().ClickCredit();
        Engine.Step();
        Assert.Equal(0, Engine.SceneIndex);
    }

    [Fact]
    public void Job19_Sounds_EachFlagPlaysOnceAndThemesSwap()
    {
        StartPlaying();
        // Each flag is consumed in one step, as Sound_Coin going back to 0 shows; the night theme
        // starts and the day theme is silent, then the day flag stops the night theme.
        nVar.Sound_Coin = 1;
        nVar.Sound_ThemeNight = 1;
        Engine.Step();
        Assert.Equal(0, nVar.Sound_Coin);
        Assert.True(Obj("Sd_Coin").GetComponent<AudioSource>().isPlaying);
        Assert.True(Obj("Sd_ThemeNight").GetComponent<AudioSource>().isPlaying);
        Assert.False(Obj("Sd_ThemeDay").GetComponent<AudioSource>().isPlaying);
        nVar.Sound_ThemeDay = 1;
        Engine.Step();
        Assert.False(Obj("Sd_ThemeNight").GetComponent<AudioSource>().isPlaying);
        nVar.Sound_ETD1BOSS = 1;
        Engine.Step();
        Assert.True(Obj("Sd_ETD1BOSS").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void Job20_Achievements_Level10EarnsItsBadgeInTheMenu()
    {
        // The Steam object is added by hand in the menu scene; one step is enough for aLV_100 to
        // read true.
        new GameObject("Steam").AddComponent<SteamScript>();
        Engine.Step();
        Assert.True(Script<SteamScript>().aLV_100);
        StartPlaying();
        nVar.PLV = 10; // a long game's level
        Engine.Step();
        // Back in scene 0 with PLV 10 reached, two steps let the menu set aLV_10 and enable its
        // badge button.
        SceneManager.LoadScene(0);
        Engine.Step();
        Engine.Step();
        Assert.True(Script<GameScriptMenu>().aLV_10);
        Assert.True(Script<GameScriptMenu>().bLV10.GetComponent<Button>().interactable);
    }

    [Fact]
    public void Job21_TooltipsAndEffects()
    {
        // Still in the menu, the torch light's alpha grows within 30 steps.
        float torch = Obj("TorchFireLight").GetComponent<SpriteRenderer>().color.a;
        Wait(0.5f);
        Assert.True(Obj("TorchFireLight").GetComponent<SpriteRenderer>().color.a > torch);

        StartPlaying();
        Script<PlayerScript>().UseArrowFire_Enter();
        Assert.True(Active("PSTip"));
        Assert.Equal("烈火箭", TextOf("PSTip/Head"));
        Script<PlayerScript>().UseArrowFire_Exit();
        Assert.False(Active("PSTip"));

        // E and a click at (600, 100) leave an Ice_Ground, found within 120 steps; it is wider
        // than 0.3 on the next step and gone 300 steps later.
        Engine.PressKey(KeyCode.E);
        Engine.Step();
        Engine.MousePosition = new Vector3(600, 100, 0);
        Engine.SetMouseButton(0, true);
        Engine.Step();
        Engine.SetMouseButton(0, false);
        for (int i = 0; i < 120 && GameObject.Find("Ice_Ground(Clone)") == null; i++) { Engine.Step(); }
        GameObject ice = GameObject.Find("Ice_Ground(Clone)");
        Engine.Step();
        Assert.True(ice.transform.localScale.x > 0.3f);
        Wait(5);
        Assert.Null(GameObject.Find("Ice_Ground(Clone)"));

        // Using the blue bottle creates a TextDamage object that rises over the next 12 steps.
        Select("Bottle_Blue");
        Script<PlayerScript>().ClickIcon();
        GameObject text = GameObject.Find("TextDamage(Clone)");
        float y = text.transform.position.y;
        Wait(0.2f);
        Assert.True(text.transform.position.y > y);
    }
}
