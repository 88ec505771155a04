// Starts the game in "Menu" and reads one command a line from standard input, until quit or its end.
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Console.WriteLine("Commands: click NAME | wait SECONDS | enter NAME [BY] | leave NAME [BY] | swipe left|right|up|down | axis NAME VALUE | show NAME | prefs | quit");
        Game.Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (Console.IsInputRedirected) Console.WriteLine("> " + line);
            if (!Game.Run(line)) break;
        }
        PlayerPrefs.Save();
    }
}
