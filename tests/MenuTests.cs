/*
 * Tests the main menu and behaviour shared across screens: buttons, language, sound, stored
 * background, the scrolling background and the console line at start. Each test begins with
 * Scenes.Launch, acts through Press, Set and Run, and then reads scenes, PlayerPrefs and
 * components.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void MenuButtonsOpenEachScreenQuitAndSwitchLanguage()
    {
        Scenes.Launch();
        Assert.Equal(new[] { "== Menu", "Start", "Crazy Options", "Set Up", "High Score", "Quit" }, Scenes.Lines().GetRange(0, 6));
        foreach ((string button, string scene) in new[] { ("Start", "Difficulty"), ("Crazy Options", "MoreOptions"), ("Set Up", "SetUp"), ("High Score", "HighScore") })
        {
            Assert.True(Scenes.Press(button));
            Assert.Equal(scene, Game.Scene);
            Scenes.Press("Main Menu");
            Assert.Equal("Menu", Game.Scene);
        }

        // Language 1 switches the five button labels to Chinese and stores 1 under Language; 0
        // switches them back.
        Scenes.Set("Language", "1");
        Assert.Equal(new[] { "开始", "疯狂模式", "设置", "高分榜", "退出" }, Scenes.Lines().GetRange(1, 5));
        Assert.Contains("Language: 中文", Scenes.Lines());
        Assert.Equal(1, PlayerPrefs.GetInt("Language"));
        Scenes.Set("Language", "0");
        Assert.Equal("Start", Scenes.Lines()[1]);
        Assert.Equal(0, PlayerPrefs.GetInt("Language"));

        Assert.False(Application.hasQuit);
        Scenes.Press("Quit");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void SoundToggleStoresMuteAndRemovesOrRestoresOneListener()
    {
        Scenes.Launch();
        GameObject light = GameObject.Find("Directional Light");
        // Sound off stores 1, so the stored value marks muting, and it removes the light's
        // AudioListener.
        Scenes.Set("Sound", "off");
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        Assert.Null(light.GetComponent<AudioListener>());
        Assert.Contains("Sound: off", Scenes.Lines());

        Scenes.Set("Sound", "on");
        Scenes.Run(0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
        Assert.NotNull(light.GetComponent<AudioListener>());
        // Destroying the restored listener leaves none, which shows that turning sound on added
        // just one.
        UnityEngine.Object.Destroy(light.GetComponent<AudioListener>());
        Assert.Null(light.GetComponent<AudioListener>());
    }

    [Fact]
    public void StoredBackgroundPicksItsTextureAndOutOfRangeKeepsIt()
    {
        Scenes.Launch();
        Assert.Same(Scenes.backgrounds[0], Scenes.background.mainTexture);
        // Index 13 applies after one frame; 14 and −1 are out of range and keep texture 13.
        PlayerPrefs.SetInt("Background", 13);
        Scenes.Run(0.02f);
        Assert.Same(Scenes.backgrounds[13], Scenes.background.mainTexture);
        foreach (int outside in new[] { 14, -1 })
        {
            PlayerPrefs.SetInt("Background", outside);
            Scenes.Run(0.02f);
            Assert.Same(Scenes.backgrounds[13], Scenes.background.mainTexture);
        }
    }

    [Fact]
    public void ScrollGoesOnAcrossScreensWrapsAndFeedsTheOffset()
    {
        Scenes.Launch();
        Transform menuScroll = GameObject.Find("UVFlow").transform;
        menuScroll.position = new Vector3(0, 4, 0);
        Scenes.Press("Start");
        Assert.Null(GameObject.Find("UVFlow"));
        Transform scroll = GameObject.Find("UVFlow_").transform;
        // The scroll falls 0.3 per second and its height carries over to UVFlow_ on the next
        // screen; 0.04 s passes during the press, giving 4 − 0.012.
        Assert.Equal(4 - 0.3f * 0.04f, scroll.position.y, 4);

        scroll.position = new Vector3(0, 3, 0);
        Scenes.Press("Main Menu");
        Assert.Empty(Game.Named("UVFlow_"));
        scroll = GameObject.Find("UVFlow").transform;
        Assert.Equal(3 - 0.3f * 0.04f, scroll.position.y, 4);
        Scenes.Run(1);
        Assert.Equal(3 - 0.3f * 1.04f, scroll.position.y, 4);

        scroll.position = new Vector3(0, -9.999f, 0);
        Scenes.Run(0.02f);
        // Below −10 the scroll wraps up by 20: −9.999 − 0.006 = −10.005 becomes 9.995, and the
        // texture offset takes that y.
        Assert.Equal(20 - 9.999f - 0.006f, scroll.position.y, 4);
        Assert.Equal(scroll.position.y, Scenes.background.mainTextureOffset.y);
    }

    [Fact]
    public void HelloWorldWritesItsLineAtStart()
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Scenes.Launch();
        }
        finally
        {
            // Restoring the console in finally keeps later tests writing to the real console even
            // if Launch throws.
            Console.SetOut(console);
        }
        Assert.Contains("手速无处施展？", output.ToString());
    }
}
