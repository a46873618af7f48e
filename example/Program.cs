// The start: does the engine's part for the main menu ("Tennis Menu"). It makes the objects the
// menu's scripts look up, runs frames, clicks "1 Player" and prints each scene the engine loads.
using System;
using EngineHost;
using UnityEngine;

GameObject onePlayer = null;
int shown = 0;
void Show() { for (; shown < Host.Loaded.Count; shown++) Console.WriteLine("loaded scene: " + Host.Loaded[shown]); }

Host.Start("Tennis Menu", () =>
{
    var transition = new GameObject("EMTransition");
    transition.SetActive(false);
    onePlayer = Host.Make("1 Player", "buttontour", typeof(Menu1));
    onePlayer.GetComponent<Menu1>().EMTransition = transition;
    Host.Make("Multiplayer", "Untagged", typeof(Menu2)).GetComponent<Menu2>().EMTransition = transition;
    Host.Make("Options", "buttonoptions", typeof(Options)).GetComponent<Options>().EMTransition = transition;
    Host.Make("Info", "buttoninfo", typeof(Info)).GetComponent<Info>().EMTransition = transition;
    Host.Make("Exhibition", "buttonexhibition", typeof(Exhibition)).GetComponent<Exhibition>().EMTransition = transition;
    Host.Make("Training", "buttontutorial", typeof(Helpopt)).GetComponent<Helpopt>().EMTransition = transition;
    Host.Make("Music", "audio", typeof(AudioSource)).GetComponent<AudioSource>().Play();
});
Show();
Host.Run(1);
Console.WriteLine("click: 1 Player");
Host.Click(onePlayer);
Host.Run(1);
Show();
foreach (var error in Host.Errors) Console.WriteLine("error: " + error);
