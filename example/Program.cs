// The start: does the Unity player's part for the scripts. It builds the scenes, runs the frames,
// turns each typed command into a click and prints the screen on standard output.
using System;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Expects the Red, Blue, Yellow and Green seat states first, then any of the three rule names;
    /// a short or bad seat list prints the usage and returns 2.
    /// </summary>
    public static int Main(string[] args)
    {
        UserSelection.PlayerState[] seats = new UserSelection.PlayerState[4];
        if (args.Length < 4 || !Enumerable.Range(0, 4).All(i => Enum.TryParse(args[i], out seats[i])))
        {
            Console.Error.WriteLine("usage: example RED BLUE YELLOW GREEN [IsLudo2] [MustKillAnOpponent] [SixAlsoBringsCoinOut]   (each seat Human, Cpu or None)");
            return 2;
        }
        // Contains checks every argument, seats included, for an exact match, so the options may
        // come in any order.
        AppController.IsLudo2 = args.Contains("IsLudo2");
        AppController.MustKillAnOpponent = args.Contains("MustKillAnOpponent");
        AppController.SixAlsoBringsCoinOut = args.Contains("SixAlsoBringsCoinOut");
        // The menu closure keeps the parsed seats, so each return to scene 0 sets the seats back
        // to the command-line ones.
        Player.scenes.Add(() => Scenes.Menu(seats));
        Player.scenes.Add(Scenes.Board);
        Player.LoadScene(0);
        string shown = null;
        // The first pass has an empty command, which just runs a frame, so the opening screen
        // prints before any input; end of input gives null and ends the loop.
        for (string command = ""; command != null; command = Console.ReadLine())
        {
            Command(command.Trim());
            RunUntilWaiting();
            string screen = Screen();
            // A screen equal to the last one printed is skipped, so a command that changes nothing
            // prints nothing.
            if (screen != shown)
            {
                Console.WriteLine(screen);
                shown = screen;
            }
        }
        return 0;
    }

    // Runs frames until the game waits for a player: no Invoke due, no clip event pending, no pawn walking.
    public static void RunUntilWaiting()
    {
        while (Player.Busy || Player.objects.Any(go => go.GetComponent<Coin>()?.CanMove == true))
        {
            Player.Frame();
        }
    }

    static void Command(string command)
    {
        GameObject target = null;
        // Child 0 of a pawn is its DiceChoice object in Scenes.Pawn; the first pawn showing it is
        // the one awaiting d1 or d2.
        Coin choosing = Player.objects.Select(go => go.GetComponent<Coin>()).FirstOrDefault(c => c != null && c.transform.GetChild(0).gameObject.activeSelf);
        if (command == "play" || command == "sound" || command == "menu")
        {
            // Capitalises the word into the object's name, e.g. "menu" gives "Menu"; Find sees
            // only active objects, so Menu is found only while GameOverDialogue is shown.
            target = GameObject.Find(char.ToUpper(command[0]) + command.Substring(1));
        }
        else if (command == "roll")
        {
            target = ShownDice();
        }
        else if (command.Length == 1 && command[0] >= '1' && command[0] <= '4')
        {
            // The digit picks a pawn of the colour on turn: if CurrentTurn prints as Red, "2"
            // finds Red2.
            target = GameObject.Find(Coin.CurrentTurn.ToString() + command);
        }
        else if (choosing != null && command == "d1")
        {
            // The DiceChoice child has no collider in Scenes, so d1 and d2 call the pawn's methods
            // instead of clicking.
            choosing.DiceInput1();
        }
        else if (choosing != null && command == "d2")
        {
            choosing.DiceInput2();
        }
        else if (command != "")
        {
            Console.Error.WriteLine("no such command here: " + command);
        }
        if (target != null)
        {
            Player.Click(target);
        }
        else
        {
            // Without a target (also after d1 or d2) one plain frame runs, so an empty or unknown
            // command still advances time by one frame.
            Player.Frame();
        }
    }

    public static string Screen()
    {
        StringBuilder screen = new StringBuilder();
        if (GameObject.Find("Play") != null)
        {
            screen.AppendLine("Seats: Red " + UserSelection.RedPlayerState + ", Blue " + UserSelection.BluePlayerState + ", Yellow " + UserSelection.YellowPlayerState + ", Green " + UserSelection.GreenPlayerState);
            screen.AppendLine("Sound button: " + GameObject.Find("Sound").GetComponent<SpriteRenderer>().sprite.name);
            if (GameObject.Find("Users").GetComponent<Animator>().lastTrigger == "new")
            {
                screen.AppendLine("Users: \"new\" played (Play needs a human seat and two seats that play)");
            }
            screen.Append("Commands: play, sound");
            return screen.ToString();
        }
        // Lists every colour whose Glow is active, so more than one can be shown.
        screen.AppendLine("Turn: " + string.Join(" and ", Scenes.Colours.Where(c => GameObject.Find(c + "Glow") != null)));
        GameObject dice = ShownDice();
        if (dice != null)
        {
            screen.AppendLine(dice.name + ": " + Face(dice, 0) + " " + Face(dice, 1) + (AppController.isDiceReadyToRoll && dice.GetComponent<Collider2D>().enabled ? "   (roll)" : ""));
        }
        foreach (string colour in Scenes.Colours)
        {
            screen.Append(colour.PadRight(7));
            for (int n = 1; n <= 4; n++)
            {
                Coin coin = GameObject.Find(colour + n).GetComponent<Coin>();
                string tile = coin.CurrentTilePosition > 0 ? coin.CurrentTilePosition.ToString() : "home";
                // A shown dice choice wins over the blink mark; an enabled Animator is printed as
                // *.
                string state = coin.transform.GetChild(0).gameObject.activeSelf ? "  (d1 or d2)" : coin.GetComponent<Animator>().enabled ? "*" : "";
                screen.Append(" " + n + ":" + (tile + state).PadRight(7));
            }
            screen.AppendLine("  " + GameObject.Find("Text" + colour).GetComponent<Text>().text);
        }
        // Player.objects holds inactive objects too, unlike Find, so activeSelf filters them.
        foreach (GameObject dialogue in Player.objects.Where(go => Scenes.Dialogues.Contains(go.name) && go.activeSelf))
        {
            screen.AppendLine("Dialogue: " + dialogue.name);
        }
        screen.Append("Commands: roll, 1 to 4 (a pawn of the colour on turn; * blinks), d1 or d2, menu (on GameOverDialogue)");
        return screen.ToString();
    }

    static GameObject ShownDice()
    {
        return Scenes.Colours.Select(c => GameObject.Find("Dice" + c)).FirstOrDefault(d => d != null);
    }

    static string Face(GameObject dice, int child)
    {
        SpriteRenderer face = dice.transform.GetChild(child).GetComponent<SpriteRenderer>();
        return face.enabled && face.sprite != null ? face.sprite.name : "-";
    }
}
