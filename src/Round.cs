[System.Serializable]
public partial class Round : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Object that Start switches on after its fixed pause, just before the music fade begins; it
    /// must be assigned in the Inspector, or that step throws.
    /// </summary>
    public UnityEngine.GameObject EMTransition;
    /// <summary>
    /// Index of the opponent drawn for this round. Start fills it with a random value whose range
    /// depends on turno. Only values 1 to 50 select a name; any other value leaves the stored
    /// "Opponent" string unchanged.
    /// </summary>
    public int opponentnum;
    /// <summary>
    /// Handle of the background load of the match scene. Start keeps it so the scene can be held
    /// back and then switched in with allowSceneActivation after the music fade.
    /// </summary>
    public UnityEngine.AsyncOperation op;

    /// <summary>
    /// Gives opponentnum a starting value. Unity may later overwrite serialized fields from the
    /// scene data, and Start reassigns it in any case.
    /// </summary>
    public Round()
    {
        // Placeholder value only; it does not affect which opponent is picked.
        opponentnum = 1;
    }

    /// <summary>
    /// Current round number, starting at 1. Because it is static, it is shared by every Round
    /// instance and keeps its value across scene loads until Awake reloads it from PlayerPrefs.
    /// </summary>
    [System.NonSerialized]
    public static int turno = 1;

    /// <summary>
    /// Runs before Start and restores turno from saved preferences, so the opponent range in Start
    /// uses the saved round.
    /// </summary>
    public void Awake()
    {
        // Normal play reads the "Round" key and exhibition play reads "Roundexh", so the two modes
        // keep separate progress. If the matching key is missing, turno keeps whatever value it
        // already has (1 on first launch).
        if (UnityEngine.PlayerPrefs.HasKey("Round") && Exhibition.exhibition == false)
        {
            turno = UnityEngine.PlayerPrefs.GetInt("Round");
        }

        // This is a separate if rather than an else. Because the exhibition flag is tested for
        // opposite values, at most one of the two branches runs.
        if (UnityEngine.PlayerPrefs.HasKey("Roundexh") && Exhibition.exhibition == true)
        {
            turno = UnityEngine.PlayerPrefs.GetInt("Roundexh");
        }
    }

    /// <summary>
    /// Coroutine that prepares the next match and picks the opponent. It then waits, fades out and
    /// destroys the tagged music object, and finally moves to either the match scene or the victory
    /// scene. The steps must stay in this order, because the scene switch happens only after the
    /// fade loop ends.
    /// </summary>
    public System.Collections.IEnumerator Start()
    {
        // Clears all shared match state before the next scene loads. These are static fields on
        // other classes, so without this reset the points, games, sets and tiebreak state of the
        // previous match would carry over. The first set is marked active, the other two sets are
        // cleared and both point strings start at "00".
        Score.onservice = true;
        Score.punto0 = "00";
        Score.punto1 = "00";
        Score.game11 = 0;
        Score.game21 = 0;
        Score.game31 = 0;
        Score.game10 = 0;
        Score.game20 = 0;
        Score.game30 = 0;
        Score.setn0 = 0;
        Score.setn1 = 0;
        Score.set01 = true;
        Score.set02 = false;
        Score.set03 = false;
        Score.tiebreak = false;
        // Resets the bounce counters kept by the three court-area classes so that no bounce from
        // the last rally counts in the new match.
        Dentro0.rimbalzo = 0;
        Dentro1.rimbalzo = 0;
        DentroS.rimbalzo = 0;
        // Clears the flags that record each side's hit, so the first shot of the new match is not
        // treated as a return.
        Interact.colpita0 = false;
        Interact.colpita1 = false;
        // Both serve flags start true and the entry flag on DentroS starts false, so play resumes
        // in the serve state.
        Servizio.serve = true;
        Servizio0.serve = true;
        DentroS.entrata = false;
        // Random.Range with int arguments includes the minimum and excludes the maximum, so the
        // result is one of ten values from 51 - 10*turno to 60 - 10*turno. For turno 1 that is
        // 41..50, for turno 3 it is 21..30, and for turno 5 it is 1..10, so later rounds draw
        // lower numbers. For turno 6 the range is -9..0; no branch below matches, so "Opponent"
        // keeps its previous value, and that round goes to the victory scene at the end.
        opponentnum = UnityEngine.Random.Range(51 - Round.turno * 10, 51 - Round.turno * 10 + 10);
        // GetInt returns 0 when the "Player" key is missing, so only a stored 1 selects the first
        // name list. Any other value, including a missing key, uses the second list.
        if (UnityEngine.PlayerPrefs.GetInt("Player") == 1)
        {
            // Each if compares opponentnum against one number from 1 to 50 and writes the matching
            // name string to the "Opponent" preference. Only one branch can match per call. Later
            // code that reads this key sees the name chosen here.
            if (opponentnum == 1)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "R. Federer");
            }

            if (opponentnum == 2)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "R. Nadal");
            }

            if (opponentnum == 3)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "N. Djokovic");
            }

            if (opponentnum == 4)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "A. Murray");
            }

            if (opponentnum == 5)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "J. Del Potro");
            }

            if (opponentnum == 6)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "D. Ferrer");
            }

            if (opponentnum == 7)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "T. Berdych");
            }

            if (opponentnum == 8)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "S. Wawrinka");
            }

            if (opponentnum == 9)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "J. Tsonga");
            }

            if (opponentnum == 10)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "M. Raonic");
            }

            if (opponentnum == 11)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "T. Haas");
            }

            if (opponentnum == 12)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "N. Almagro");
            }

            if (opponentnum == 13)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "J. Janowicz");
            }

            if (opponentnum == 14)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "M. Youzhny");
            }

            if (opponentnum == 15)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "J. Isner");
            }

            if (opponentnum == 16)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "G. Simon");
            }

            if (opponentnum == 17)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "F. Fognini");
            }

            if (opponentnum == 18)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "K. Nishikori");
            }

            if (opponentnum == 19)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "T. Robredo");
            }

            if (opponentnum == 20)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "K. Anderson");
            }

            if (opponentnum == 21)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "G. Dimitrov");
            }

            if (opponentnum == 22)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "F. Volandri");
            }

            if (opponentnum == 23)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "E. Gulbis");
            }

            if (opponentnum == 24)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "A. Seppi");
            }

            if (opponentnum == 25)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "R. Gasquet");
            }

            if (opponentnum == 26)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "B. Paire");
            }

            if (opponentnum == 27)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "J. Melzer");
            }

            if (opponentnum == 28)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "J. Tipsarevic");
            }

            if (opponentnum == 29)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "F. Lopez");
            }

            if (opponentnum == 30)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "D. Tursunov");
            }

            if (opponentnum == 31)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "G. Monfils");
            }

            if (opponentnum == 32)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "V. Pospisil");
            }

            if (opponentnum == 33)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "J. Chardy");
            }

            if (opponentnum == 34)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "F. Verdasco");
            }

            if (opponentnum == 35)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "J. Benetteau");
            }

            if (opponentnum == 36)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "I. Dodig");
            }

            if (opponentnum == 37)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "S. Querrey");
            }

            if (opponentnum == 38)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "J. Nieminen");
            }

            if (opponentnum == 39)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "M. Granollers");
            }

            if (opponentnum == 40)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "J. Monaco");
            }

            if (opponentnum == 41)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "M. Cilic");
            }

            if (opponentnum == 42)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "C. Berlocq");
            }

            if (opponentnum == 43)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "F. Mayer");
            }

            if (opponentnum == 44)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "L. Rosol");
            }

            if (opponentnum == 45)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "D. Istomin");
            }

            if (opponentnum == 46)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "R. Stepanek");
            }

            if (opponentnum == 47)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "J. Sousa");
            }

            if (opponentnum == 48)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "R. Haase");
            }

            if (opponentnum == 49)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "M. Llodra");
            }

            if (opponentnum == 50)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "A. Dolgopolov");
            }
        }
        else
        {
            // Second list of 50 name strings, indexed the same way as the first: lower numbers are
            // reached in later rounds.
            if (opponentnum == 1)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "S. Williams");
            }

            if (opponentnum == 2)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "V. Azarenka");
            }

            if (opponentnum == 3)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "N. Li");
            }

            if (opponentnum == 4)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "M. Sharapova");
            }

            if (opponentnum == 5)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "A. Radwanska");
            }

            if (opponentnum == 6)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "P. Kvitova");
            }

            if (opponentnum == 7)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "S. Errani");
            }

            if (opponentnum == 8)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "J. Jankovic");
            }

            if (opponentnum == 9)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "A. Kerber");
            }

            if (opponentnum == 10)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "C. Wozniacki");
            }

            if (opponentnum == 11)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "S. Stephens");
            }

            if (opponentnum == 12)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "M. Bartoli");
            }

            if (opponentnum == 13)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "R. Vinci");
            }

            if (opponentnum == 14)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "S. Halep");
            }

            if (opponentnum == 15)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "S. Lisicki");
            }

            if (opponentnum == 16)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "A. Ivanovic");
            }

            if (opponentnum == 17)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "C. Navarro");
            }

            if (opponentnum == 18)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "M. Kirilenko");
            }

            if (opponentnum == 19)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "S. Stosur");
            }

            if (opponentnum == 20)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "K. Flipkens");
            }

            if (opponentnum == 21)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "S. Kuznetsova");
            }

            if (opponentnum == 22)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "S. Cirstea");
            }

            if (opponentnum == 23)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "D. Cibulkova");
            }

            if (opponentnum == 24)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "E. Makarova");
            }

            if (opponentnum == 25)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "E. Vesnina");
            }

            if (opponentnum == 26)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "C. Giorgi");
            }

            if (opponentnum == 27)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "A. Cornet");
            }

            if (opponentnum == 28)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "J. Hampton");
            }

            if (opponentnum == 29)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "L. Safarova");
            }

            if (opponentnum == 30)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "K. Kanepi");
            }

            if (opponentnum == 31)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "F. Pennetta");
            }

            if (opponentnum == 32)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "E. Bouchard");
            }

            if (opponentnum == 33)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "D. Hantuchova");
            }

            if (opponentnum == 34)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "M. Barthel");
            }

            if (opponentnum == 35)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "K. Zakopalova");
            }

            if (opponentnum == 36)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "B. Jovanovski");
            }

            if (opponentnum == 37)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "M. Keys");
            }

            if (opponentnum == 38)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "M. Rybarikova");
            }

            if (opponentnum == 39)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "A. Petkovic");
            }

            if (opponentnum == 40)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "E. Svitolina");
            }

            if (opponentnum == 41)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "K. Knapp");
            }

            if (opponentnum == 42)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "F. Schiavone");
            }

            if (opponentnum == 43)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "U. Radwanska");
            }

            if (opponentnum == 44)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "S. Voegele");
            }

            if (opponentnum == 45)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "S. Peng");
            }

            if (opponentnum == 46)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "L. Robson");
            }

            if (opponentnum == 47)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "K. Mladenovic");
            }

            if (opponentnum == 48)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "V. Williams");
            }

            if (opponentnum == 49)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "R. Oprandi");
            }

            if (opponentnum == 50)
            {
                UnityEngine.PlayerPrefs.SetString("Opponent", "J. Zheng");
            }
        }

        // Called after the "Opponent" preference has been written and the score state reset, and
        // before the next scene starts loading.
        scritta();
        // Starts loading the match scene in the background while this scene keeps running, so the
        // transition and fade below can play.
        op = UnityEngine.Application.LoadLevelAsync("Tennis Single Serve1p");
        // Holding activation keeps the loaded scene from replacing this one as soon as it is
        // ready. Unity holds the load at about 90% progress until the flag is set true at the end.
        op.allowSceneActivation = false;
        // Fixed pause before the transition object appears. The rest of the coroutine does not run
        // until it has elapsed.
        yield return new UnityEngine.WaitForSeconds(System.Convert.ToSingle(6.8));
        // EMTransition is already a GameObject, so .gameObject returns the same object.
        EMTransition.gameObject.SetActive(true);
        // Fades the music by lerping the volume toward 0 each frame until it is 0.1 or lower. The
        // search runs on every access, so an object tagged "audio" with an AudioSource must exist
        // for the whole loop.
        while (UnityEngine.GameObject.FindGameObjectWithTag("audio").audio.volume > 0.100000001f)
        {
            // Lerp(v, 0, t) gives v*(1 - t) with t = 1.5*deltaTime, so each frame keeps a fixed
            // share of the volume. At 60 fps t ≈ 0.025, so going from 1.0 to below 0.1 takes about
            // ln(0.1)/ln(0.975) ≈ 91 frames, about 1.5 s. Lerp clamps t to 1, so a frame longer
            // than about 0.67 s drops the volume straight to 0.
            UnityEngine.GameObject.FindGameObjectWithTag("audio").audio.volume = UnityEngine.Mathf.Lerp(System.Convert.ToSingle(UnityEngine.GameObject.FindGameObjectWithTag("audio").audio.volume), System.Convert.ToSingle(0), System.Convert.ToSingle(1.5f * UnityEngine.Time.deltaTime));
            // Yielding null resumes the loop on the next frame, which is why deltaTime is the
            // right step for the fade.
            yield return null;
        }

        // Removes the faded music object so its audio does not play into the next scene.
        UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("audio"));
        // When the round counter reaches 6, the victory scene loads synchronously instead. In that
        // case the background load started above is never activated.
        if (Round.turno == 6)
        {
            UnityEngine.Application.LoadLevel("Tennis Victory");
        }
        else
        {
            // Lets the held async load finish, which replaces this scene with the match scene.
            op.allowSceneActivation = true;
        }
    }
}
