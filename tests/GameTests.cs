/*
 * Plays the menu and board through the Game helpers and checks the rules the asserts pin down:
 * which seat sets may start, which colour rolls first, how a roll arms pawns, blockades, lane
 * entry, doubles, turn order and how a finish ends the game. In these asserts TakeInput follows
 * the first die and TakeInput2 the second. Most tests fix the dice with Game.Dice and call
 * TurnFlowDiceRolled directly instead of clicking.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static UserSelection.PlayerState;

public class GameTests
{
    static ViewController View
    {
        get { return GameObject.Find("ViewController").GetComponent<ViewController>(); }
    }

    [Fact]
    public void PlayWithAHumanAndAnotherSeatLoadsTheBoard()
    {
        // Three seats are not None, which matches the count asserted below. playersLeft is preset
        // to 2 so that the final 0 shows the click changed it.
        Game.Load(0, Human, Cpu, None, Cpu);
        AppController.playersLeft = 2;
        Player.Click(GameObject.Find("Play"));
        Assert.NotNull(GameObject.Find("GameManager"));
        Assert.Null(GameObject.Find("Play"));
        Assert.Equal(3, AppController.numberOfPlayers);
        Assert.Equal(0, AppController.playersLeft);
    }

    [Fact]
    public void PlayWithoutAHumanOrASecondSeatIsRefused()
    {
        // A lone Human and four Cpu seats are both refused: the Users animator gets "new" and Play
        // is still there a frame later.
        foreach (UserSelection.PlayerState[] seats in new[] { new[] { Human, None, None, None }, new[] { Cpu, Cpu, Cpu, Cpu } })
        {
            Game.Load(0, seats);
            Player.Click(GameObject.Find("Play"));
            Assert.Equal("new", GameObject.Find("Users").GetComponent<Animator>().lastTrigger);
            Player.Frame();
            Assert.NotNull(GameObject.Find("Play"));
        }
    }

    [Fact]
    public void MenuOnGameOverGoesBackAndTheNextPlayShowsAnAdAndStartsClean()
    {
        Game.Load(0, Human, Cpu, None, Cpu);
        Player.Click(GameObject.Find("Play"));
        Player.Frame();
        // With Red2 to Red4 home on 58 and Red1 on 56, the ones walk Red1 56 to 57 to 58 and clear
        // red with doubles.
        for (int n = 2; n <= 4; n++)
        {
            Game.Place("Red" + n, 58);
        }
        Coin last = Game.Place("Red1", 56);
        Game.Dice(1, 1);
        Game.Manager.TurnFlowDiceRolled();
        last.DiceInput1();
        Program.RunUntilWaiting();
        last.DiceInput2();
        Program.RunUntilWaiting();
        Assert.True(AppController.isRedCleared);
        Assert.True(AppController.sameDiceNumbers);
        // Going back to the menu and playing again shows one ad and starts the board with the
        // cleared, doubles and game-over flags off.
        Player.Click(GameObject.Find("Menu"));
        Player.Click(GameObject.Find("Play"));
        Player.Frame();
        Assert.NotNull(GameObject.Find("GameManager"));
        Assert.Equal(1, UtilityAds.shownCount);
        Assert.False(AppController.isRedCleared);
        Assert.False(AppController.sameDiceNumbers);
        Assert.False(AppController.IsGameOver);

        // With the game-over dialogue up and RemoveAds set, another round of Menu and Play leaves
        // the ad count at 1.
        Game.Pawn("Red1").GameOverDialogue.SetActive(true);
        PlayerPrefs.SetInt("RemoveAds", 1);
        Player.Click(GameObject.Find("Menu"));
        Player.Click(GameObject.Find("Play"));
        Assert.Equal(1, UtilityAds.shownCount);
        Assert.NotNull(GameObject.Find("GameManager"));
    }

    [Fact]
    public void RedMovesFirst()
    {
        // With Red Human, its dice takes clicks and Blue's does not.
        Game.Load(1, Human, Cpu, Cpu, Cpu);
        Player.Frame();
        Assert.True(AppController.isDiceReadyToRoll);
        Assert.True(GameObject.Find("DiceRed").GetComponent<Collider2D>().enabled);
        Assert.False(Game.Manager.DiceBlue.GetComponent<Collider2D>().enabled);

        // With Red Cpu, DiceRed ignores clicks while DiceBlue takes them. One more frame brings a
        // die value in 1 to 6 with no click.
        Game.Load(1, Cpu, Human, Cpu, Cpu);
        Player.Frame();
        Assert.False(GameObject.Find("DiceRed").GetComponent<Collider2D>().enabled);
        Assert.True(Game.Manager.DiceBlue.GetComponent<Collider2D>().enabled);
        Player.Frame();
        Assert.InRange(AppController.DiceRandomNumber, 1, 6);

        // A None red seat hands the first turn to Blue and leaves no DiceRed object.
        Game.Load(1, None, Human, Cpu, Cpu);
        Player.Frame();
        Assert.Equal(Coin.PawnType.Blue, Coin.CurrentTurn);
        Assert.Null(GameObject.Find("DiceRed"));
        Assert.NotNull(GameObject.Find("DiceBlue"));
    }

    [Fact]
    public void AClickOnArmedDiceRollsBothAndTheTurnLogicRunsHalfASecondLater()
    {
        Game.Load(1, Human, Cpu, Cpu, Cpu);
        Player.Frame();
        GameObject dice = GameObject.Find("DiceRed");
        // One click sets both dice and names each child sprite after its value.
        Player.Click(dice);
        Player.Frame();
        Assert.InRange(AppController.DiceRandomNumber, 1, 6);
        Assert.InRange(AppController.DiceRandomNumber2, 1, 6);
        Assert.Equal(AppController.DiceRandomNumber.ToString(), dice.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(AppController.DiceRandomNumber2.ToString(), dice.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite.name);
        // The rolled values are overwritten before the turn logic reads them, so Red1 has a five
        // to come out with.
        Game.Dice(5, 1);
        // At 0.46 seconds Red1 is not yet armed; the next 0.06 takes the clock past 0.5 and arms
        // it with its animation on.
        Game.Frames(0.46f);
        Assert.False(Game.Pawn("Red1").TakeInput);
        Game.Frames(0.06f);
        Assert.True(Game.Pawn("Red1").TakeInput);
        Assert.True(Game.Pawn("Red1").GetComponent<Animator>().enabled);

        // The trigger is cleared so that a second click on the spent dice is seen to set none.
        dice.GetComponent<Animator>().lastTrigger = null;
        Player.Click(dice);
        Assert.Null(dice.GetComponent<Animator>().lastTrigger);
    }

    [Fact]
    public void AFiveOnEitherDieBringsAPawnOutAndTheSumOnlyWithTheOption()
    {
        Game.Load(1, Human, Human, Human, Human);
        Player.Frame();
        Coin red = Game.Pawn("Red1");
        // Two and three hold no five, so Red1 stays home until SixAlsoBringsCoinOut lets their sum
        // of five arm it.
        Game.Dice(2, 3);
        Game.Manager.TurnFlowDiceRolled();
        Assert.False(red.TakeInput || red.TakeInput2);
        AppController.SixAlsoBringsCoinOut = true;
        Game.Manager.TurnFlowDiceRolled();
        Assert.True(red.TakeInput);

        // Input is turned off between cases so that flags left from the last roll cannot pass the
        // next assert.
        View.AnimationAndInputOff();
        Game.Dice(1, 5);
        Game.Manager.TurnFlowDiceRolled();
        Assert.True(red.TakeInput2);

        View.AnimationAndInputOff();
        // Putting tile 1, where a red pawn comes out, in the first blockade slot stops the five on
        // the second die from arming Red1.
        Game.Manager.blockedIndexes[0] = 1;
        Game.Manager.TurnFlowDiceRolled();
        Assert.False(red.TakeInput || red.TakeInput2);
    }

    [Fact]
    public void OnDoublesABlockadeMustMove()
    {
        Game.Load(1, Human, Human, Human, Human);
        Player.Frame();
        Coin first = Game.Place("Red1", 10);
        Coin second = Game.Place("Red2", 10);
        Coin free = Game.Place("Red3", 20);
        // The two pawns on 10 become a blockade. On threes both are armed for the second die, and
        // the free Red3 is not armed at all.
        View.RedBlockCheck(first.gameObject);
        Game.Dice(3, 3);
        Game.Manager.TurnFlowDiceRolled();
        Assert.True(first.TakeInput2 && second.TakeInput2);
        Assert.False(free.TakeInput || free.TakeInput2);

        // Blue keeps the same rule on 50, where a three passes 52 and lands on 1.
        Coin.CurrentTurn = Coin.PawnType.Blue;
        Coin wrapping = Game.Place("Blue1", 50);
        Game.Place("Blue2", 50);
        Coin freeBlue = Game.Place("Blue3", 20);
        View.BlueBlockCheck(wrapping.gameObject);
        Game.Manager.TurnFlowDiceRolled();
        Assert.True(wrapping.TakeInput2);
        Assert.False(freeBlue.TakeInput || freeBlue.TakeInput2);
    }

    [Fact]
    public void MustKillAnOpponentKeepsAPawnOutOfItsLaneUntilItHasCaptured()
    {
        Game.Load(1, Human, Human, Human, Human);
        Player.Frame();
        // The four from 49 would enter Red1's lane and is refused, while the one to 50 is allowed.
        // Once the pawn has captured, the four is armed too.
        AppController.MustKillAnOpponent = true;
        Coin red = Game.Place("Red1", 49);
        Game.Dice(4, 1);
        Game.Manager.TurnFlowDiceRolled();
        Assert.False(red.TakeInput);
        Assert.True(red.TakeInput2);
        red.hasKilledOpponent = true;
        Game.Manager.TurnFlowDiceRolled();
        Assert.True(red.TakeInput);
    }

    [Fact]
    public void AnOvershootIsRefused()
    {
        Game.Load(1, Human, Human, Human, Human);
        Player.Frame();
        Coin red = Game.Place("Red1", 56);
        // From 56 a three reaches 59, past home on 58, so only the two is allowed.
        Game.Dice(3, 2);
        Game.Manager.TurnFlowDiceRolled();
        Assert.False(red.TakeInput);
        Assert.True(red.TakeInput2);
    }

    [Fact]
    public void NoMovePassesTheTurnASecondLater()
    {
        Game.Load(1, Human, Human, Cpu, Cpu);
        Player.Frame();
        // No pawn is out and neither die is a five, so nothing can move. Red still holds the turn
        // after 0.9 seconds, and Blue has it once the run settles.
        Game.Dice(1, 2);
        Game.Manager.TurnFlowDiceRolled();
        Game.Frames(0.9f);
        Assert.Equal(Coin.PawnType.Red, Coin.CurrentTurn);
        Program.RunUntilWaiting();
        Assert.Equal(Coin.PawnType.Blue, Coin.CurrentTurn);
    }

    [Fact]
    public void AHumanBringsAPawnOutAndMovesItWithTheChosenDie()
    {
        Game.Load(1, Human, Cpu, Cpu, Cpu);
        Player.Frame();
        Game.Dice(5, 2);
        Game.Manager.TurnFlowDiceRolled();
        Coin red = Game.Pawn("Red1");
        // The five brings Red1 out onto tile 1 within the click itself.
        Player.Click(red.gameObject);
        Assert.Equal(1, red.CurrentTilePosition);
        Program.RunUntilWaiting();
        Assert.True(red.TakeInput2);
        Assert.True(red.GetComponent<Animator>().enabled);

        // A click on an armed pawn shows its child 0 and stops its animation. With the five
        // already spent, DiceInput1 starts no move and hides the child again.
        Player.Click(red.gameObject);
        Assert.True(red.transform.GetChild(0).gameObject.activeSelf);
        Assert.False(red.GetComponent<Animator>().enabled);
        red.DiceInput1();
        Assert.False(red.CanMove);
        Assert.False(red.transform.GetChild(0).gameObject.activeSelf);

        Player.Click(red.gameObject);
        // The two walks Red1 from 1 to 3.
        red.DiceInput2();
        Assert.False(red.TakeInput2);
        Game.Walk(red);
        Assert.Equal(3, red.CurrentTilePosition);
        Assert.Equal(GameObject.Find("3").transform.position, red.transform.position);
    }

    [Fact]
    public void CpuBringsAPawnHomeBeforeOtherMovesAndGetsTen()
    {
        Game.Load(1, Human, Human, Cpu, Cpu);
        Player.Frame();
        // Red turns Cpu after the board is built. Given 3 and 1, it walks Red1 from 55 home to 58
        // rather than moving Red2, and reaching home sets the first die to 10.
        UserSelection.RedPlayerState = Cpu;
        Coin home = Game.Place("Red1", 55);
        Game.Place("Red2", 10);
        Game.Dice(3, 1);
        Game.Manager.TurnFlowDiceRolled();
        Game.Walk(home);
        Assert.Equal(58, home.CurrentTilePosition);
        Assert.Equal(10, AppController.DiceRandomNumber);
    }

    [Fact]
    public void APawnWalksIntoItsLaneAndBlueGoesOnFromFiftyTwoToOne()
    {
        Game.Load(1, Human, Human, Human, Human);
        Player.Frame();
        // Red from 49 with a four ends in its lane on 54. Blue from 50 goes 51, 52, 1, 2, and its
        // progress text reads "1 %".
        Coin red = Game.Place("Red1", 49);
        red.Movement(4);
        Game.Walk(red);
        Assert.Equal(54, red.CurrentTilePosition);
        Assert.Equal(GameObject.Find("54").transform.position, red.transform.position);

        Coin blue = Game.Place("Blue1", 50);
        blue.Movement(4);
        Game.Walk(blue);
        Assert.Equal(2, blue.CurrentTilePosition);
        Assert.Equal(GameObject.Find("2").transform.position, blue.transform.position);
        Assert.Equal("1 %", GameObject.Find("TextBlue").GetComponent<Text>().text);
    }

    [Fact]
    public void DoublesRollAgainAndOtherwiseTheTurnPasses()
    {
        Game.Load(1, Human, Human, Cpu, Cpu);
        Player.Frame();
        Coin red = Game.Place("Red1", 10);
        Game.Dice(2, 2);
        Game.Manager.TurnFlowDiceRolled();
        // Doubles of two take Red1 from 10 to 14 and give Red another roll; the flag is cleared
        // first so its return is seen. A one and a two then reach 17 and pass the turn.
        AppController.isDiceReadyToRoll = false;
        red.DiceInput1();
        Program.RunUntilWaiting();
        red.DiceInput2();
        Program.RunUntilWaiting();
        Assert.Equal(Coin.PawnType.Red, Coin.CurrentTurn);
        Assert.True(AppController.isDiceReadyToRoll);

        Game.Dice(1, 2);
        Game.Manager.TurnFlowDiceRolled();
        red.DiceInput1();
        Program.RunUntilWaiting();
        red.DiceInput2();
        Program.RunUntilWaiting();
        Assert.Equal(Coin.PawnType.Blue, Coin.CurrentTurn);
        Assert.Equal(17, red.CurrentTilePosition);
    }

    [Fact]
    public void TurnsGoRedBlueYellowGreenPassingOverNoneSeatsAndFinishedColours()
    {
        // Blue's None seat is skipped from Red to Yellow. With all four red pawns home, Red is
        // skipped from Green to Yellow. Once IsGameOver is set, the turn stays where it is.
        Game.Load(1, Human, None, Human, Human);
        Player.Frame();
        Game.Manager.TurnUpdate();
        Assert.Equal(Coin.PawnType.Yellow, Coin.CurrentTurn);
        Game.Manager.TurnUpdate();
        Assert.Equal(Coin.PawnType.Green, Coin.CurrentTurn);
        for (int n = 1; n <= 4; n++)
        {
            Game.Place("Red" + n, 58);
        }
        Game.Manager.TurnUpdate();
        Assert.Equal(Coin.PawnType.Yellow, Coin.CurrentTurn);
        AppController.IsGameOver = true;
        Game.Manager.TurnUpdate();
        Assert.Equal(Coin.PawnType.Yellow, Coin.CurrentTurn);
    }

    [Fact]
    public void ALastPawnHomeOpensTheWinsDialogueWhileAHumanStillPlays()
    {
        Game.Load(1, Human, Human, Cpu, Cpu);
        Player.Frame();
        // Three red pawns are home with 56 covered, and the last walks 56 to 58, reaching 100 %.
        // Because Blue is still a Human playing, the wins dialogue opens instead of game over.
        AppController.numberOfPlayers = 4;
        for (int n = 2; n <= 4; n++)
        {
            Game.Place("Red" + n, 58).totalIndexesCovered = 56;
        }
        Coin last = Game.Place("Red1", 56);
        last.totalIndexesCovered = 54;
        last.Movement(2);
        Game.Walk(last);
        Assert.True(last.FireWorks.activeSelf);
        Assert.Equal("100 %", GameObject.Find("TextRed").GetComponent<Text>().text);
        Assert.True(last.RedWins.activeSelf);
        Assert.False(last.GameOverDialogue.activeSelf);
        Assert.False(AppController.IsGameOver);
    }

    [Fact]
    public void FourCpuSeatsPlayUntilTheGameIsOver()
    {
        Game.Load(1, Cpu, Cpu, Cpu, Cpu);
        // Four Cpu seats need no input, so the run plays on until the game-over dialogue opens.
        AppController.numberOfPlayers = 4;
        Program.RunUntilWaiting();
        Assert.True(Game.Pawn("Red1").GameOverDialogue.activeSelf);
        Assert.True(AppController.IsGameOver);
    }
}
