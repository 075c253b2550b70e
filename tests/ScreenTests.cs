/*
 * Tests the Difficulty, Crazy Options, Set Up and High Score screens. Choices pass on through
 * PlayerPrefs or DifficultyData, stored values are restored on reopening, Language 1 gives Chinese
 * labels, and Sound off mutes each screen at start.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests
{
    [Fact]
    public void DifficultyCarriesTheLevelIntoTheRoundAndGoesBack()
    {
        string[] levels = { "Easy", "Normal", "Hard", "Tartarean", "Impossible" };
        for (int level = 1; level <= 5; level++)
        {
            Game.Round(levels[level - 1]);
            // Each level button puts its number, 1 to 5, into DifficultyData's y and the ball's
            // difficulty.
            Assert.Equal(level, GameObject.Find("DifficultyData").transform.position.y);
            Assert.Equal(level, Game.Get<Main>("Ball").difficulty);
        }

        Scenes.Launch();
        Assert.NotNull(GameObject.Find("Music"));
        Scenes.Press("Start");
        Scenes.Press("Main Menu");
        Assert.Equal("Menu", Game.Scene);
        // Returning from Difficulty leaves Initialization's i at 1 and removes the Music object
        // the menu had.
        Assert.Equal(1, Game.Get<Initialization>("Initialization").i);
        Assert.Null(GameObject.Find("Music"));

        Scenes.Set("Language", "1");
        Scenes.Press("开始");
        Assert.Equal(new[] { "简单", "普通", "困难", "地狱", "不可能", "主菜单" }, Scenes.Lines().GetRange(1, 6));
    }

    [Fact]
    public void CrazyOptionsStoreCodesAndRestoreThem()
    {
        Scenes.Launch();
        Scenes.Press("Crazy Options");
        Scenes.Set("Toggle3", "on");
        Scenes.Set("Dropdown3", "2");
        // With the toggle on, dropdown index 2 stores code 3, shown as LV3 on return; turning
        // Toggle6 on stores 1.
        Assert.Equal(3, PlayerPrefs.GetInt("Option3"));
        Scenes.Set("Toggle6", "on");
        Assert.Equal(1, PlayerPrefs.GetInt("Option6"));

        Scenes.Set("Toggle6", "off");
        Assert.Equal(0, PlayerPrefs.GetInt("Option6"));
        // Turning a toggle off stores 0 and makes its dropdown non-interactable.
        Assert.False(Game.Get<Dropdown>("Dropdown6").interactable);

        Scenes.Press("Main Menu");
        Assert.Equal("Menu", Game.Scene);
        Scenes.Press("Crazy Options");
        Assert.Contains("Toggle3: on", Scenes.Lines());
        Assert.Contains("Dropdown3: LV3", Scenes.Lines());
        Assert.Contains("Toggle6: off", Scenes.Lines());
    }

    [Fact]
    public void CrazyOptionsInChinese()
    {
        Scenes.Launch();
        Scenes.Set("Language", "1");
        PlayerPrefs.SetInt("Option8", 5);
        Scenes.Press("疯狂模式");
        Assert.Equal("头晕目眩", Game.Get<Text>("Text1").text);
        // Stored code 5 alone turns Toggle8 on and selects the matching dropdown entry.
        Assert.Contains("Dropdown8: 随机 2级", Scenes.Lines());
        Assert.Contains("Toggle8: on", Scenes.Lines());
        Scenes.Press("主菜单");
        Assert.Equal("Menu", Game.Scene);
    }

    [Fact]
    public void SetUpStoresAppearanceAndRestoresIt()
    {
        Scenes.Launch();
        Scenes.Press("Set Up");
        Scenes.Set("Background", "3");
        Scenes.Set("Player", "4");
        Scenes.Set("Obstacle", "6");
        // Set Up stores the chosen indices as they are; Background index 3 is labelled Background
        // 4 on reopening.
        Assert.Equal(3, PlayerPrefs.GetInt("Background"));
        Assert.Equal(4, PlayerPrefs.GetInt("Player"));
        Assert.Equal(6, PlayerPrefs.GetInt("Obstacle"));
        Scenes.Press("Main Menu");
        Scenes.Press("Set Up");
        Assert.Contains("Player: Red", Scenes.Lines());
        Assert.Contains("Obstacle: Yellow", Scenes.Lines());
        Assert.Contains("Background: Background 4", Scenes.Lines());

        Scenes.Press("Main Menu");
        Scenes.Set("Language", "1");
        Scenes.Press("设置");
        Assert.Contains("玩家", Scenes.Lines());
        Assert.Contains("Player: 红色", Scenes.Lines());
        Scenes.Press("主菜单");
        Assert.Equal("Menu", Game.Scene);
    }

    [Fact]
    public void HighScoreShowsEachLevelsBest()
    {
        Scenes.Launch();
        PlayerPrefs.SetFloat("Easy", 12.5f);
        Scenes.Press("High Score");
        // Levels with no stored score show 0.
        Assert.Equal(new[] { "Easy : 12.5", "Normal : 0", "Hard : 0", "Tartarean : 0", "Impossible : 0", "Main Menu" }, Scenes.Lines().GetRange(1, 6));
        Scenes.Press("Main Menu");
        Assert.Equal("Menu", Game.Scene);
    }

    [Fact]
    public void MutedScreensRemoveTheListenerAtStart()
    {
        foreach (string screen in new[] { "Start", "Crazy Options", "Set Up", "High Score" })
        {
            Scenes.Launch();
            Scenes.Press(screen);
            // Each screen keeps its listener while sound is on and removes it at start once Sound
            // is off.
            Assert.NotNull(Game.Get<AudioListener>("Directional Light"));
            Scenes.Press("Main Menu");
            Scenes.Set("Sound", "off");
            Scenes.Press(screen);
            Assert.Null(Game.Get<AudioListener>("Directional Light"));
        }
    }
}
