/*
 * Checks the game's limits: refused purchases, skill and building caps, empty arrows or mana, GLVR
 * bounds, a green potion cut short, frost and stun movement, an enemy dying before its blow lands,
 * and the two save slots. Each test starts a game, presets nVar, then steps the engine.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RuleTests : Play
{
    [Fact]
    public void NotEnoughResources_CancelSoundAndNothingSpent_ForLandBuildingsBuysAndPassiveSkills()
    {
        StartPlaying();
        nVar.Wood = 99;
        nVar.Gold = 50;
        nVar.spPR = 15;
        Select("T2");
        Script<GameScript>().ClickTile();
        // Sound_Cancel is reset before each press so every refusal is seen on its own; afterwards
        // no resource, tile, level, arrow count or skill has changed.
        foreach (string button in new[] { "BLand", "BuyAA", "BuyBG" })
        {
            nVar.Sound_Cancel = 0;
            Select(button);
            Script<GameScript>().ClickTile();
            Assert.Equal(1, nVar.Sound_Cancel);
        }
        nVar.Sound_Cancel = 0;
        Script<GameScript>().ClickBuilding_Sawmill();
        Assert.Equal(1, nVar.Sound_Cancel);
        nVar.Sound_Cancel = 0;
        Script<PlayerScript>().Buy_FastHand_Click();
        Assert.Equal(1, nVar.Sound_Cancel);
        Assert.Equal(99, nVar.Wood);
        Assert.Equal(50, nVar.Gold);
        Assert.Equal(1, nVar.BottleG);
        Assert.Equal("L", nVar.T2);
        Assert.Equal(1, nVar.Wood_Lv);
        Assert.Equal(100, nVar.ArrowA);
        Assert.Equal(0, nVar.PS_FastHand);
    }

    [Fact]
    public void PassiveSkillWithoutItsPrerequisite_IsNotBought()
    {
        StartPlaying();
        Rich();
        // Even with 5000 of each resource, RapidShot is refused while its required skill is
        // missing.
        Script<PlayerScript>().Buy_RapidShot_Click();
        Assert.Equal(1, nVar.Sound_Cancel);
        Assert.Equal(0, nVar.PS_RapidShot);
        Assert.Equal(5000, nVar.Wood);
    }

    [Fact]
    public void SkillAt20AndBuildingAtLevel10_GoNoHigher()
    {
        StartPlaying();
        Rich();
        nVar.spAD = 20;
        nVar.Wood_Lv = 10;
        // spAD at 20 and Wood_Lv at 10 rise no further, no wood is spent, and both of a new game's
        // skill points stay unused.
        Script<GameScript>().SK_AD();
        Script<GameScript>().ClickBuilding_Sawmill();
        Engine.Step();
        Assert.Equal(20, nVar.spAD);
        Assert.Equal(2, nVar.PSP);
        Assert.False(Obj("bAD").GetComponent<Button>().interactable);
        Assert.Equal(10, nVar.Wood_Lv);
        Assert.Equal(5000, nVar.Wood);
    }

    [Fact]
    public void NoArrowsAndNoMana_NoShotAndAMessage()
    {
        StartPlaying();
        // With no arrows a click shows a message and the craft hint but fires nothing; the message
        // is gone after 66 steps.
        nVar.ArrowA = 0;
        Engine.MousePosition = new Vector3(700, 300, 0);
        Engine.SetMouseButton(0, true);
        Engine.Step();
        Assert.Equal("箭支耗尽", TextOf("QNoArrows/Text"));
        Assert.True(Active("Box_Status/ArrowToCraft"));
        Assert.Null(GameObject.Find("Arrow(Clone)"));
        Engine.SetMouseButton(0, false);
        Wait(1.1f);
        Assert.False(Active("QNoArrows"));

        nVar.ArrowA = 10;
        // A Frost shot with 40 mana is refused: PAT falls back to Normal and no arrow is used.
        nVar.PAT = "Frost";
        nVar.PMP = 40;
        Engine.SetMouseButton(0, true);
        Engine.Step();
        Assert.Equal("法力耗尽", TextOf("QNoArrows/Text"));
        Assert.Equal("Normal", nVar.PAT);
        Assert.Equal(10, nVar.ArrowA);
        Assert.Null(GameObject.Find("Arrow(Clone)"));
    }

    [Fact]
    public void GateLevel_StaysWithin1AndGLV()
    {
        StartPlaying();
        // GLVR cannot drop below 1 or rise above GLV.
        Script<GameScript>().ClickGLD();
        Assert.Equal(1, nVar.GLVR);
        nVar.GLV = 3;
        nVar.GLVR = 3;
        Script<GameScript>().ClickGLA();
        Assert.Equal(3, nVar.GLVR);
        Script<GameScript>().ClickGLD();
        Assert.Equal(2, nVar.GLVR);
    }

    [Fact]
    public void GreenPotion_IsCutShortByAnEnemyHit()
    {
        StartPlaying();
        EnemyScript enemy = Spawn("Green_Wing");
        // The enemy is brought within 40 of ET.x so its hit ends the potion: UseG is 0 after 72
        // steps, and the heal stays under 300 + 5 × 55 = 575.
        for (int i = 0; i < 1200 && enemy.transform.position.x > enemy.ET.x + 40; i++) { Engine.Step(); }
        nVar.C_HP = 300; // worn down by the night
        Engine.PressKey(KeyCode.A);
        Wait(1.2f);
        Assert.Equal(0, nVar.UseG);
        Wait(4);
        Assert.True(nVar.C_HP < 300 + 5 * 55);
    }

    [Fact]
    public void FrostArrow_SlowsTheEnemyOnce_AndAStunStillHoldsIt()
    {
        StartPlaying();
        EnemyScript enemy = Spawn("Goblin");
        Approach(enemy);
        Engine.PressKey(KeyCode.E);
        Engine.SetMouseButton(0, true);
        for (int i = 0; i < 120 && !enemy.Frost; i++) { Engine.Step(); }
        Engine.SetMouseButton(0, false);
        // Over 0.2 s (12 steps) the slowed enemy moves ES_Max × (1 − mAR) × 0.2 within precision
        // 1: ES_Max 100 and mAR 0.5 give 10.
        Wait(0.3f);
        float x = enemy.transform.position.x;
        Wait(0.2f);
        Assert.Equal(enemy.ES_Max * (1 - nVar.mAR) * 0.2f, x - enemy.transform.position.x, 1);

        // With PS_MiniStun set, a stunned enemy stays where it is for 0.8 s although it is still
        // frosted.
        nVar.PS_MiniStun = 1;
        Engine.SetMouseButton(0, true);
        for (int i = 0; i < 600 && !Active("Stunned"); i++) { Engine.Step(); }
        Engine.SetMouseButton(0, false);
        Assert.True(enemy.Frost);
        x = enemy.transform.position.x;
        Wait(0.8f);
        Assert.True(Active("Stunned"));
        Assert.Equal(x, enemy.transform.position.x, 1);
    }

    [Fact]
    public void AnEnemyKilledBeforeItsBlowLands_DealsNoDamage()
    {
        StartPlaying();
        EnemyScript enemy = Spawn("Green_Wing");
        for (int i = 0; i < 1200 && enemy.transform.position.x > enemy.ET.x + 40; i++) { Engine.Step(); }
        // An enemy at HP 1 beside its target dies within 60 steps, and C_HP is unchanged.
        enemy.HP = 1; // worn down by arrows on its way
        float hp = nVar.C_HP;
        Wait(1);
        Assert.Equal(0, enemy.HP);
        Assert.Equal(hp, nVar.C_HP);
    }

    [Fact]
    public void AutosaveAndLastSave_LoadBackWhatWasWritten()
    {
        StartPlaying();
        // Steps until the first night, up to 1500 times, when the autosave has stored the current
        // wood under Wood_AS; the manual save then stores 1234 and PLV 7.
        for (int i = 0; i < 1500 && !nVar.DayNight; i++) { Engine.Step(); }
        int wood = nVar.Wood;
        Assert.Equal(wood, PlayerPrefs.GetInt("Wood_AS"));
        nVar.Wood = 1234;
        nVar.PLV = 7;
        Script<GameScript>().Pn_Menu();
        Select("BSave");
        Script<GameScript>().ClickButton();
        Select("BSaveYes");
        Script<GameScript>().ClickButton();
        QuitToMenu();

        // The autosave loads with GameLoading 10 and its older values, and at night; the last save
        // brings back 1234 and 7.
        Select("BAutoSave");
        Script<GameScriptMenu>().ClickButton();
        Engine.Step();
        Engine.Step();
        Assert.Equal(10, GameScriptMenu.GameLoading);
        Assert.Equal(wood, nVar.Wood);
        Assert.Equal(1, nVar.PLV);
        Assert.True(nVar.DayNight);

        Script<GameScript>().Pn_Menu();
        QuitToMenu();
        Select("BLastSave");
        Script<GameScriptMenu>().ClickButton();
        Engine.Step();
        Engine.Step();
        Assert.Equal(1234, nVar.Wood);
        Assert.Equal(7, nVar.PLV);
    }

    /// <summary>
    /// Two steps after BQuitYes give the menu scene time to load.
    /// </summary>
    static void QuitToMenu()
    {
        Select("BQuit");
        Script<GameScript>().ClickButton();
        Select("BQuitYes");
        Script<GameScript>().ClickButton();
        Engine.Step();
        Engine.Step();
    }
}
