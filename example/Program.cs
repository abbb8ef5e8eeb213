// The Unity player's part: opens StageSelect, presses its Stage1 button, then runs 600 frames
// with a click at each frame named on the command line, printing what changes on the screen.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

var clicks = args.Select(int.Parse).ToList();
SceneManager.LoadScene("StageSelect");
GameObject.Find("sceneManager").GetComponent<sceneManager>().LoadScene("Stage1");
string shown = "";
for (int frame = 1; frame <= 600; frame++)
{
    PlayerLoop.Frame(clicks.Contains(frame));
    var colour = GameObject.Find("Main Camera").GetComponent<Camera>().backgroundColor;
    // StageSelect has no Remainedpin, so the null check prints a dash there.
    var line = $"scene {SceneManager.activeScene}, pins left {GameObject.Find("Remainedpin")?.GetComponent<Text>().text ?? "-"}, flag {GManager.flag}, background "
        + (colour == Color.green ? "green" : colour == Color.red ? "red" : "default");
    // Prints only on change; the assignment inside the string updates what was last shown.
    if (line != shown) Console.WriteLine($"frame {frame}: {shown = line}");
}
