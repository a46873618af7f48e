// Touch menus, profile, options, Italian labels, shop, social links and the
// small desktop handlers, each through its own scripts as their scenes join them.
using System;
using System.Linq;
using EngineHost;
using UnityEngine;
using Xunit;

public class ProfileTests : Game
{
    /// <summary>
    /// These are set by the scene builders, so each test reads the objects of the scene it last
    /// started.
    /// </summary>
    GameObject cont, panelwait, transition, camera, apLabel, buy, tour, ap, restore;

    static GameObject Bar() => Make("Bar", "Untagged", typeof(UISprite));
    /// <summary>
    /// The fill amount of a bar's sprite, which the stat and racquet tests compare against stat
    /// values over 100.
    /// </summary>
    static float Fill(GameObject bar) => bar.GetComponent<UISprite>().fillAmount;

    // "Tennis Menu 1 Player": the models, the player/outfit/racquet buttons with their bars, the AP
    // label, Continue with its wait panel, the player camera, the music and the billing manager.
    void OnePlayer(Action more = null)
    {
        Host.Start("Tennis Menu 1 Player", () =>
        {
            foreach (var sex in new[] { "Male", "Female" })
                for (int i = 0; i < 5; i++)
                {
                    var n = sex + (i == 0 ? "" : i.ToString());
                    Make(n, "characters");
                    Make(n + " mesh", n.ToLower(), typeof(Renderer));
                }
            Make("Racket", "polysurface", typeof(Renderer));
            var player = Make<Player>("Player", "buttonplayer");
            (player.energyBarstrenght, player.energyBaraccuracy, player.energyBarspeed) = (Bar(), Bar(), Bar());
            Make<Outfit>("Outfit", "button change");
            var racquet = Make<Racquet>("Racquet", "buttonracket");
            (racquet.energyBarracpow, racquet.energyBarracacc) = (Bar(), Bar());
            apLabel = Make("AP", "abilitypoint", typeof(UILabel), typeof(Abilitypoint));
            Make("IABAndroidManager", "Untagged", typeof(IABAndroidManager));
            Make("Music", "audio", typeof(AudioSource));
            camera = Make("Camera", "cameraplayer", typeof(Camera));
            // The camera's mask starts at 5, the same value given to Continue as layercamera. The
            // purchase tests expect 0 while a panel shows and 5 again afterwards.
            camera.camera.cullingMask = 5;
            panelwait = Make("Wait");
            panelwait.SetActive(false);
            transition = Make("EMTransition");
            transition.SetActive(false);
            var c = Make<Continue>("Continue");
            (c.panelwait, c.EMTransition, c.layercamera) = (panelwait, transition, 5);
            cont = c.gameObject;
            // Extra objects are made inside the same builder, so they exist before the scene's
            // first frame like the rest.
            more?.Invoke();
        });
        Host.Frame();
    }

    // The same scene with the shop's buttons: a racquet, the tour, 50 AP, and Restore.
    void Shop(Action more = null) => OnePlayer(() =>
    {
        buy = Make("Buy racquet", "buyracquet", typeof(UISprite), typeof(Buyracquet));
        tour = Make("Buy tour", "Untagged", typeof(Buytour));
        ap = Make("Buy AP", "Untagged", typeof(Likebuy));
        restore = Make("Restore", "Untagged", typeof(Restore));
        more?.Invoke();
    });

    // A GUITexture menu item at a place on the screen (0..1), shown at alpha 0.5, with its scripts.
    static GameObject Item(string name, float x, float y, params Type[] scripts)
    {
        // GUITexture comes first so the scripts find it on the object. The scripts follow in the
        // given order.
        var g = Make(name, "Untagged", new[] { typeof(GUITexture) }.Concat(scripts).ToArray());
        g.transform.position = new Vector3(x, y, 0);
        g.transform.localScale = new Vector3(0.1f, 0.1f, 1);
        return g;
    }

    /// <summary>
    /// Fractions become pixels using the screen size at call time. On the 1024 by 768 screen of the
    /// options test, (0.22, 0.5) is (225.28, 384).
    /// </summary>
    static void Tap(float x, float y) => Host.Tap(new Vector2(x * Screen.width, y * Screen.height));
    static float Alpha(string name) => GameObject.Find(name).guiTexture.color.a;
    static bool Shown(string name) => GameObject.Find(name).guiTexture.enabled;

    // The tour menu's items fade out on a touch, Go fades its options and loads the tour.
    [Fact]
    public void TouchMenusFadeTheirItemsAndGoLoadsTheTour()
    {
        Host.Start("Tennis Menu", () =>
        {
            Item("Tour", 0.5f, 0.8f, typeof(Playtour));
            Item("Exhibition", 0.5f, 0.6f); Item("Game", 0.5f, 0.4f); Item("Arrow1pl", 0.1f, 0.1f, typeof(Newgame));
            Item("New Game", 0.3f, 0.8f); Item("Continue", 0.3f, 0.6f); Item("Game1", 0.3f, 0.4f);
            Item("Arrowtour", 0.9f, 0.1f, typeof(Arrowtour));
            Item("Arrow", 0.9f, 0.9f, typeof(Arrow));
            Make("Single", "Untagged", typeof(AudioSource)).audio.Play();
            Make("Main Camera", "Untagged", typeof(AudioSource));
        });
        // Exhibition is set before the Arrow tap. The tap clears it, stops the Single music and
        // starts the Main Camera's.
        Exhibition.exhibition = true;
        Tap(0.9f, 0.9f);
        Assert.Equal((false, false, true), (Exhibition.exhibition, GameObject.Find("Single").audio.isPlaying, GameObject.Find("Main Camera").audio.isPlaying));

        Tap(0.5f, 0.8f);
        // Half a second after the Tour tap the other items' alpha is between 0.2 and 0.3. By 1.1
        // every first-page item is hidden.
        Host.Run(0.5f);
        Assert.InRange(Alpha("Exhibition"), 0.2f, 0.3f);
        Host.Run(0.6f);
        Assert.False(Shown("Tour") || Shown("Exhibition") || Shown("Game") || Shown("Arrow1pl"));
        Tap(0.9f, 0.1f);
        Host.Run(1.1f);
        Assert.False(Shown("New Game") || Shown("Continue") || Shown("Game1") || Shown("Arrowtour"));
        // Raising fadingout by hand brings the first page back. It ends with Tour and Arrow1pl
        // shown, Game at alpha 0.5 or more, and the flag lowered.
        Newgame.fadingout = true;
        Host.Run(1.1f);
        Assert.True(Shown("Tour") && Shown("Arrow1pl") && Alpha("Game") >= 0.5f && !Newgame.fadingout);

        Host.Start("Tennis Menu Exhibition", () =>
        {
            foreach (var n in new[] { "Automatics", "Offas", "Onas", "Offar", "Onar" }) Item(n, 0.1f, 0.1f);
            Item("Go", 0.5f, 0.5f, typeof(Go));
            Item("Loading", 0.5f, 0.5f).guiTexture.enabled = false;
            Make("Main Camera", "Untagged", typeof(AudioSource));
        });
        Tap(0.5f, 0.5f);
        // Go waits between 0.9 and 1.1 before the tour loads.
        Host.Run(0.9f);
        Assert.Equal("Tennis Menu Exhibition", Application.loadedLevelName);
        Host.Run(0.2f);
        Assert.Equal("Tennis Tour", Application.loadedLevelName); // Arrow cleared the exhibition
        Assert.Empty(Host.Errors);
    }

    // The tutorial slides, each touch fades one out and the next in; the last opens the menu.
    [Fact]
    public void TutorialSlidesFollowEachTouchAndTheLastOpensTheMenu()
    {
        Host.Start("Tennis Help", () =>
        {
            var types = new[] { typeof(Step1), typeof(Step2), typeof(Step3), typeof(Step4) };
            // Steps 2 to 4 start hidden at alpha 0, so each must be shown and faded in by the
            // previous step's touch.
            foreach (var t in types.Skip(1)) { var g = Item(t.Name, 0.5f, 0.5f, t).guiTexture; g.enabled = false; g.color = new Color(0.5f, 0.5f, 0.5f, 0); }
            Item("Step1", 0.5f, 0.5f, typeof(Step1));
            Item("Loading", 0.5f, 0.1f).guiTexture.enabled = false;
        });
        for (int i = 1; i <= 3; i++)
        {
            Tap(0.5f, 0.5f);
            Host.Run(2.1f);
            Assert.False(Shown("Step" + i));
            // Each touch hides the current step and leaves the next one shown at alpha 0.5 or more
            // within 2.1.
            Assert.True(Shown("Step" + (i + 1)) && Alpha("Step" + (i + 1)) >= 0.5f);
        }
        Tap(0.5f, 0.5f);
        Host.Run(0.9f);
        Assert.Equal("Tennis Help", Application.loadedLevelName);
        Host.Run(0.2f);
        Assert.Equal("Tennis Menu", Application.loadedLevelName);
        Assert.Empty(Host.Errors);
    }

    // Each option pair keeps one side chosen, the joystick textures sit where touches find
    // them, and SetupScale fits a texture made for another screen shape.
    [Fact]
    public void OptionTogglesKeepOneSideAndTexturesArePlacedForTheScreen()
    {
        GameObject fit = null, right = null, left = null;
        // The screen size is fixed before the scene starts, so SetupScale, the pad placement and
        // Tap all use 1024 by 768.
        Screen.width = 1024; Screen.height = 768;
        Host.Start("Tennis Menu Exhibition", () =>
        {
            var pairs = new[] { typeof(Offar), typeof(Onar), typeof(Offas), typeof(Onas), typeof(Offt), typeof(Offv), typeof(B3) };
            // The items are spaced 0.12 apart from 0.1: Offar 0.10, Onar 0.22, Offas 0.34, Onas
            // 0.46, Offt 0.58, Offv 0.70, and the seventh at 0.82.
            for (int i = 0; i < pairs.Length; i++) Item(pairs[i].Name, 0.1f + 0.12f * i, 0.5f, pairs[i]);
            Make("Tutorial", "Untagged", typeof(UICheckbox), typeof(Ont));
            Make("Vibration", "Untagged", typeof(UICheckbox), typeof(Onv));
            Item("Hint", 0.5f, 0.9f, typeof(Disablegui));
            right = Item("Right pad", 0.5f, 0.5f, typeof(Joystick0pos));
            left = Item("Left pad", 0.5f, 0.5f, typeof(Joystick0ppos));
            fit = Item("Splash", 0.5f, 0.5f, typeof(SetupScale));
            fit.transform.localScale = Vector3.one;
            fit.GetComponent<SetupScale>().aspectRatioTypeInEditorMode = AspectRatioExtended.iPhone;
        });
        Host.Frame();
        // The splash's height scale goes from 1 to 8/9 on this screen.
        Assert.Equal(8 / 9f, fit.transform.localScale.y, 4);
        Vector3 l = new Vector3(200, 300), r = new Vector3(820, 300);
        // Both pads are made at the centre, but after a frame the right pad answers x 820 and the
        // left pad x 200, each only on its own side.
        Assert.True(right.guiTexture.HitTest(r) && !right.guiTexture.HitTest(l) && left.guiTexture.HitTest(l) && !left.guiTexture.HitTest(r));

        Assert.True(Shown("Hint"));
        Tap(0.22f, 0.5f);
        Host.Frame();
        // Tapping Onar turns te on and ta off. The chosen item's blue channel reads 0 and the
        // other's 0.5. The hint is hidden as well.
        Assert.Equal((false, true), (Offar.ta, Onar.te));
        Assert.Equal((0.5f, 0f), (GameObject.Find("Offar").guiTexture.color.b, GameObject.Find("Onar").guiTexture.color.b));
        Assert.False(Shown("Hint"));
        Tap(0.34f, 0.5f);
        Assert.Equal((true, false), (Offas.tb, Onas.tf));
        // Both flags are raised first, so tapping Offt and Offv must lower their partners' flags.
        Ont.tg = Onv.th = true;
        Tap(0.58f, 0.5f);
        Tap(0.70f, 0.5f);
        Host.Frame();
        Assert.Equal((true, false, true, false), (Offt.tc, Ont.tg, Offv.td, Onv.th));
        // 0.82 is the seventh item, 0.1 + 0.12 × 6.
        Tap(0.82f, 0.5f);
        Assert.Equal((true, false), (B3.pq, B1.pp));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void BackArrowsSaveTheProfileAndGoBackWithOneMusicKept()
    {
        GameObject arrow = null, song = null;
        // Returning to the menu builds a second Song. One frame later only the one carried over
        // from Options remains.
        Host.Scenes["Tennis Menu"] = () => Make("Song", "Untagged", typeof(MusicSingleton));
        Host.Start("Tennis Menu Options", () =>
        {
            song = Make("Song", "Untagged", typeof(MusicSingleton));
            Make("Music", "audio", typeof(AudioSource));
            arrow = Make("Arrow", "Untagged", typeof(Arrowopt));
            arrow.GetComponent<Arrowopt>().EMTransition = transition = Make("EMTransition");
            transition.SetActive(false);
        });
        (Racquet.racquet, Abilitypoint.AP, Outfit.outfit, Player.character) = (3, 4, 3, 5);
        Host.Click(arrow);
        Assert.True(transition.activeSelf);
        Host.Run(3);
        Assert.Equal("Tennis Menu", Application.loadedLevelName);
        Assert.Equal((1, 4, 3, 5), (PlayerPrefs.GetInt("Racquet"), PlayerPrefs.GetInt("AP"), PlayerPrefs.GetInt("Outfit"), PlayerPrefs.GetInt("Character")));
        Assert.Null(GameObject.FindWithTag("audio"));
        Host.Frame();
        Assert.Equal(new[] { song.GetComponent<MusicSingleton>() }, GameObject.FindObjectsOfType(typeof(MusicSingleton)));

        Host.Start("Tennis Info", () =>
        {
            arrow = Make("Arrow", "Untagged", typeof(Arrowopt1));
            arrow.GetComponent<Arrowopt1>().EMTransition = Make("EMTransition");
        });
        // With buyracket4 owned, racquet 5 survives the save unchanged.
        PlayerPrefs.SetInt("buyracket4", 1);
        (Racquet.racquet, Abilitypoint.AP) = (5, 9);
        Host.Click(arrow);
        Host.Run(0.6f);
        Assert.Equal("Tennis Menu", Application.loadedLevelName);
        Assert.Equal((5, 9), (PlayerPrefs.GetInt("Racquet"), PlayerPrefs.GetInt("AP")));

        Host.Start("Tennis Tour Select", () =>
        {
            Make("Music", "audio", typeof(AudioSource));
            arrow = Make("Arrow", "Untagged", typeof(Arrowtourselect));
            arrow.GetComponent<Arrowtourselect>().EMTransition = Make("EMTransition");
        });
        Host.Click(arrow);
        Host.Run(3);
        Assert.Equal("Tennis Menu 1 Player", Application.loadedLevelName);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ChoosingPlayerOutfitAndRacquetShowsAndSavesThem()
    {
        GameObject female = null;
        OnePlayer(() => female = Make("Female button", "Untagged", typeof(Female)));
        Host.Run(0.2f);
        var player = GameObject.FindWithTag("buttonplayer").GetComponent<Player>();
        Assert.Equal(new[] { "Male" }, GameObject.FindGameObjectsWithTag("characters").Select(g => g.name));
        // The scene opens on the male player with a strength bar at 0.2.
        Assert.Equal(0.2f, Fill(player.energyBarstrenght));

        Host.Click(female);
        Host.Frame();
        // The Female button saves 2 for both Player and Character. Only the Female1 model stays
        // shown, and the bars read 0.1, 0.3 and 0.2.
        Assert.Equal((2, 2), (PlayerPrefs.GetInt("Player"), PlayerPrefs.GetInt("Character")));
        Assert.Equal(new[] { "Female1" }, GameObject.FindGameObjectsWithTag("characters").Select(g => g.name));
        Assert.Equal((0.1f, 0.3f, 0.2f), (Fill(player.energyBarstrenght), Fill(player.energyBaraccuracy), Fill(player.energyBarspeed)));

        Host.Click(GameObject.FindWithTag("button change"));
        Assert.Equal(2, PlayerPrefs.GetInt("Outfit"));
        Assert.Equal("Female player 1 yellow", GameObject.FindWithTag("female1").renderer.material.mainTexture.name);

        var racquet = GameObject.FindWithTag("buttonracket");
        var rq = racquet.GetComponent<Racquet>();
        Host.Click(racquet);
        Assert.Equal(2, PlayerPrefs.GetInt("Racquet"));
        Assert.Equal("tennis_racket_green", GameObject.FindWithTag("polysurface").renderer.material.mainTexture.name);
        Assert.Equal((0.15f, 0.05f), (Fill(rq.energyBarracpow), Fill(rq.energyBarracacc)));
        // The racquet cycles 1 to 9 and wraps: from 2, seven clicks reach 9 and the eighth returns
        // to 1.
        for (int i = 0; i < 8; i++) Host.Click(racquet);
        Assert.Equal(1, Racquet.racquet);
        Assert.Empty(Host.Errors);
    }

    // The six +/- buttons, each with its own bar.
    GameObject[] StatButtons()
    {
        // Test indices follow this order: 0 and 1 are accuracy plus and minus, 2 and 3 strength, 4
        // and 5 speed.
        var types = new[] { typeof(Accuracyplus), typeof(Accuracyless), typeof(Strengthplus), typeof(Strengthless), typeof(Speedplus), typeof(Speedless) };
        // dynamic sets the energyBar field, which each button type has under that same name.
        return types.Select(t => { var b = Make(t.Name, "Untagged", t); ((dynamic)b.GetComponent(t)).energyBar = Bar(); return b; }).ToArray();
    }

    [Fact]
    public void AbilityPointsLoadFromTheSaveAndAreSpentAndRefunded()
    {
        // The saved AP of 2 is what the label shows. Spending both on accuracy and strength gives
        // Accuracy 4, drawn as (4 + 20) / 100 = 0.24.
        PlayerPrefs.SetInt("AP", 2); PlayerPrefs.SetInt("APmax", 5); PlayerPrefs.SetFloat("Accuracy", 3);
        GameObject[] b = null;
        OnePlayer(() => b = StatButtons());
        Host.Run(0.2f);
        Assert.Equal("2", apLabel.GetComponent<UILabel>().text);
        Host.Click(b[0]);
        Host.Click(b[2]);
        Assert.Equal("0", apLabel.GetComponent<UILabel>().text);
        Assert.Equal((4f, 1f), (Abilitypoint.Accuracy, Abilitypoint.Strength));
        Assert.Equal(0.24f, Fill(b[0].GetComponent<Accuracyplus>().energyBar), 4);
        // The two refunds return the stats to 3 and 0 and AP back to 2.
        Host.Click(b[1]);
        Host.Click(b[3]);
        Assert.Equal((3f, 0f, 2), (Abilitypoint.Accuracy, Abilitypoint.Strength, Abilitypoint.AP));
        Assert.Empty(Host.Errors);
    }

    // The rules: no spending without a point, a stat stops at 100, no refund of a stat at 0 or past APmax.
    [Fact]
    public void PointsNeverGoBelowZeroOrPastTheMaximumAndAStatStopsAt100()
    {
        GameObject[] b = null;
        OnePlayer(() => b = StatButtons());
        // With no points, every plus is refused. Each minus then meets a stat at 0 and is refused
        // too, so AP stays 0.
        Abilitypoint.AP = 0;
        foreach (var plus in new[] { b[0], b[2], b[4] }) Host.Click(plus);
        Assert.Equal((0, 0f, 0f, 0f), (Abilitypoint.AP, Abilitypoint.Accuracy, Abilitypoint.Strength, Abilitypoint.Speed));
        foreach (var less in new[] { b[1], b[3], b[5] }) Host.Click(less);
        Assert.Equal(0, Abilitypoint.AP);

        (Abilitypoint.AP, Abilitypoint.APmax, Abilitypoint.Accuracy, Abilitypoint.Strength, Abilitypoint.Speed) = (5, 300, 99, 99, 99);
        // From 99 each stat takes one point and refuses the second at 100, so AP goes 5 − 3 = 2.
        foreach (var plus in new[] { b[0], b[2], b[4] }) { Host.Click(plus); Host.Click(plus); }
        Assert.Equal((2, 100f, 100f, 100f), (Abilitypoint.AP, Abilitypoint.Accuracy, Abilitypoint.Strength, Abilitypoint.Speed));

        Abilitypoint.APmax = 3;
        // With APmax 3, the first accuracy refund brings AP to 3 and Accuracy to 99. Every later
        // refund is refused, as AP would pass APmax.
        foreach (var less in new[] { b[1], b[3], b[5] }) { Host.Click(less); Host.Click(less); }
        Assert.Equal((3, 99f, 100f, 100f), (Abilitypoint.AP, Abilitypoint.Accuracy, Abilitypoint.Strength, Abilitypoint.Speed));
        Assert.Empty(Host.Errors);
    }

    // A bar starts where a click would draw it: the saved stat plus the player's base (20), over 100.
    [Fact]
    public void TheStatBarsStartAtTheSavedStatPlusItsBase()
    {
        PlayerPrefs.SetFloat("Strength", 30); PlayerPrefs.SetFloat("Speed", 40);
        GameObject[] b = null;
        OnePlayer(() => b = StatButtons());
        // Strength 30 and Speed 40 give (30 + 20) / 100 = 0.5 and (40 + 20) / 100 = 0.6. The
        // accuracy pair is skipped, and each button's only MonoBehaviour is its script.
        Assert.Equal(new[] { 0.5f, 0.5f, 0.6f, 0.6f }, b.Skip(2).Select(x => Fill((GameObject)((dynamic)x.GetComponent<MonoBehaviour>()).energyBar)));
    }

    [Fact]
    public void ContinueSavesTheTypedNameCutToEightLettersAndTheProfileAndOpensTheTourSelect()
    {
        OnePlayer();
        Racquet.racquet = 5; Abilitypoint.AP = 7; Abilitypoint.Strength = 4;
        Host.Click(cont);
        // The typed name has eleven letters and is saved as its first eight.
        Host.Type("Alexandrina");
        Host.Frame(2);
        Assert.Equal("Alexandr", PlayerPrefs.GetString("Name"));
        // The unowned racquet 5 is set back to 1 both in memory and in the save. AP and Strength
        // are saved as they stand.
        Assert.Equal((1, 1, 7, 4f), (Racquet.racquet, PlayerPrefs.GetInt("Racquet"), PlayerPrefs.GetInt("AP"), PlayerPrefs.GetFloat("Strength")));
        Assert.True(transition.activeSelf);
        Assert.Equal("Tennis Menu 1 Player", Application.loadedLevelName);
        Host.Run(3);
        Assert.Equal("Tennis Tour Select", Application.loadedLevelName);
        Assert.Null(GameObject.FindWithTag("audio"));
        Assert.Empty(Host.Errors);
    }

    // A racquet browsed but not bought goes back to racquet 1 with racquet 1's own stats, which the
    // match reads, from Continue and from the back arrows alike.
    [Fact]
    public void AnUnboughtRacquetIsSavedAsRacquetOneWithItsStats()
    {
        OnePlayer();
        // Eight clicks go from racquet 1 to 9, whose power reads 100 before anything is saved.
        for (int r = 1; r < 9; r++) Host.Click(GameObject.FindWithTag("buttonracket"));
        Assert.Equal(100, Abilitypoint.Racpow);
        Host.Click(cont);
        Assert.Equal((1, 10f, 10f), (PlayerPrefs.GetInt("Racquet"), PlayerPrefs.GetFloat("Racpow"), PlayerPrefs.GetFloat("Racacc")));
        (Racquet.racquet, Abilitypoint.Racpow, Abilitypoint.Racacc) = (9, 100, 100);
        Host.Click(Make("Arrow", "Untagged", typeof(Arrowopt1)));
        Assert.Equal((1, 10f, 10f), (PlayerPrefs.GetInt("Racquet"), PlayerPrefs.GetFloat("Racpow"), PlayerPrefs.GetFloat("Racacc")));
        Assert.Empty(Host.Errors);
    }

    // The ownership rule: racquet n (2..9) is kept only with "buyracket" n-1, else Continue resets it to 1;
    // the buy sprite shows only for a racquet not owned.
    [Fact]
    public void OnlyAnOwnedRacquetIsKeptAndShowsNoBuySprite()
    {
        Shop();
        // The lock flag and the saved Name are cleared before each Continue click, so every
        // round's click saves again.
        void Again() { Continue.fermapulsanti = false; PlayerPrefs.DeleteKey("Name"); Host.Click(cont); }
        for (int r = 1; r <= 9; r++)
        {
            Racquet.racquet = r;
            Host.Frame();
            // For r = 4, the sprite shows and Continue saves 1. With buyracket3 set, the sprite
            // hides and 4 is saved. At r = 1 the sprite never shows.
            Assert.Equal(r > 1, buy.GetComponent<UISprite>().enabled);
            Again();
            Assert.Equal(1, PlayerPrefs.GetInt("Racquet"));
            PlayerPrefs.SetInt("buyracket" + (r - 1), 1);
            Racquet.racquet = r;
            Host.Frame();
            Assert.False(buy.GetComponent<UISprite>().enabled);
            Again();
            Assert.Equal(r, PlayerPrefs.GetInt("Racquet"));
            // Each round's key is deleted again, so only one ownership key exists at a time.
            PlayerPrefs.DeleteKey("buyracket" + (r - 1));
        }
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void OptionsCycleAndSaveTheirValuesAndYesResetsTheCareer()
    {
        GameObject diff = null, sets = null, games = null, slider = null, ont = null, onv = null, check = null, newtour = null, yes = null, no = null;
        PlayerPrefs.SetInt("Difficulty", 2);
        Ont.tg = true;
        Host.Start("Tennis Menu Options", () =>
        {
            Make("Difficulty label", "labeldiff", typeof(UILabel));
            diff = Make("Difficulty", "Untagged", typeof(Labeldifficulty));
            Make("Sets label", "labelsets", typeof(UILabel));
            sets = Make("Sets", "Untagged", typeof(Labelsets));
            slider = Make("Slider", "slidergames", typeof(UISlider));
            slider.GetComponent<UISlider>().numberOfSteps = 6;
            games = Make("Games", "Untagged", typeof(UILabel), typeof(Labelgames));
            ont = Make("Tutorial", "Untagged", typeof(UICheckbox), typeof(Ont));
            onv = Make("Vibration", "Untagged", typeof(UICheckbox), typeof(Onv));
            check = Make("Check");
            check.SetActive(false);
            newtour = Make("New tour", "Untagged", typeof(Newtour));
            yes = Make("Yes", "Untagged", typeof(Yes));
            no = Make("No", "Untagged", typeof(No));
            foreach (var b in new[] { newtour, yes, no }) ((dynamic)b.GetComponents(typeof(MonoBehaviour))[0]).check = check;
        });
        Host.Frame();
        string Text(string tag) => GameObject.FindWithTag(tag).GetComponent<UILabel>().text;
        Assert.Equal("Hard", Text("labeldiff"));
        // From saved difficulty 2 ("Hard") one click goes to "Easy" and 0.
        Host.Click(diff);
        Assert.Equal(("Easy", 0), (Text("labeldiff"), PlayerPrefs.GetInt("Difficulty")));
        Host.Click(sets);
        // Sets shows 3 after one click and 1 after the next, and each value is saved under "Set".
        Assert.Equal(("3", 3), (Text("labelsets"), PlayerPrefs.GetInt("Set")));
        Host.Click(sets);
        Assert.Equal(("1", 1), (Text("labelsets"), PlayerPrefs.GetInt("Set")));
        // The slider has six steps. A value of 0.23 gives the games label and Labelgames.games 2.
        slider.GetComponent<UISlider>().sliderValue = 0.23f;
        Host.Frame();
        Assert.Equal(("2", 2), (games.GetComponent<UILabel>().text, Labelgames.games));
        // The checkboxes start from the flags: Ont.tg was raised before the scene, and Onv.th is
        // false.
        Assert.Equal((true, false), (ont.GetComponent<UICheckbox>().isChecked, onv.GetComponent<UICheckbox>().isChecked));
        Host.Click(ont);
        Host.Click(onv);
        Assert.Equal((false, true), (Ont.tg, Onv.th));

        PlayerPrefs.SetString("Name", "Ann"); PlayerPrefs.SetInt("spunta4", 1); PlayerPrefs.SetInt("Tour", 5);
        Abilitypoint.AP = 30;
        Host.Click(newtour);
        Assert.True(check.activeSelf);
        // No closes the check panel and leaves the saved profile as it was.
        Host.Click(no);
        Assert.False(check.activeSelf);
        Assert.True(PlayerPrefs.HasKey("Name"));
        Host.Click(newtour);
        Host.Click(yes);
        Assert.False(check.activeSelf);
        Assert.False(PlayerPrefs.HasKey("Name") || PlayerPrefs.HasKey("spunta4"));
        // Yes removes Name and spunta4 and sets Tour to 1, Rank to 100 and AP to 10.
        Assert.Equal((1, 100, 10), (PlayerPrefs.GetInt("Tour"), PlayerPrefs.GetInt("Rank"), Abilitypoint.AP));
        Assert.Empty(Host.Errors);
    }

    // Every Local* label, with the system language Italian and then English.
    [Fact]
    public void LocalLabelsTakeTheirItalianTextOnlyWhenTheSystemIsItalian()
    {
        // The labels are found by reflection, so adding or removing a Local type changes this
        // count of 46.
        var locals = typeof(Menu1).Assembly.GetTypes().Where(t => t.Name.StartsWith("Local")).ToArray();
        Assert.Equal(46, locals.Length);
        foreach (var italian in new[] { true, false })
        {
            GameObject[] labels = null;
            Application.systemLanguage = italian ? SystemLanguage.Italian : SystemLanguage.English;
            Host.Start("Tennis Menu", () => labels = locals.Select(t =>
            {
                var g = Make(t.Name, "Untagged", typeof(UILabel), t);
                // Each label starts as "English" before its script runs. The Italian pass needs
                // non-blank replaced text, and the English pass needs it unchanged.
                g.GetComponent<UILabel>().text = "English";
                return g;
            }).ToArray());
            foreach (var g in labels)
            {
                var text = g.GetComponent<UILabel>().text;
                Assert.True(italian ? text != "English" && text.Trim().Length > 0 : text == "English", g.name);
            }
        }
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void AnUnpaidPurchaseUnlocksNothingAndShowsTheWaitPanelForThreeSeconds()
    {
        GameObject store = null, panel = null;
        Shop(() =>
        {
            panel = Make("Store");
            panel.SetActive(false);
            store = Make("Store button", "Untagged", typeof(Openpanelap));
            store.GetComponent<Openpanelap>().panelstore = panel;
        });
        Racquet.racquet = 2;
        Host.Frame();
        // Racquet 2 is not owned, so the buy sprite shows.
        Assert.True(buy.GetComponent<UISprite>().enabled);

        foreach (var button in new[] { buy, tour, ap })
        {
            Host.Click(button);
            // With no payment, each button leaves Canbuy at 0.
            Assert.Equal(0, PlayerPrefs.GetInt("Canbuy"));
            Host.Frame(2);
            Assert.Equal((true, 0), (panelwait.activeSelf, camera.camera.cullingMask));
            // The wait panel and the camera mask of 0 last past 2.9 and are gone by 3.1, with the
            // mask back at 5.
            Host.Run(2.9f);
            Assert.True(panelwait.activeSelf);
            Host.Run(0.2f);
            Assert.Equal((false, 5), (panelwait.activeSelf, camera.camera.cullingMask));
        }
        Host.Click(restore);
        Host.Frame(2);
        // Restore with nothing bought sets no key and leaves AP at 10, so the buy sprite still
        // shows.
        Assert.False(PlayerPrefs.HasKey("buyracket1") || PlayerPrefs.HasKey("buytour") || Abilitypoint.AP != 10);
        Assert.True(buy.GetComponent<UISprite>().enabled);

        // The store button toggles its panel, and the camera mask goes 0 then 5 with it.
        Host.Click(store);
        Assert.Equal((true, 0), (panel.activeSelf, camera.camera.cullingMask));
        Host.Click(store);
        Assert.Equal((false, 5), (panel.activeSelf, camera.camera.cullingMask));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void APaidPurchaseUnlocksWhatWasBought()
    {
        Shop();
        IABAndroid.paid = true;
        Racquet.racquet = 9;
        foreach (var button in new[] { buy, tour, ap }) { Host.Click(button); Host.Frame(2); }
        Assert.Equal(1, PlayerPrefs.GetInt("Canbuy"));
        Assert.True(PlayerPrefs.HasKey("buyracket8") && PlayerPrefs.HasKey("buytour") && !PlayerPrefs.HasKey("APstore"));
        // Racquet 9's purchase saves buyracket8. The 50 AP go straight into AP and APmax, from 10
        // to 60, and no APstore key is kept.
        Assert.Equal((60, 60), (Abilitypoint.AP, Abilitypoint.APmax));
        Assert.False(buy.GetComponent<UISprite>().enabled);
        Assert.False(panelwait.activeSelf);
        Host.Click(cont);
        // Owned now, racquet 9 survives Continue.
        Assert.Equal(9, PlayerPrefs.GetInt("Racquet"));
        Assert.Empty(Host.Errors);
    }

    // Restore gets back what the store kept: the racquet bought, not the 50 AP, which was used up.
    [Fact]
    public void RestoreBringsBackABoughtRacquetButNotTheUsedPoints()
    {
        Shop();
        IABAndroid.paid = true;
        Racquet.racquet = 4;
        foreach (var button in new[] { buy, ap }) { Host.Click(button); Host.Frame(2); }
        // Only the racquet key is removed. Restore must bring it back while AP stays at 60, not
        // 110.
        PlayerPrefs.DeleteKey("buyracket3");
        Host.Click(restore);
        Host.Frame(2);
        Assert.True(PlayerPrefs.HasKey("buyracket3"));
        Assert.Equal(60, Abilitypoint.AP);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void SocialLinksOpenTheirPageAndTheLikesGrantTenPointsOnce()
    {
        var types = new[] { typeof(fbconnect), typeof(twconnect), typeof(Likelink), typeof(Likerate), typeof(Liketweet) };
        GameObject[] links = null;
        Host.Start("Tennis Menu 1 Player", () => links = types.Select(t => Make(t.Name, "Untagged", t)).ToArray());
        // Each link is clicked twice and opens its page both times, giving ten URLs, four of them
        // different.
        foreach (var link in links) { Host.Click(link); Host.Click(link); }
        Assert.Equal(10, Host.Urls.Count);
        Assert.All(Host.Urls, u => Assert.StartsWith("https://", u));
        Assert.Equal(4, Host.Urls.Distinct().Count()); // fbconnect and Likelink open the same page
        // Three likes grant 10 each only once despite the double clicks: 10 + 30 = 40. Each leaves
        // its key.
        Assert.Equal((40, 40), (Abilitypoint.AP, Abilitypoint.APmax));
        Assert.True(new[] { "APlike", "APrate", "APtweet" }.All(PlayerPrefs.HasKey));
        Assert.Empty(Host.Errors);
    }

    // The desktop name button and keyboard, moving by the axes, fw's jump and Mano's fade.
    [Fact]
    public void DesktopControlsAndSmallHandlersDoTheirPart()
    {
        GameObject walker = null, hand = null;
        Host.Start("Tennis Empty", () =>
        {
            Make("Name", "Untagged", typeof(Keyboard));
            walker = Make("Walker", "Untagged", typeof(CharacterController), typeof(CharacterMove));
            walker.transform.rotation = Quaternion.Euler(0, 90, 0);
            hand = Make("Hand", "Untagged", typeof(AudioSource), typeof(Mano));
            hand.GetComponent<Mano>().audio1 = hand.audio;
        });
        // A click at (260, 420) opens the name keyboard, and the typed name is kept in
        // playerName0.
        Host.ClickScreen(new Vector2(260, 420));
        Host.Type("Bjorn");
        Host.Frame();
        Assert.Equal("Bjorn", Keyboard.playerName0);

        Host.Axis("Vertical", 1);
        // The walker faces 90° around y, so a second of full vertical axis moves it to about x 6
        // while z stays 0.
        Host.Run(1);
        Assert.Equal(6, walker.transform.position.x, 1);
        Assert.Equal(0, walker.transform.position.z, 3);

        hand.SendMessage("audiostop");
        // Within 2 of audiostop, Mano brings the volume down to 0.1 or less.
        Host.Run(2);
        Assert.True(hand.audio.volume <= 0.1f);
        Assert.Empty(Host.Errors);

        Host.Build(() => Make("Forward", "Untagged", typeof(fw)));
        Host.Frame();
        Assert.Equal("Tennis Single Serve1p", Application.loadedLevelName);
    }
}
