// The main menu's buttons, each through its own script as the menu scene joins them.
using EngineHost;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
    /// <summary>
    /// Menu reassigns these on every call, so a test that calls Menu twice clicks the buttons of
    /// the newer scene.
    /// </summary>
    GameObject onePlayer, multi, options, info, exhibition, training, music;

    // The main menu: each button with its script and the transition it shows, the music object,
    // and the other buttons that Exhibition and Helpopt clear away.
    void Menu()
    {
        Host.Start("Tennis Menu", () =>
        {
            var transition = Make("EMTransition");
            transition.SetActive(false);
            onePlayer = Make("1 Player", "buttontour", typeof(Menu1));
            onePlayer.GetComponent<Menu1>().EMTransition = transition;
            multi = Make("Multiplayer", "Untagged", typeof(Menu2));
            multi.GetComponent<Menu2>().EMTransition = transition;
            options = Make("Options", "buttonoptions", typeof(Options));
            options.GetComponent<Options>().EMTransition = transition;
            info = Make("Info", "buttoninfo", typeof(Info));
            info.GetComponent<Info>().EMTransition = transition;
            exhibition = Make("Exhibition", "buttonexhibition", typeof(Exhibition));
            exhibition.GetComponent<Exhibition>().EMTransition = transition;
            training = Make("Training", "buttontutorial", typeof(Helpopt));
            training.GetComponent<Helpopt>().EMTransition = transition;
            Make("Facebook", "buttonfb");
            Make("Twitter", "buttontw");
            music = Make("Music", "audio", typeof(AudioSource));
        });
        Host.Frame();
    }

    [Fact]
    public void OnePlayerOpensItsMenuAfterHalfASecondAndLocksTheOtherButtons()
    {
        // Leftover match values are planted before the menu opens. The asserts after Menu() then
        // show the menu resets them: punto0 to "00", setn1 to 0 and colpita0 to false.
        // fermapulsanti is also left true, yet the first click still goes through.
        Score.punto0 = "40"; Score.setn1 = 1; Interact.colpita0 = true; Menu1.fermapulsanti = true;
        Menu();
        Assert.Equal("00", Score.punto0);
        Assert.Equal(0, Score.setn1);
        Assert.False(Interact.colpita0);

        Host.Click(onePlayer);
        Host.Click(options);
        // At 0.4 only the menu is loaded while the transition shows, and by 0.6 the 1 Player scene
        // has followed. This pins the delay between the two.
        Host.Run(0.4f);
        Assert.Equal(new[] { "Tennis Menu" }, Host.Loaded);
        Assert.True(GameObject.Find("EMTransition").activeSelf);
        Host.Run(0.2f);
        Assert.Equal(new[] { "Tennis Menu", "Tennis Menu 1 Player" }, Host.Loaded);
        Assert.True(Menu1.single);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void EscapeQuits()
    {
        Menu();
        Host.Press(KeyCode.Escape);
        Assert.True(Host.Quit);
    }

    [Fact]
    public void MultiplayerResetsTheNetworkMatchAndOpensTheConnection()
    {
        // The network match keeps its own statics in Scorem and Effetto. They are planted here and
        // must be reset when the menu starts, just as the single-player ones are.
        Scorem.punto1 = "AD"; Scorem.game21 = 4; Effetto.colpita1 = true;
        Menu();
        Assert.Equal("00", Scorem.punto1);
        Assert.Equal(0, Scorem.game21);
        Assert.False(Effetto.colpita1);

        Host.Click(multi);
        Host.Run(0.6f);
        Assert.Equal("Tennis Connection", Application.loadedLevelName);
        Assert.True(Menu2.multi);
        // After the Multiplayer click the two mode flags differ: multi ends true while single ends
        // false.
        Assert.False(Menu1.single);
    }

    [Fact]
    public void OptionsAndInfoOpenTheirScenesAndInfoComesBack()
    {
        Menu();
        Host.Click(options);
        Host.Run(0.6f);
        Assert.Equal("Tennis Menu Options", Application.loadedLevelName);

        Menu();
        // The lock flag is cleared by hand before the second click, which acts on the rebuilt menu
        // after the Options click earlier in this test.
        Menu1.fermapulsanti = false;
        Host.Scenes["Tennis Info"] = () =>
        {
            var back = Make("Info text", "Untagged", typeof(Infoscript));
            back.GetComponent<Infoscript>().EMTransition = Make("EMTransition");
        };
        Host.Click(info);
        Host.Run(0.6f);
        Assert.Equal("Tennis Info", Application.loadedLevelName);
        Host.Run(11);
        Assert.Equal("Tennis Info", Application.loadedLevelName);
        Host.Run(0.5f);
        Assert.Equal("Tennis Menu", Application.loadedLevelName);
    }

    [Fact]
    public void ExhibitionClearsTheMenuFadesTheMusicAndOpensItsMenu()
    {
        Menu();
        Host.Click(exhibition);
        // A single frame is enough for the other buttons to be gone and the music to start fading,
        // while the Exhibition button itself stays. The scene change waits until somewhere within
        // 3, and the music object does not survive it.
        Host.Frame();
        Assert.Null(GameObject.FindWithTag("buttontour"));
        Assert.Null(GameObject.FindWithTag("buttontutorial"));
        Assert.NotNull(GameObject.FindWithTag("buttonexhibition"));
        Assert.True(music.GetComponent<AudioSource>().volume < 1);
        Assert.Equal("Tennis Menu", Application.loadedLevelName);
        Host.Run(3);
        Assert.Equal("Tennis Menu Exhibition", Application.loadedLevelName);
        Assert.True(Exhibition.exhibition);
        Assert.Null(GameObject.FindWithTag("audio"));
    }

    [Fact]
    public void TrainingClearsTheMenuFadesTheMusicAndOpensTraining()
    {
        Menu();
        Host.Click(training);
        Host.Frame();
        // Training mirrors Exhibition: the other buttons go, and this time the tutorial button is
        // the one kept.
        Assert.Null(GameObject.FindWithTag("buttonexhibition"));
        Assert.NotNull(GameObject.FindWithTag("buttontutorial"));
        Host.Run(3);
        Assert.Equal("Tennis Training", Application.loadedLevelName);
        Assert.Null(GameObject.FindWithTag("audio"));
    }
}
