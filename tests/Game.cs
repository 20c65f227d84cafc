/*
 * Gives each test a fresh run of the game. Load writes the launch snapshot back into the scripts'
 * static fields, wipes PlayerPrefs, then registers and loads the menu and board scene builders.
 * The other helpers find objects by name, set pawns and dice directly, and step frames. Because
 * all of this is shared static state, test parallelization is turned off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts each test as a new run of the game, and reaches into its scenes.
static class Game
{
    // The scripts' static state as the game launches.
    static readonly Dictionary<FieldInfo, object> launch = new[] { typeof(AppController), typeof(UserSelection), typeof(Coin), typeof(SceneManager), typeof(UtilityAds) }
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(field => !field.IsLiteral && !field.IsInitOnly)
        .ToDictionary(field => field, field => field.GetValue(null));

    /// <summary>
    /// Only level 1 also loads the board; any other level leaves the menu up.
    /// </summary>
    public static void Load(int level, params UserSelection.PlayerState[] seats)
    {
        foreach (KeyValuePair<FieldInfo, object> field in launch)
        {
            field.Key.SetValue(null, field.Value);
        }
        // Without this, a pref set by an earlier test, such as RemoveAds, would carry over into
        // this one.
        PlayerPrefs.DeleteAll();
        // Clearing first keeps the menu at scene 0 and the board at scene 1.
        Player.scenes.Clear();
        Player.scenes.Add(() => Scenes.Menu(seats));
        Player.scenes.Add(Scenes.Board);
        Player.LoadScene(0);
        if (level == 1)
        {
            Player.LoadScene(1);
        }
    }

    public static GameManager Manager
    {
        get { return GameObject.Find("GameManager").GetComponent<GameManager>(); }
    }

    public static Coin Pawn(string name)
    {
        return GameObject.Find(name).GetComponent<Coin>();
    }

    // Puts a pawn on a tile, as if it had walked there.
    public static Coin Place(string name, int tile)
    {
        Coin coin = Pawn(name);
        coin.CurrentTilePosition = tile;
        coin.TempCurrentTile = tile;
        // Tiles above 52 count as the lane: 54 sets the flag, 52 does not.
        coin.isOnFinalPath = tile > 52;
        coin.transform.position = GameObject.Find(tile.ToString()).transform.position;
        return coin;
    }

    public static void Dice(int first, int second)
    {
        AppController.DiceRandomNumber = first;
        AppController.DiceRandomNumber2 = second;
    }

    public static void Walk(Coin coin)
    {
        while (coin.CanMove)
        {
            Player.Frame();
        }
    }

    public static void Frames(float seconds)
    {
        // Steps whole frames, so it can overrun by part of a frame; Frames(0.46f) then
        // Frames(0.06f) crosses 0.5 seconds.
        for (float end = Player.time + seconds; Player.time < end;)
        {
            Player.Frame();
        }
    }
}
