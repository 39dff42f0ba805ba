// The start: plays the host's part. It registers the scenes with the engine stand-in, loads scene 0,
// then plays the game from one command a line on standard input, printing what the game shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Printed for an empty line, an unknown command word, or a known word given the wrong number of
// arguments.
const string Help = "commands: wait S | click X Y | touch X Y | key NAME | pref KEY VALUE"
    + " | hit A B | stay A B | enter A B | send NAME MESSAGE | show [NAME]";
Scenes.Register();
// Load only builds scene 0, so Start has not run when the first screen is printed; the first
// command's frame runs it.
Engine.Load(0);
var shown = Screen();
shown.ForEach(Console.WriteLine);
// Runs until standard input ends; empty words are dropped, so extra spaces between words are
// harmless.
for (string line; (line = Console.ReadLine()) != null;)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Invariant culture, so "0.5" parses the same on any machine; a word that is not a number
    // throws FormatException, which the catch below prints.
    float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
    // Finds the newest live object with that name; if none exists, the command ends with this
    // message and no frame runs.
    GameObject Live(int i) => Engine.Find(words[i]) ?? throw new ArgumentException("no live object named " + words[i]);
    try
    {
        // The case key is the command word plus its argument count, so "click 400 300" becomes
        // "click 2" and "click 400" falls through to the help text.
        switch (words.Length == 0 ? "" : words[0] + " " + (words.Length - 1))
        {
            case "wait 1":
                Engine.Run(Number(1));
                break;
            case "click 2":
                Engine.Click(Number(1), Number(2));
                break;
            case "touch 2":
                Engine.Touch(Number(1), Number(2));
                break;
            case "key 1":
                Engine.Key(Enum.Parse<KeyCode>(words[1]));
                break;
            case "pref 2":
                // Only stores the value; scripts see it on the next frame that runs.
                PlayerPrefs.SetString(words[1], words[2]);
                break;
            // Contacts and messages, each followed by one frame.
            case "hit 2" or "stay 2":
                Scenes.Contact(words[0] == "hit" ? "OnCollisionEnter" : "OnCollisionStay", Live(1), Live(2));
                Engine.Step();
                break;
            case "enter 2":
                Live(1).SendMessage("OnTriggerEnter", new Collider(Live(2)));
                Engine.Step();
                break;
            case "send 2":
                Live(1).SendMessage(words[2]);
                Engine.Step();
                break;
            // The show commands skip the change list, so the last printed screen stays the
            // baseline for the next command.
            case "show 0":
                Screen().ForEach(Console.WriteLine);
                continue;
            case "show 1":
                Console.WriteLine(Describe(words[1]));
                continue;
            default:
                Console.WriteLine(Help);
                continue;
        }
    }
    catch (Exception e) when (e is FormatException or ArgumentException)
    {
        // Only format and argument errors are caught; any other exception ends the program.
        Console.WriteLine(e.Message);
        continue;
    }
    // What changed on screen.
    var now = Screen();
    // Except is a set difference: only lines new since the last print appear, and lines that
    // vanished are not mentioned. For example, a tap that blanks the tap text prints `Tap: ""` but
    // says nothing of the old "Tap to start" line.
    now.Except(shown).ToList().ForEach(Console.WriteLine);
    shown = now;
}

static List<string> Screen()
{
    var lines = new List<string> { "scene: " + Application.loadedLevelName };
    lines.AddRange(Engine.All<Text>().Select(t => t.name + ": \"" + t.text + "\""));
    // Each sprite's object needs a Renderer for this line; Scenes gives every sprite one.
    lines.AddRange(Engine.All<tk2dSprite>().Select(s => s.name + ": " + s.spriteName + (s.GetComponent<Renderer>().enabled ? " (shown)" : " (hidden)")));
    // Counts balls and stars together, since both prefabs carry the Ball tag.
    lines.Add($"shots: {Scoring.ballCounter}, streak: {Scoring.crystalCount}, balls: {GameObject.FindGameObjectsWithTag("Ball").Length}");
    return lines;
}

static string Describe(string name)
{
    var go = Engine.Find(name);
    if (go == null)
    {
        return name + ": gone";
    }
    var text = name + ": at " + go.transform.position;
    // The property pattern matches only a non-null component, so an object without a body or a
    // sound just gets shorter text.
    if (go.GetComponent<Rigidbody>() is { } body)
    {
        text += ", velocity " + body.velocity + ", kinematic " + body.isKinematic;
    }
    if (go.GetComponent<AudioSource>() is { } sound)
    {
        text += ", volume " + sound.volume.ToString(CultureInfo.InvariantCulture) + ", playing " + sound.isPlaying;
    }
    return text;
}
