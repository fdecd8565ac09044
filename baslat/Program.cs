// The start program: plays the engine's part. It builds the scenes, loads "anamenu", then reads the player's
// commands from standard input, one a line, until the input ends or the game quits.
using System;
using System.IO;
using System.Text;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Console.InputEncoding = Console.OutputEncoding = new UTF8Encoding(false);
        Komutlar.Baslat(args.Length > 0 ? args[0]
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "oyun", "PlayerPrefs.json"));
        string satir;
        while (!Player.quitRequested && (satir = Console.ReadLine()) != null)
        {
            Komutlar.Calistir(satir);
        }
    }
}
