// The tour career and the exhibition, each through its scripts as their scenes join
// them: the tournament select, the tour and round cards, the court choice, the match end with its
// saves, the victory and final scenes, and the venue dressed for the tour and the player's choice.
using System;
using System.Linq;
using EngineHost;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds a scene inside a Host.Start callback from bare objects made with Make, then
/// drives it with clicks, taps and timed runs. Results are read from PlayerPrefs, from the names of
/// the scenes loaded and from the scripts' statics.
/// </summary>
public class CareerTests : Game
{
    /// <summary>
    /// Set by the scene builders below (Transition, TourSelect, MatchEnds) and read by the tests
    /// after the scene starts; each new build overwrites them.
    /// </summary>
    GameObject transition, card, master, board, stats;

    GameObject Transition()
    {
        transition = Make("EMTransition");
        // Starts inactive, so a test can tell when a script turns it on to begin a scene change.
        transition.SetActive(false);
        return transition;
    }

    static string Text(string tag) => GameObject.FindGameObjectWithTag(tag).GetComponent<UILabel>().text;

    // "Tennis Tour Select": the card (Tournament) and what it draws on, and the two arrows.
    void TourSelect()
    {
        // The builder becomes the scene's content. The single Host.Frame after it lets the scripts
        // run once, so the card is drawn before a test reads it.
        Host.Start("Tennis Tour Select", () =>
        {
            var t = Make<Tournament>("Tournament card", "tournament");
            t.EMTransition = Transition();
            // The Masters warning starts hidden; the Masters tests watch Tournament show it and
            // hide it again.
            t.labelmaster = master = Make("Masters label");
            master.SetActive(false);
            card = t.gameObject;
            Make<UITexture>("Place", "place");
            Make<UITexture>("Tour picture", "spunta");
            Make<UILabel>("Tour text", "labelsurface");
            Make("World", "world");
            Make<Frecciapiu>("Next");
            Make<Frecciameno>("Previous");
        });
        Host.Frame();
    }

    /// <summary>
    /// Single throws unless exactly one arrow of that type is in the scene.
    /// </summary>
    static void Arrow<T>() where T : Component => Host.Click(GameObject.FindObjectsOfType(typeof(T)).Cast<T>().Single().gameObject);

    [Fact]
    public void ArrowsRedrawTheTournamentCardAndAChoiceOpensTheTour()
    {
        TourSelect();
        Assert.StartsWith("Name: Australian Open", Text("labelsurface"));
        // The place picture is hidden at start and shown after 1.1 seconds.
        Assert.False(GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled);
        Host.Run(1.1f);
        Assert.True(GameObject.FindGameObjectWithTag("place").GetComponent<UITexture>().enabled);

        Arrow<Frecciapiu>();
        Assert.StartsWith("Name: BNP Paribas Open", Text("labelsurface"));
        // The picture is loaded as "Indian Wellstour". The Resources stub names each placeholder
        // after its path, so this checks the path Tournament asked for.
        Assert.Equal("Indian Wellstour", GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().mainTexture.name);
        // An open tour uses this shader; a completed one uses the Orc Skin shader, as a later test
        // checks.
        Assert.Equal("Unlit/Transparent Colored", GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader.name);
        // The arrow saves the shown tour at once, so Tour follows the card before any choice is
        // made.
        Assert.Equal(2, PlayerPrefs.GetInt("Tour"));

        // Three pages, with only the first shown. Each arrow script hides one page and shows its
        // neighbour, as the Shown pattern after each click checks.
        var pages = new[] { Make("Page 1"), Make("Page 2"), Make("Page 3") };
        pages[1].SetActive(false); pages[2].SetActive(false);
        var p1 = Make<Freccia1p>("Page 1 next"); p1.paneltour1 = pages[0]; p1.paneltour2 = pages[1];
        var p2 = Make<Freccia2p>("Page 2 next"); p2.paneltour2 = pages[1]; p2.paneltour3 = pages[2];
        var m3 = Make<Freccia3m>("Page 3 back"); m3.paneltour2 = pages[1]; m3.paneltour3 = pages[2];
        var m2 = Make<Freccia2m>("Page 2 back"); m2.paneltour1 = pages[0]; m2.paneltour2 = pages[1];
        bool[] Shown() => pages.Select(p => p.activeSelf).ToArray();
        Host.Click(p1.gameObject); Assert.Equal(new[] { false, true, false }, Shown());
        Host.Click(p2.gameObject); Assert.Equal(new[] { false, false, true }, Shown());
        Host.Click(m3.gameObject); Assert.Equal(new[] { false, true, false }, Shown());
        Host.Click(m2.gameObject); Assert.Equal(new[] { true, false, false }, Shown());

        // Choosing the card turns the transition on at once and opens Tennis Tour within half a
        // second, keeping Tour at 2.
        Host.Click(card);
        Assert.True(transition.activeSelf);
        Host.Run(0.5f);
        Assert.Equal("Tennis Tour", Application.loadedLevelName);
        Assert.Equal(2, PlayerPrefs.GetInt("Tour"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheArrowsWrapFromTheMastersToTheFirstTourAndBack()
    {
        TourSelect();
        // Going back from tour 1 wraps to 13, the Masters, and going forward from 13 wraps to 1;
        // Tour is saved as 1 after the wrap.
        Arrow<Frecciameno>();
        Assert.Equal(13, Tournament.torneo);
        Assert.StartsWith("Name: Barclays ATP World Tour", Text("labelsurface"));
        Arrow<Frecciapiu>();
        Assert.Equal(1, Tournament.torneo);
        Assert.StartsWith("Name: Australian Open", Text("labelsurface"));
        Assert.Equal(1, PlayerPrefs.GetInt("Tour"));
    }

    [Fact]
    public void TheMastersOpensOnlyOnceTheTwelveToursAreDone()
    {
        // Set before the scene is built, so the card opens on tour 13.
        Tournament.torneo = 13;
        // Only tours 1 to 11 are marked done and spunta12 is missing. The click therefore shows
        // the Masters warning for about two seconds and stays on Tennis Tour Select.
        for (int i = 1; i <= 11; i++) PlayerPrefs.SetInt("spunta" + i, 1);
        TourSelect();
        Host.Click(card);
        Assert.True(master.activeSelf);
        Host.Run(2.1f);
        Assert.False(master.activeSelf);
        Assert.Equal("Tennis Tour Select", Application.loadedLevelName);

        // With spunta12 added, all twelve marks exist, and the same click opens Tennis Tour with
        // Tour saved as 13.
        PlayerPrefs.SetInt("spunta12", 1);
        TourSelect();
        Host.Click(card);
        Host.Run(0.5f);
        Assert.Equal("Tennis Tour", Application.loadedLevelName);
        Assert.Equal(13, PlayerPrefs.GetInt("Tour"));
    }

    [Fact]
    public void ACompletedTourIsGreyedAndCannotBeEntered()
    {
        Tournament.torneo = 5;
        // A spunta mark on the shown tour greys its picture and makes the click do nothing: no
        // transition and no scene change after a second.
        PlayerPrefs.SetInt("spunta5", 1);
        TourSelect();
        Assert.Equal("NGUI/Examples/Orc Skin", GameObject.FindGameObjectWithTag("spunta").GetComponent<UITexture>().shader.name);
        Host.Click(card);
        Host.Run(1);
        Assert.Equal("Tennis Tour Select", Application.loadedLevelName);
        Assert.False(transition.activeSelf);

        // The next tour, 6, is unmarked and opens normally.
        Arrow<Frecciapiu>();
        Host.Click(card);
        Host.Run(0.5f);
        Assert.Equal("Tennis Tour", Application.loadedLevelName);
        Assert.Equal(6, PlayerPrefs.GetInt("Tour"));
    }

    // A refused tour and the Masters' warning leave the card and the back arrow free.
    [Fact]
    public void ARefusedTourOrTheMastersWarningKeepsTheButtonsWorking()
    {
        // Only spunta12 is set. The test clicks the Masters twice (the warning shows both times),
        // steps back to tour 12, which is marked and refused, and then checks that the back arrow
        // still leads to the one-player menu.
        Tournament.torneo = 13;
        PlayerPrefs.SetInt("spunta12", 1);
        TourSelect();
        Host.Click(card);
        Host.Run(2.1f);
        Host.Click(card);
        Assert.True(master.activeSelf);
        Host.Run(2.1f);
        Arrow<Frecciameno>();
        Host.Click(card);
        // The back arrow is added after the scene has started and shares the card's transition.
        var back = Make<Arrowtourselect>("Back");
        back.EMTransition = transition;
        Make("Music", "audio", typeof(AudioSource));
        Host.Click(back.gameObject);
        Host.Run(3);
        Assert.Equal("Tennis Menu 1 Player", Application.loadedLevelName);
    }

    // "Tennis Tour": the card's labels and picture.
    void TourCard()
    {
        Host.Start("Tennis Tour", () =>
        {
            Make<Tour>("Tour");
            Make<UITexture>("Picture", "texturetour");
            // Each label is both named and tagged by its key, so Text can find it by tag.
            foreach (var tag in new[] { "labeltournament", "labeltour", "labelsurface", "labelrank" }) Make<UILabel>(tag, tag);
        });
        Host.Frame();
    }

    [Fact]
    public void TheTourCardShowsTheSavedTourAndRankAndSetsTheSurface()
    {
        PlayerPrefs.SetInt("Tour", 8);
        PlayerPrefs.SetInt("Rank", 57);
        // Both flags are set beforehand to show that the card overrides them: for tour 8, Grass
        // replaces the preset Clay, and stoprandom ends false.
        Magliaopponent.stoprandom = true;
        Clay.clay = true;
        TourCard();
        // Tour 8 shows as "8/13", LONDON, on grass, with the saved rank 57 as it stands.
        Assert.Equal(new[] { "8/13", "LONDON", "Surface: Grass", "57" },
            new[] { "labeltournament", "labeltour", "labelsurface", "labelrank" }.Select(Text));
        Assert.Equal("Londontour", GameObject.FindGameObjectWithTag("texturetour").GetComponent<UITexture>().mainTexture.name);
        Assert.Equal((false, true, false, false), (Clay.clay, Grass.grass, Hardb.hardb, Hardg.hardg));
        Assert.False(Magliaopponent.stoprandom);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheTourCardStartsOverPastTheMastersAndKeepsTheRankAtOneAtBest()
    {
        // Tour 14 is past the Masters, so the card starts over at 1 and also resets Rank from 40
        // to 100. In the second half, a rank of -6 is shown and saved as 1.
        PlayerPrefs.SetInt("Tour", 14);
        PlayerPrefs.SetInt("Rank", 40);
        TourCard();
        Assert.Equal(("1/13", "100"), (Text("labeltournament"), Text("labelrank")));
        Assert.Equal((1, 100), (PlayerPrefs.GetInt("Tour"), PlayerPrefs.GetInt("Rank")));

        PlayerPrefs.SetInt("Tour", 5);
        PlayerPrefs.SetInt("Rank", -6);
        TourCard();
        Assert.Equal(("5/13", "1"), (Text("labeltournament"), Text("labelrank")));
        Assert.Equal(1, PlayerPrefs.GetInt("Rank"));
    }

    // "Tennis Round": the card's label carries Round; the music fades before the match.
    Round RoundCard()
    {
        Round round = null;
        Host.Start("Tennis Round", () =>
        {
            // The label and Round share one object because the test reads the card text from
            // Round's own UILabel.
            round = Make("Round card", "Untagged", typeof(UILabel), typeof(Round)).GetComponent<Round>();
            round.EMTransition = Transition();
            Make("Music", "audio", typeof(AudioSource));
        });
        Host.Frame();
        return round;
    }

    [Fact]
    public void TheRoundCardDrawsTheOpponentWritesTheCardAndOpensTheMatch()
    {
        PlayerPrefs.SetInt("Round", 3);
        // Leftover match state, set here, shows that the card resets it. Round 3 is the
        // quarter-final, and its opponent number falls in 21 to 30.
        Score.punto0 = "40"; Score.setn1 = 1; Interact.colpita1 = true;
        var round = RoundCard();
        Assert.Equal(3, Round.turno);
        Assert.InRange(round.opponentnum, 21, 30);
        var opponent = PlayerPrefs.GetString("Opponent");
        Assert.NotEqual("", opponent);
        Assert.Equal("Quarter-Final\n\nvs " + opponent, round.GetComponent<UILabel>().text);
        Assert.Equal(("00", 0, false), (Score.punto0, Score.setn1, Interact.colpita1));

        // The transition stays off until some point between 6.7 and 6.9 seconds; about 3 seconds
        // later the match scene opens and the music object is gone.
        Host.Run(6.7f);
        Assert.False(transition.activeSelf);
        Host.Run(0.2f);
        Assert.True(transition.activeSelf);
        Host.Run(3);
        Assert.Equal("Tennis Single Serve1p", Application.loadedLevelName);
        Assert.Null(GameObject.FindWithTag("audio"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void EachRoundDrawsItsOpponentFromItsOwnRangeOfTheMenOrWomen()
    {
        // Round n draws from 51 - 10n to 60 - 10n, so round 1 draws from 41 to 50 and round 5 from
        // 1 to 10. Deleting Opponent before each of the twenty draws a round shows that every card
        // writes a fresh name.
        for (int turno = 1; turno <= 5; turno++)
            for (int draw = 0; draw < 20; draw++)
            {
                PlayerPrefs.SetInt("Round", turno);
                PlayerPrefs.DeleteKey("Opponent");
                var round = RoundCard();
                Assert.InRange(round.opponentnum, 51 - turno * 10, 60 - turno * 10);
                Assert.EndsWith("vs " + PlayerPrefs.GetString("Opponent"), round.GetComponent<UILabel>().text);
                Assert.NotEqual("", PlayerPrefs.GetString("Opponent"));
            }

        PlayerPrefs.SetInt("Round", 5);
        PlayerPrefs.SetInt("Player", 1);
        // The same seed and round give the same draw for both players. A different name for Player
        // 2 therefore shows that the two players draw from different lists.
        UnityEngine.Random.seed = 7;
        RoundCard();
        var man = PlayerPrefs.GetString("Opponent");
        PlayerPrefs.SetInt("Player", 2);
        UnityEngine.Random.seed = 7;
        RoundCard();
        Assert.NotEqual(man, PlayerPrefs.GetString("Opponent"));
    }

    [Fact]
    public void AfterTheFinalIsWonTheRoundCardOpensTheVictory()
    {
        // Round 6 is past the final: the card stays blank and Tennis Victory opens within ten
        // seconds.
        PlayerPrefs.SetInt("Round", 6);
        var round = RoundCard();
        Assert.Equal("", round.GetComponent<UILabel>().text);
        Host.Run(10);
        Assert.Equal("Tennis Victory", Application.loadedLevelName);
    }

    // The court buttons of "Tennis Menu Exhibition" (and of the tour and network menus).
    GameObject Courts(string pick)
    {
        GameObject chosen = null;
        Host.Start("Tennis Menu Exhibition", () =>
        {
            Make<Fermapulsanti>("Lock");
            Transition();
            foreach (var type in new[] { typeof(Grass), typeof(Clay), typeof(Hardb), typeof(Hardg) })
            {
                var button = Make(type.Name, "Untagged", type);
                // Each surface script has its own EMTransition field, set by reflection so that
                // one loop can build all four buttons.
                type.GetField("EMTransition").SetValue(button.GetComponent(type), transition);
                // The method returns the button whose type name matches pick, or null when none
                // does.
                if (type.Name == pick) chosen = button;
            }
            Make("Music", "audio", typeof(AudioSource));
        });
        Host.Frame();
        return chosen;
    }

    [Fact]
    public void ACourtButtonSetsItsSurfaceLocksTheOthersAndOpensTheExhibitionMatch()
    {
        // Exhibition mode, with the lock flag and Grass preset. The scene clears the lock; the
        // first click picks Clay alone and starts the transition, and the Hardg click that follows
        // changes nothing.
        Exhibition.exhibition = true;
        Fermapulsanti.fermapulsanti = true;
        Grass.grass = true;
        Courts("Clay");
        Assert.False(Fermapulsanti.fermapulsanti);
        Host.Click(GameObject.Find("Clay"));
        Host.Click(GameObject.Find("Hardg"));
        Assert.Equal((true, false, false, false), (Clay.clay, Grass.grass, Hardb.hardb, Hardg.hardg));
        Assert.True(transition.activeSelf);
        Assert.Equal("Tennis Menu Exhibition", Application.loadedLevelName);
        Host.Run(2);
        Assert.Equal("Tennis Single Serve1p", Application.loadedLevelName);
        Assert.Empty(Host.Errors);
    }

    // A visit to Multiplayer leaves no network mode behind for Exhibition's court.
    [Fact]
    public void ExhibitionAfterAVisitToMultiplayerOpensTheMatch()
    {
        // Host.Scenes maps a scene name to its builder, so starting by name, and any load the
        // scripts make, builds the menu the same way.
        Host.Scenes["Tennis Menu"] = () =>
        {
            Make<Menu2>("Multiplayer").EMTransition = Transition();
            Make<Exhibition>("Exhibition").EMTransition = transition;
            Make("Music", "audio", typeof(AudioSource));
        };
        Host.Start("Tennis Menu");
        Host.Click(GameObject.Find("Multiplayer"));
        Host.Run(0.6f);
        Host.Start("Tennis Menu");
        Host.Click(GameObject.Find("Exhibition"));
        Host.Run(3);
        Host.Click(Courts("Grass"));
        Host.Run(3);
        // Courts restarts Tennis Menu Exhibition itself, so that name appears twice. The last load
        // shows that the exhibition match opened rather than the connection scene.
        Assert.Equal(new[] { "Tennis Menu", "Tennis Connection", "Tennis Menu", "Tennis Menu Exhibition", "Tennis Menu Exhibition", "Tennis Single Serve1p" }, Host.Loaded);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void InTheTourTheCourtOpensTheTourCardAndInMultiplayerTheConnection()
    {
        // This test sets neither the exhibition nor the multiplayer flag, and the Hardb court
        // leads to the tour card within two seconds.
        Host.Click(Courts("Hardb"));
        Assert.Equal((false, false, true, false), (Clay.clay, Grass.grass, Hardb.hardb, Hardg.hardg));
        Host.Run(2);
        Assert.Equal("Tennis Tour", Application.loadedLevelName);

        // In multiplayer, the connection scene opens only between 4.9 and 5.1 seconds after the
        // click.
        Menu2.multi = true;
        Host.Click(Courts("Grass"));
        Assert.True(Grass.grass);
        Host.Run(4.9f);
        Assert.Equal("Tennis Menu Exhibition", Application.loadedLevelName);
        Host.Run(0.2f);
        Assert.Equal("Tennis Connection", Application.loadedLevelName);
    }

    // A match ends through Score: the scoreboard with Winner0/Winner1 (off until Score turns one
    // on), the match-stats button and the commentary.
    void MatchEnds(bool exhibition, bool won, int turno, int tour = 3)
    {
        Exhibition.exhibition = exhibition;
        Round.turno = turno; Tour.tour = tour; Tour.rank = 100;
        // The scores are reset before the scene starts. Setting one side's games to 3 after Start,
        // then running three frames, lets Score end the match for the side given by won.
        PlayerPrefs.SetInt("Round", turno);
        (Score.setn0, Score.setn1, Score.game10, Score.game11, Score.set01, Score.set02) = (0, 0, 0, 0, true, false);
        Host.Start("Tennis Single Serve1p", () =>
        {
            Transition();
            // Score, both Winner scripts and the shared audio sit on one object. Both winners
            // start disabled, so only the one Score enables runs.
            board = Make("Scoreboard", "Scoreboard", typeof(AudioSource), typeof(Score), typeof(Winner0), typeof(Winner1));
            board.GetComponent<Score>().scoreboard = board;
            var lost = board.GetComponent<Winner0>();
            lost.enabled = false; lost.EMTransition = transition; lost.vittoria0 = board.audio;
            var win = board.GetComponent<Winner1>();
            win.enabled = false; win.EMTransition = transition; win.vittoria1 = board.audio;
            stats = Make("Match stats", "Untagged", typeof(AudioSource), typeof(Matchstats));
            stats.GetComponent<Matchstats>().EMTransition = transition;
            Make("Commentary", "commento");
        });
        if (won) Score.game11 = 3; else Score.game10 = 3;
        Host.Frame(3);
    }

    /// <summary>
    /// Rank, AP, APmax, Round, and whether tour 3's mark exists. A missing key reads 0 here, so a 0
    /// rank means no rank was saved.
    /// </summary>
    static (int, int, int, int, bool) Career() => (PlayerPrefs.GetInt("Rank"), PlayerPrefs.GetInt("AP"),
        PlayerPrefs.GetInt("APmax"), PlayerPrefs.GetInt("Round"), PlayerPrefs.HasKey("spunta3"));

    /// <summary>
    /// Rows start from round 3 of tour 3 at rank 100. A tour loss saves rank 94, AP and APmax 6,
    /// Round 1 and the tour's mark. A tour win saves AP 8 and Round 4 with no rank. An exhibition
    /// saves no career values and leaves Round at the 3 set beforehand.
    /// </summary>
    [Theory]
    [InlineData(false, false, 94, 6, 1, true, "Tennis Menu 1 Player")]
    [InlineData(false, true, 0, 8, 4, false, "Tennis Tour")]
    [InlineData(true, false, 0, 0, 3, false, "Tennis Menu")]
    [InlineData(true, true, 0, 0, 3, false, "Tennis Menu")]
    public void TheMatchEndSavesTheCareerOnceAndOpensTheNextScene(bool exhibition, bool won, int rank, int ap, int round, bool done, string next)
    {
        MatchEnds(exhibition, won, 3);
        // The Winner for the side given by won is enabled, Score is disabled and the shared audio
        // is playing.
        Assert.True(board.GetComponent(won ? typeof(Winner1) : typeof(Winner0)) is Behaviour { enabled: true });
        Assert.False(board.GetComponent<Score>().enabled);
        Assert.True(board.audio.isPlaying);
        // Nothing is saved in the first 1.9 seconds of the winner's wait; by 2.6 seconds the save
        // and the next scene have both happened.
        Host.Run(1.9f);
        Assert.Equal((0, 0, 0, 3, false), Career());
        Host.Run(0.7f);
        Assert.Equal(next, Application.loadedLevelName);
        Assert.Equal((rank, ap, ap, round, done), Career());
        // Roundexh records whether the match was an exhibition, and the exhibition flag is cleared
        // in every case.
        Assert.Equal(exhibition ? 1 : 0, PlayerPrefs.GetInt("Roundexh"));
        Assert.False(Exhibition.exhibition);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheFinalWonOpensTheVictoryAndTheMastersLostOpensTheFinal()
    {
        // Winning round 5, the final, opens Tennis Victory with Round 6 and AP 12.
        MatchEnds(false, true, 5);
        Host.Run(2.6f);
        Assert.Equal("Tennis Victory", Application.loadedLevelName);
        Assert.Equal((6, 12), (PlayerPrefs.GetInt("Round"), PlayerPrefs.GetInt("AP")));

        // Losing round 2 of tour 13, the Masters, at rank 100 saves rank 96, AP 4 and Round 1. It
        // opens Tennis Final and leaves no mark for tour 13.
        MatchEnds(false, false, 2, 13);
        Host.Run(2.6f);
        Assert.Equal("Tennis Final", Application.loadedLevelName);
        Assert.Equal((96, 4, 1), (PlayerPrefs.GetInt("Rank"), PlayerPrefs.GetInt("AP"), PlayerPrefs.GetInt("Round")));
        Assert.False(PlayerPrefs.HasKey("spunta13"));
    }

    [Theory]
    [InlineData(false, false, 94, 6, 1, true, "Tennis Menu 1 Player")]
    [InlineData(false, true, 0, 8, 4, false, "Tennis Tour")]
    [InlineData(true, false, 0, 0, 3, false, "Tennis Menu")]
    public void MatchStatsSavesTheCareerAndOpensTheNextScene(bool exhibition, bool won, int rank, int ap, int round, bool done, string next)
    {
        MatchEnds(exhibition, won, 3);
        // Tapping stats before the winner's wait ends saves the same values at once and sets the
        // button lock.
        Host.Click(stats);
        Assert.True(transition.activeSelf);
        Assert.Equal((rank, ap, ap, round, done), Career());
        Assert.True(Fermapulsanti.fermapulsanti);
        Host.Run(3);
        Assert.Contains(next, Host.Loaded);
        Assert.Empty(Host.Errors);
    }

    // Stats tapped during the winner's wait, and again: the career is saved once.
    [Theory]
    [InlineData(false, false, 94, 6, 1, true, "Tennis Menu 1 Player")]
    [InlineData(true, true, 0, 0, 3, false, "Tennis Menu")]
    public void MatchStatsTappedTwiceSavesTheCareerOnce(bool exhibition, bool won, int rank, int ap, int round, bool done, string next)
    {
        // Two taps in a row still give one save and one scene load, as the Loaded list of exactly
        // two names shows.
        MatchEnds(exhibition, won, 3);
        Host.Click(stats);
        Host.Click(stats);
        Host.Run(3);
        Assert.Equal((rank, ap, ap, round, done), Career());
        Assert.Equal(new[] { "Tennis Single Serve1p", next }, Host.Loaded);
        Assert.Empty(Host.Errors);
    }

    // "Tennis Victory" and "Tennis Final": a label with its script, the music.
    void Ending<T>(string scene) where T : MonoBehaviour
    {
        Host.Start(scene, () =>
        {
            // Victory and Final are built alike: label and script on one object named after the
            // scene, with EMTransition set by reflection.
            var script = Make(scene, "Untagged", typeof(UILabel), typeof(T)).GetComponent<T>();
            typeof(T).GetField("EMTransition").SetValue(script, Transition());
            Make("Music", "audio", typeof(AudioSource));
        });
        Host.Frame();
    }

    /// <summary>
    /// Winning tour 4 at rank 100 saves rank 88, resets Round to 1 and marks tour 4. Tour 13 saves
    /// the same rank with no mark and opens Tennis Final. An exhibition saves no rank, keeps Round
    /// 6 and returns to Tennis Menu.
    /// </summary>
    [Theory]
    [InlineData(false, 4, 88, "Tennis Menu 1 Player")]
    [InlineData(false, 13, 88, "Tennis Final")]
    [InlineData(true, 4, 0, "Tennis Menu")]
    public void TheVictoryEndsTheTour(bool exhibition, int tour, int rank, string next)
    {
        Exhibition.exhibition = exhibition;
        Round.turno = 6; Tour.tour = tour; Tour.rank = 100;
        PlayerPrefs.SetInt("Round", 6);
        Ending<Victory>("Tennis Victory");
        Host.Tap(Vector2.zero);
        Assert.Equal((rank, exhibition ? 6 : 1, !exhibition && tour < 13), (PlayerPrefs.GetInt("Rank"), PlayerPrefs.GetInt("Round"), PlayerPrefs.HasKey("spunta" + tour)));
        Host.Run(3);
        Assert.Equal(new[] { "Tennis Victory", next }, Host.Loaded);
        Assert.Equal(rank, PlayerPrefs.GetInt("Rank"));
        // In every row, Round.turno is back to 1 and the exhibition flag is cleared.
        Assert.Equal((1, exhibition ? 1 : 0, false), (Round.turno, PlayerPrefs.GetInt("Roundexh"), Exhibition.exhibition));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ASecondTapOnTheVictoryIsIgnored()
    {
        Round.turno = 6; Tour.tour = 4; Tour.rank = 100;
        Ending<Victory>("Tennis Victory");
        Host.Tap(Vector2.zero);
        Host.Run(0.3f);
        // The second tap, 0.3 seconds after the first, is ignored: there is one scene load, and
        // 100 becomes 88 only once.
        Host.Tap(Vector2.zero);
        Host.Run(3);
        Assert.Equal(new[] { "Tennis Victory", "Tennis Menu 1 Player" }, Host.Loaded);
        Assert.Equal(88, PlayerPrefs.GetInt("Rank"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheFinalShowsTheRankAndATapClearsTheTourMarks()
    {
        PlayerPrefs.SetInt("Rank", 12);
        for (int i = 1; i <= 13; i++) PlayerPrefs.SetInt("spunta" + i, 1);
        Ending<Final>("Tennis Final");
        // The label shows the saved rank, 12, inside fixed text; the tap deletes all thirteen
        // spunta keys, and the menu opens within three seconds.
        Assert.Equal("    Your Final Rank    \n 12 \n\n Thanks for playing ", GameObject.Find("Tennis Final").GetComponent<UILabel>().text);
        Host.Tap(Vector2.zero);
        Assert.DoesNotContain(Enumerable.Range(1, 13), i => PlayerPrefs.HasKey("spunta" + i));
        Host.Run(3);
        Assert.Equal("Tennis Menu", Application.loadedLevelName);
        Assert.Empty(Host.Errors);
    }

    // The Masters lost at rank 100 saves 96, and the final screen shows that rank.
    [Fact]
    public void TheFinalShowsTheRankSavedAtTheMastersEnd()
    {
        // Registered before the match, so the load after the Masters loss builds a labelled Final,
        // which shows the 96 saved at the match end.
        Host.Scenes["Tennis Final"] = () => Make("Final", "Untagged", typeof(UILabel), typeof(Final));
        MatchEnds(false, false, 2, 13);
        Host.Run(2.7f);
        Assert.Equal("    Your Final Rank    \n 96 \n\n Thanks for playing ", GameObject.Find("Final").GetComponent<UILabel>().text);
        Assert.Empty(Host.Errors);
    }

    // A match scene's venue and players: each part named by its script, the player and opponent
    // models (tagged Male00 / Male01, named as the scripts keep them), their outfit meshes and racquets.
    static readonly string[] Models = { "Male", "Male 1", "Male 2", "Male 3", "Male 4", "Female", "Female 1", "Female 2", "Female 3", "Female 4" };
    /// <summary>
    /// Both arrays list five men and then five women. Player 1's character n is index n - 1 and
    /// player 2's is index n + 4, and the opponent's copies carry an "o" suffix.
    /// </summary>
    static readonly string[] Outfits = { "male", "male1", "male2", "male3", "male4", "female", "female1", "female2", "female3", "female4" };
    /// <summary>
    /// The first nine are the stadium choices, which the venue keeps or removes; the rest take
    /// textures.
    /// </summary>
    static readonly Type[] Parts = { typeof(Sky), typeof(Flare), typeof(Stadionuovoselect), typeof(Stadioslamselect), typeof(Stadiovecchioselect),
        typeof(Stadionuovocilindro1), typeof(Stadionuovocilindro2), typeof(Stadionuovocilindro3), typeof(Stadionuovocilindro4), typeof(Stadium),
        typeof(Stadium1), typeof(Stadium2), typeof(Stadiumslamtexture), typeof(Bordi), typeof(Textured), typeof(Maglia) };
    /// <summary>
    /// One material per surface, given to Materiale in the order grass, hardb, hardg, clay, so
    /// tests can check by reference which one the court collider gets.
    /// </summary>
    readonly PhysicMaterial[] courts = { new PhysicMaterial(), new PhysicMaterial(), new PhysicMaterial(), new PhysicMaterial() };

    void Venue()
    {
        Host.Start("Tennis Single Serve1p", () =>
        {
            foreach (var t in Parts) Make(t.Name, "Untagged", typeof(MeshRenderer), t);
            var m = Make("Court", "Untagged", typeof(BoxCollider), typeof(Materiale)).GetComponent<Materiale>();
            (m.grassmaterial, m.hardbmaterial, m.hardgmaterial, m.claymaterial) = (courts[0], courts[1], courts[2], courts[3]);
            // Every model and outfit is made for both the player and the opponent; the scripts are
            // expected to remove all but the chosen ones.
            foreach (var n in Models) { Make(n, "Male00"); Make(n + "o", "Male01"); }
            foreach (var t in Outfits) { Make(t, t, typeof(MeshRenderer)); Make(t + "o", t + "o", typeof(MeshRenderer)); }
            Make("Racquet", "polysurface", typeof(MeshRenderer));
            Make("Opponent racquet", "polysurface0", typeof(MeshRenderer));
            Make<Destroyplayer>("Player models");
            Make<Racchettascelta>("Racquet choice");
            Make<Magliascelta>("Outfit");
            Make<Magliasceltafem>("Outfit female");
            Make<Magliaopponent>("Opponent outfit");
            Make<Destroyopponent>("Opponent models");
        });
        Host.Frame();
    }

    /// <summary>
    /// Gives null where the part's material has no texture, as Stadiumslamtexture does for tour 12.
    /// </summary>
    static string Look(string name) => GameObject.Find(name).renderer.material.mainTexture?.name;
    static string[] Left(string tag) => GameObject.FindGameObjectsWithTag(tag).Select(g => g.name).ToArray();

    [Fact]
    public void TheVenueIsDressedForTheTourAndThePlayersChoice()
    {
        // Tour 12 on Hardb keeps the old stadium and the four cylinders. The stands read paris
        // bercy, and the court is hardc with Textured.court 2 and the second material. Player 1's
        // character 3 keeps only Male 2, with outfit 2 and racquet 6 giving the ocean textures.
        PlayerPrefs.SetInt("Tour", 12); Tour.tour = 12; Hardb.hardb = true;
        PlayerPrefs.SetInt("Player", 1); PlayerPrefs.SetInt("Character", 3);
        Outfit.outfit = 2; Racquet.racquet = 6;
        Venue();
        Assert.Equal(new[] { "Stadiovecchioselect", "Stadionuovocilindro1", "Stadionuovocilindro2", "Stadionuovocilindro3", "Stadionuovocilindro4" },
            Parts.Take(9).Select(t => t.Name).Where(n => GameObject.Find(n) != null));
        Assert.Equal(new[] { "paris bercy", "seats", "rails", null, "bordi2", "hardc" },
            new[] { "Stadium", "Stadium1", "Stadium2", "Stadiumslamtexture", "Bordi", "Textured" }.Select(Look));
        Assert.Equal(2, Textured.court);
        Assert.Same(courts[1], GameObject.Find("Court").collider.material);
        Assert.Equal(new[] { "Male 2" }, Left("Male00"));
        Assert.Equal("Male player 2 ocean", Look("male2"));
        Assert.Equal("tennis_racket_ocean", Look("Racquet"));

        // The opponent is one of the other four men; building the venue a second time keeps the
        // same opponent and shirt.
        int rival = Magliaopponent.randomcharacter;
        Assert.InRange(rival, 1, 5);
        Assert.NotEqual(3, rival);
        Assert.Equal(new[] { Models[rival - 1] + "o" }, Left("Male01"));
        Assert.NotNull(Look(Outfits[rival - 1] + "o"));
        Assert.NotNull(Look("Opponent racquet"));
        var shirt = Look("Maglia");
        Assert.NotNull(shirt);
        Assert.Empty(Host.Errors);

        Venue();
        Assert.Equal(new[] { Models[rival - 1] + "o" }, Left("Male01"));
        Assert.Equal(shirt, Look("Maglia"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void AnExhibitionVenueTakesTheChosenCourtAndThePlayersLooks()
    {
        // An exhibition on clay gives a clay court with Textured.court 4 and the fourth material,
        // and keeps the sky. Player 2's character 1 is Female, with outfit 5 in yellow.
        Exhibition.exhibition = true; Clay.clay = true;
        PlayerPrefs.SetInt("Player", 2); PlayerPrefs.SetInt("Character", 1);
        Outfit.outfit = 5;
        Venue();
        Assert.Equal("clay", Look("Textured"));
        Assert.Equal(4, Textured.court);
        Assert.Same(courts[3], GameObject.Find("Court").collider.material);
        Assert.NotNull(GameObject.Find("Sky"));
        Assert.Equal(new[] { "Female" }, Left("Male00"));
        Assert.Equal("WTFPyellow", Look("female"));
        // The opponent is one of the four other women.
        Assert.Contains(Left("Male01").Single(), Models.Skip(6).Select(n => n + "o"));
        Assert.Empty(Host.Errors);
    }
}
