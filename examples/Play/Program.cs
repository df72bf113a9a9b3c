using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/* The start: does the part of Unity's player for the game's scripts. It builds the scenes, loads the
*  main menu, turns each typed line into a click, a key press or a contact, and prints the game's
*  texts as they change. The save goes to the folder named in CATGAME_SAVE, or to ./save.
*/
Application.persistentDataPath = Environment.GetEnvironmentVariable("CATGAME_SAVE") ?? "save";
Directory.CreateDirectory(Application.persistentDataPath);
Scenes.Register();
Host.LoadScene("MainMenu");
Dictionary<Text, string> shown = new Dictionary<Text, string>();
printTexts();

string line;
while (!Host.quit && (line = Console.ReadLine()) != null)
{
    string[] words = line.Trim().Split(' ', 2);
    string rest = words.Length > 1 ? words[1] : "";
    switch (words[0])
    {
        case "click":
            if (!Host.Click(rest))
            {
                Console.WriteLine("No active button named " + rest);
            }
            break;
        case "slide":
            if (!float.TryParse(rest, CultureInfo.InvariantCulture, out float value) || !Host.Slide(value))
            {
                Console.WriteLine("No slider to set to " + rest);
            }
            break;
        case "key":
            if (Enum.TryParse(rest, out KeyCode key))
            {
                Host.PressKey(key);
                Host.Frame();
            }
            else
            {
                Console.WriteLine("No key named " + rest);
            }
            break;
        case "mouse":
            Host.PressMouse();
            Host.Frame();
            break;
        case "hold":
            int space = rest.LastIndexOf(' ');
            if (space > 0 && float.TryParse(rest[(space + 1)..], CultureInfo.InvariantCulture, out float held))
            {
                Host.Hold(rest[..space], held);
            }
            else
            {
                Console.WriteLine("Hold needs an axis and a value");
            }
            break;
        case "touch":
            if (touch(rest))
            {
                Host.Frame();
            }
            else
            {
                Console.WriteLine("No two active objects with colliders named in " + rest);
            }
            break;
        case "wait":
            if (float.TryParse(rest, CultureInfo.InvariantCulture, out float seconds))
            {
                Host.Run(seconds);
            }
            else
            {
                Console.WriteLine("Wait needs seconds");
            }
            break;
        case "show":
            Console.Write(Host.Show());
            break;
        default:
            Console.WriteLine("Unknown command: " + line);
            break;
    }
    printTexts();
}
if (Host.quit)
{
    Console.WriteLine("The game quit.");
}

// Names may hold spaces, so each split of the line is tried until both sides name active objects.
bool touch(string names)
{
    for (int i = names.IndexOf(' '); i > 0; i = names.IndexOf(' ', i + 1))
    {
        GameObject a = GameObject.Find(names[..i]), b = GameObject.Find(names[(i + 1)..]);
        if (a != null && b != null)
        {
            return Host.Touch(a, b);
        }
    }
    return false;
}

// Prints each active text that is new or has changed since it was last printed.
void printTexts()
{
    foreach (GameObject g in Host.Active())
    {
        Text text = g.GetComponent<Text>();
        if (text != null && text.text != "" && (!shown.TryGetValue(text, out string old) || old != text.text))
        {
            shown[text] = text.text;
            Console.WriteLine(g.name + ": " + text.text);
        }
    }
}
