using System;
using UnityEngine;

/// <summary>
/// The start: builds the first scene (main, or the one named on the command line), then turns each
/// line of standard input into the player's clicks, keys and waits until the input ends or the game quits.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        Host.Start(args.Length > 0 ? args[0] : "main");
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            string answer = Host.Do(line);
            if (answer.Length > 0) Console.Write(answer);
        }
    }
}
