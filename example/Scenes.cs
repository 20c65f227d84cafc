// The two scenes of Unity's build settings, built in code with only the objects and fields that the
// scripts use. Art is blank: a sprite is only its name.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// The index into this array is the quarter q used throughout: seat order on the command line,
    /// the turn in Cell, and each colour's start and home numbers.
    /// </summary>
    public static readonly string[] Colours = { "Red", "Blue", "Yellow", "Green" };
    /// <summary>
    /// Order matters: Pawn wires entries 0 to 3 as the wins dialogues of Red to Green and entry 4
    /// as GameOverDialogue, which holds the Menu button.
    /// </summary>
    public static readonly string[] Dialogues = { "RedWins", "BlueWins", "YellowWins", "GreenWins", "GameOverDialogue" };
    /// <summary>
    /// Two per quarter of 13: each colour's start tile 1 + 13q and the tile eight further on, e.g.
    /// 14 and 22 for Blue.
    /// </summary>
    static readonly int[] safeTiles = { 1, 9, 14, 22, 27, 35, 40, 48 };
    /// <summary>
    /// Board cells run 0 to 14 and Cell subtracts 7, so the 15 by 15 board spans about -0.91 to
    /// 0.91 around the origin.
    /// </summary>
    const float cell = 0.13f;

    // Scene 0. seats are Red's, Blue's, Yellow's and Green's.
    public static void Menu(UserSelection.PlayerState[] seats)
    {
        UserSelection.RedPlayerState = seats[0];
        UserSelection.BluePlayerState = seats[1];
        UserSelection.YellowPlayerState = seats[2];
        UserSelection.GreenPlayerState = seats[3];
        new GameObject("Main Camera").AddComponent<Camera>();
        GameObject play = new GameObject("Play");
        play.AddComponent<Collider2D>();
        SceneManager button = play.AddComponent<SceneManager>();
        button.isTrue = true;
        button.level = 1;
        button.User = new GameObject[4];
        button.noneObj = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // User[i] is active only for a human seat and noneObj[i] only for an empty seat; a Cpu
            // seat leaves both inactive.
            button.User[i] = Child(play, Colours[i] + "User", seats[i] == UserSelection.PlayerState.Human);
            button.noneObj[i] = Child(play, Colours[i] + "None", seats[i] == UserSelection.PlayerState.None);
        }
        new GameObject("Users").AddComponent<Animator>();
        GameObject sound = new GameObject("Sound");
        sound.transform.position = new Vector3(0, -1, 0);
        sound.AddComponent<SpriteRenderer>();
        sound.AddComponent<Collider2D>();
        Settings settings = sound.AddComponent<Settings>();
        settings.On = new Sprite { name = "On" };
        settings.Off = new Sprite { name = "Off" };
    }

    // Scene 1.
    public static void Board()
    {
        new GameObject("Main Camera").AddComponent<Camera>();
        GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
        manager.blockedIndexes = new int[8];
        ViewController view = new GameObject("ViewController").AddComponent<ViewController>();
        GameObject tiles = new GameObject("Tiles");
        Sprite ludo2 = new Sprite { name = "Ludo2" };
        for (int id = 1; id <= 76; id++)
        {
            GameObject tile = new GameObject(id.ToString());
            tile.transform.parent = tiles.transform;
            // Ids 53 to 76 are the home paths, six per colour on row 7: id 59 gives q 1, x 1,
            // Blue's first home tile, matching HomeStartIndex 53 + 6q.
            tile.transform.localPosition = id <= 52 ? TrackCell(id) : Cell((id - 53) / 6, 1 + (id - 53) % 6, 7);
            tile.AddComponent<SpriteRenderer>();
            tile.AddComponent<TilesUniqueId>().Ludo2 = ludo2;
        }
        GameObject[] safe = Array.ConvertAll(safeTiles, id => tiles.transform.GetChild(id - 1).gameObject);
        GameObject[] dialogues = Array.ConvertAll(Dialogues, name => new GameObject(name));
        // Menu is active itself, but as a child of GameOverDialogue it stays hidden from Find and
        // clicks until that dialogue is shown; it sits at x -1.3, away from the dice.
        GameObject menu = Child(dialogues[4], "Menu", true);
        menu.transform.position = new Vector3(-1.3f, 0, 0);
        menu.AddComponent<Collider2D>();
        menu.AddComponent<SceneManager>().level = 0;
        GameObject[] dice = new GameObject[4];
        GameObject[] glows = new GameObject[4];
        GameObject[][] coins = new GameObject[4][];
        for (int q = 0; q < 4; q++)
        {
            dice[q] = Dice(Colours[q]);
            glows[q] = new GameObject(Colours[q] + "Glow");
            new GameObject("Text" + Colours[q]).AddComponent<Text>().text = "0 %";
            coins[q] = new GameObject[4];
            for (int n = 0; n < 4; n++)
            {
                coins[q][n] = Pawn(q, n, tiles, safe, dialogues);
            }
            dice[q].SetActive(q == 0);
            glows[q].SetActive(q == 0);
        }
        foreach (GameObject dialogue in dialogues)
        {
            dialogue.SetActive(false);
        }
        manager.DiceRed = dice[0];
        manager.DiceBlue = dice[1];
        manager.DiceYellow = dice[2];
        manager.DiceGreen = dice[3];
        manager.RedGlow = glows[0];
        manager.BlueGlow = glows[1];
        manager.YellowGlow = glows[2];
        manager.GreenGlow = glows[3];
        view.RedCoins = coins[0];
        view.BlueCoins = coins[1];
        view.YellowCoins = coins[2];
        view.GreenCoins = coins[3];
    }

    static GameObject Dice(string colour)
    {
        GameObject dice = new GameObject("Dice" + colour);
        dice.transform.position = new Vector3(1.3f, 0, 0);
        dice.AddComponent<SpriteRenderer>();
        dice.AddComponent<Collider2D>();
        // Triggering "new" queues LayerDown and then RollDice plus the colour, e.g. RollDiceRed;
        // the next frame sends both to this dice by SendMessage.
        dice.AddComponent<Animator>().clips["new"] = new[] { "LayerDown", "RollDice" + colour };
        dice.AddComponent<AudioSource>();
        dice.AddComponent<DiceAnimController>().diceImg = Array.ConvertAll(new[] { "1", "2", "3", "4", "5", "6" }, face => new Sprite { name = face });
        for (int i = 0; i < 4; i++)
        {
            Child(dice, colour + "Face" + i, true).AddComponent<SpriteRenderer>();
        }
        return dice;
    }

    static GameObject Pawn(int q, int n, GameObject tiles, GameObject[] safe, GameObject[] dialogues)
    {
        GameObject pawn = new GameObject(Colours[q] + (n + 1));
        // A 2 by 2 yard square in the colour's corner: n 0 to 3 give (1.5, 1.5), (3.5, 1.5), (1.5,
        // 3.5) and (3.5, 3.5) before the turn.
        pawn.transform.position = Cell(q, 1.5f + 2 * (n % 2), 1.5f + 2 * (n / 2));
        pawn.AddComponent<SpriteRenderer>();
        pawn.AddComponent<Collider2D>();
        // Disabled, so no pawn is marked * on screen at the start.
        pawn.AddComponent<Animator>().enabled = false;
        pawn.AddComponent<AudioSource>();
        // Created first so it is child 0, which Program reads to find the pawn awaiting d1 or d2;
        // FireWorks becomes child 1.
        Child(pawn, pawn.name + "DiceChoice", false);
        Coin coin = pawn.AddComponent<Coin>();
        coin.PawnColor = Enum.Parse<Coin.PawnType>(Colours[q]);
        coin.PawnNumber = n + 1;
        coin.pawnMovementShiftMovement = 52;
        coin.StartPosition = 1 + 13 * q;
        // Numbers for q 0 to 3: StartPosition 1, 14, 27, 40; LastIndexBeforeFinalPath 51, 12, 25,
        // 38; HomeStartIndex 53, 59, 65, 71; FinalPosition 58, 64, 70, 76.
        coin.LastIndexBeforeFinalPath = (51 + 13 * q) % 52;
        coin.HomeStartIndex = 53 + 6 * q;
        coin.FinalPosition = 58 + 6 * q;
        coin.TileParent = tiles;
        coin.SafePositions = safe;
        coin.FireWorks = Child(pawn, pawn.name + "FireWorks", false);
        coin.RedWins = dialogues[0];
        coin.BlueWins = dialogues[1];
        coin.YellowWins = dialogues[2];
        coin.GreenWins = dialogues[3];
        coin.GameOverDialogue = dialogues[4];
        return pawn;
    }

    static GameObject Child(GameObject parent, string name, bool active)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        child.SetActive(active);
        return child;
    }

    // Track tiles 1 to 52, thirteen in each quarter of the board, starting beside Red's yard.
    static Vector3 TrackCell(int id)
    {
        int q = (id - 1) / 13;
        int k = (id - 1) % 13;
        // Five cells go right along row 6, six go down column 6 and two go along row 0; id 13 ends
        // at (8, 0), and id 14, turned once, lands on (8, 1).
        return k < 5 ? Cell(q, 1 + k, 6) : k < 11 ? Cell(q, 6, 10 - k) : Cell(q, k - 4, 0);
    }

    // A cell of the 15 by 15 board, turned a quarter about the middle q times.
    static Vector3 Cell(int q, float x, float y)
    {
        // Each turn maps (x, y) to (14 - y, x), a quarter turn anticlockwise about cell (7, 7);
        // e.g. Cell(1, 1, 6) gives (8, 1), then (0.13, -0.78) in world units.
        for (int i = 0; i < q; i++)
        {
            float t = x;
            x = 14 - y;
            y = t;
        }
        return new Vector3((x - 7) * cell, (y - 7) * cell, 0);
    }
}
