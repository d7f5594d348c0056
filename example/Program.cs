/*
 * Drives the game from standard input. Main gives Host the build list and the layout through
 * Start, then passes each line to Do until input ends or Application.Quit sets Host.quit. Do
 * splits a line into words and picks a case from the command word and its argument count. Each
 * case becomes Host frames, mouse or key input, a change to an object, or a saved value. The first
 * scene loads lazily through Begin, so pref lines given before any other command are already saved
 * when its scripts wake.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: sets the stand-in engine up with the build list and the scenes' layout, then plays
/// the commands typed on standard input, one a line. The first scene (Intro, or the one the
/// argument names) loads at the first command that is not a saved value already on the device.
/// </summary>
public static class Game
{
    const string help = "wait S | key NAME | click OBJECT METHOD | swipe DX DY | tap X Y | move OBJECT X Y Z | pref KEY VALUE | show OBJECT | text OBJECT VALUE";
    static string first;

    public static void Main(string[] args)
    {
        // Start records the first scene and reports whether the build list holds it. An unknown
        // name ends the run before any scene loads or any input is read.
        if (!Start(args.Length > 0 ? args[0] : "Intro"))
        {
            Console.WriteLine("? no scene " + args[0] + " in the build list: " + string.Join(" ", Scenes.list));
            return;
        }
        string line;
        // Reading stops at the end of input or once Application.Quit has set Host.quit, whichever
        // comes first.
        while (!Host.quit && (line = Console.ReadLine()) != null)
        {
            Do(line);
        }
        // Input of only pref lines, or of nothing, still loads the first scene here. After any
        // other command, Begin does nothing.
        Begin();
    }

    public static bool Start(string scene)
    {
        Host.scenes = Scenes.list;
        Host.layout = Scenes.Layout;
        first = scene;
        return Array.IndexOf(Scenes.list, scene) >= 0;
    }

    public static void Do(string line)
    {
        // Empty entries are dropped, so repeated spaces add no arguments, and a text value can
        // only be one word.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        // pref leaves the first scene unloaded, so values set before any other command are in
        // PlayerPrefs when its scripts wake.
        if (words[0] != "pref")
        {
            Begin();
        }
        GameObject target = words.Length > 1 ? Host.Find(words[1]) : null;
        // Only the four commands whose first argument names an object report a missing one. For
        // wait, key, swipe, tap and pref that word is a number, a key or a pref key, so a null
        // target means nothing there.
        if (target == null && words.Length > 1 && Array.IndexOf(new[] { "click", "move", "show", "text" }, words[0]) >= 0)
        {
            Host.screen.WriteLine("? no object " + words[1]);
            return;
        }
        try
        {
            // For the 800 by 600 screen this is (400, 300).
            Vector3 centre = new Vector3(Host.width / 2f, Host.height / 2f, 0f);
            // The key joins the command and its argument count, so "swipe -100 0" becomes "swipe
            // 2". A wrong count falls to default.
            switch (words[0] + " " + (words.Length - 1))
            {
                case "wait 1":
                    // wait 1.5 plays 1.5 / step = 45 frames.
                    Host.Play(Number(words[1]));
                    break;
                case "key 1":
                    // Only names in KeyCode parse. Any other name throws ArgumentException, which
                    // is caught below.
                    Host.Key(Enum.Parse<KeyCode>(words[1]));
                    break;
                case "click 2":
                    target.SendMessage(words[2], null);
                    break;
                case "swipe 2":
                    // "swipe -100 0" drags from (400, 300) to (300, 300). Swipe reads that as
                    // left: x is the longer axis and 100 is past its dead zone of 50.
                    Host.Drag(centre, centre + new Vector3(Number(words[1]), Number(words[2]), 0f));
                    break;
                case "tap 2":
                    Vector3 point = new Vector3(Number(words[1]), Number(words[2]), 0f);
                    // A tap is a zero-length drag, under Swipe's dead zone, so it reaches the
                    // scripts only as mouse down and mouse up at one point.
                    Host.Drag(point, point);
                    break;
                case "move 4":
                    target.transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
                    break;
                case "pref 2":
                    // Only whole numbers are accepted here; "1.5" throws FormatException.
                    PlayerPrefs.SetInt(words[1], int.Parse(words[2], CultureInfo.InvariantCulture));
                    break;
                case "show 1":
                    Host.screen.WriteLine(target.name + (target.activeSelf ? " shown" : " hidden") + " at " + target.transform.position
                        + ": " + string.Join(", ", target.GetComponents<Component>().Where(c => !(c is Transform)).Select(Describe)));
                    break;
                case "text 2":
                    // An object without a Text gives null here, and the NullReferenceException is
                    // caught below.
                    target.GetComponent<Text>().text = words[2];
                    break;
                default:
                    Host.screen.WriteLine("? cannot read: " + line + " (" + help + ")");
                    break;
            }
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException || e is NullReferenceException)
        {
            // Exceptions of other types are not caught here and end the run.
            Host.screen.WriteLine("? cannot read: " + line + " (" + help + ")");
        }
    }

    /// <summary>A component's state; a script's, by its public fields of plain values, as an inspector shows them.</summary>
    static string Describe(Component part)
    {
        // Engine components print their own ToString, such as an Animator's current state.
        if (!(part is MonoBehaviour))
        {
            return part.ToString();
        }
        // GetFields with no flags reads public fields only, so private state and fields holding
        // objects or arrays are left out.
        return part.GetType().Name + string.Concat(part.GetType().GetFields()
            .Where(f => f.FieldType.IsPrimitive || f.FieldType == typeof(string))
            .Select(f => " " + f.Name + "=" + f.GetValue(part)));
    }

    static float Number(string word)
    {
        // The invariant culture makes "0.5" parse the same whatever the machine's locale.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    static void Begin()
    {
        // first is cleared once used, so only the first call loads a scene, and later commands
        // play on in that scene.
        if (first != null)
        {
            Host.Load(Array.IndexOf(Scenes.list, first));
            first = null;
        }
    }
}
