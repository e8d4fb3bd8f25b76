/*
 * The start: plays the engine's and the player's part. It reads standard input one line at a
 * time, echoes it after "> " and carries it out:
 *   pref KEY VALUE          saved data (a whole number is stored as int, anything else as string);
 *                           these come first, before the scene loads
 *   wait SECONDS            the engine runs that long
 *   OBJECT METHOD [ARG]     a tap or event: SendMessage on the active object of that name, the
 *                           argument a number when it reads as one
 * The GamePlay scene loads before the first line that is not a pref, runs one frame, and from then
 * on every change a player would see is printed.
 */
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Engine.Reset();
        bool loaded = false;
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
                continue;
            var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words[0] == "pref" && !loaded)
            {
                if (int.TryParse(words[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out int number))
                    PlayerPrefs.SetInt(words[1], number);
                else
                    PlayerPrefs.SetString(words[1], words[2]);
                continue;
            }
            if (!loaded)
            {
                Scene.Load();
                Engine.Step(Engine.Frame);
                Engine.Printing = true;
                loaded = true;
            }
            Console.WriteLine("> " + line);
            if (words[0] == "wait")
            {
                Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
                continue;
            }
            var target = GameObject.Find(words[0]);
            if (target == null)
            {
                Console.WriteLine("no active object " + words[0]);
                continue;
            }
            if (words.Length < 3)
                target.SendMessage(words[1]);
            else
                target.SendMessage(words[1], Argument(words[2]));
        }
    }

    static object Argument(string text)
    {
        if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i))
            return i;
        if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float f))
            return f;
        return text;
    }
}
