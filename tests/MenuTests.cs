/*
 * Checks the menu with no save: badge and load buttons are disabled, and BNew opens scene 1 as a
 * fresh game with 250 wood and time stopped.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void Job01_MainMenu_GreysUnearnedBadgesAndLoadWithoutSave_AndBNewStartsANewGame()
    {
        Assert.False(Script<GameScriptMenu>().bLV100.GetComponent<Button>().interactable);
        Assert.False(Obj("Panel_Menu/Label/BLoad").GetComponent<Button>().interactable);
        NewGame();
        Assert.Equal(1, Engine.SceneIndex);
        Assert.Equal(0, GameScriptMenu.GameLoading);
        Assert.Equal(250, nVar.Wood);
        Assert.Equal(0f, Time.timeScale);
    }
}
