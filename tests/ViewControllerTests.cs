/*
 * Checks what happens where a pawn stops: a capture, a safe tile, a blockade of two same-coloured
 * pawns, and a Cpu picking a capture. The dice are set to 0 and 6 so the first die starts at 0 and
 * any bonus shows plainly.
 */
using UnityEngine;
using Xunit;
using static UserSelection.PlayerState;

public class ViewControllerTests
{
    [Fact]
    public void LandingOnAnotherColourSendsItHomeAndGivesTwenty()
    {
        Game.Load(1, Human, Human, Cpu, Cpu);
        Player.Frame();
        Coin red = Game.Place("Red1", 10);
        Coin blue = Game.Place("Blue1", 13);
        Game.Dice(0, 6);
        // Ten plus three lands on Blue1 at 13, which goes back to -1 and its start position; the
        // bonus sets the first die to 20.
        red.Movement(3);
        Program.RunUntilWaiting();
        Assert.Equal(13, red.CurrentTilePosition);
        Assert.Equal(-1, blue.CurrentTilePosition);
        Assert.Equal(blue.InitialPosition, blue.transform.localPosition);
        Assert.True(red.hasKilledOpponent);
        Assert.Equal(20, AppController.DiceRandomNumber);
    }

    [Fact]
    public void NoCaptureOnASafeTile()
    {
        Game.Load(1, Human, Human, Cpu, Cpu);
        Player.Frame();
        Coin red = Game.Place("Red1", 10);
        Coin blue = Game.Place("Blue1", 14);
        Game.Dice(0, 6);
        // Tile 14 is safe: both pawns share it and no bonus is given.
        red.Movement(4);
        Program.RunUntilWaiting();
        Assert.Equal(14, red.CurrentTilePosition);
        Assert.Equal(14, blue.CurrentTilePosition);
        Assert.False(red.hasKilledOpponent);
        Assert.Equal(0, AppController.DiceRandomNumber);
    }

    [Fact]
    public void TwoPawnsOfAColourMakeABlockadeThatStopsOthersUntilRemoved()
    {
        Game.Load(1, Human, Human, Cpu, Cpu);
        Player.Frame();
        Coin.CurrentTurn = Coin.PawnType.Blue;
        Coin first = Game.Place("Blue1", 12);
        Coin second = Game.Place("Blue2", 10);
        Game.Dice(0, 6);
        // Blue2 walks 10 to 12 onto Blue1. The pair is linked, 12 is stored in their slot, and
        // they are drawn apart.
        second.Movement(2);
        Program.RunUntilWaiting();
        Assert.True(first.isPathBlocker && second.isPathBlocker);
        Assert.Same(first.gameObject, second.otherPathBlocker);
        Assert.Equal(12, Game.Manager.blockedIndexes[first.blockedPathIndex]);
        Assert.NotEqual(first.transform.position, second.transform.position);

        Coin.CurrentTurn = Coin.PawnType.Red;
        Coin red = Game.Place("Red1", 10);
        // Red's three from 10 would pass the blockade and is refused, while the one is allowed.
        // Removing the blocker clears both the flag and the slot.
        Game.Dice(3, 1);
        Game.Manager.TurnFlowDiceRolled();
        Assert.False(red.TakeInput);
        Assert.True(red.TakeInput2);

        second.RemoveBlocker();
        Assert.False(first.isPathBlocker);
        Assert.Equal(0, Game.Manager.blockedIndexes[first.blockedPathIndex]);
        Game.Manager.TurnFlowDiceRolled();
        Assert.True(red.TakeInput);
    }

    [Fact]
    public void CpuTakesTheCaptureWhenItHasOne()
    {
        Game.Load(1, Human, Human, Cpu, Cpu);
        Player.Frame();
        UserSelection.RedPlayerState = Cpu;
        Coin hunter = Game.Place("Red1", 10);
        Coin other = Game.Place("Red2", 20);
        Game.Place("Blue1", 13);
        // Cpu Red with 3 and 4 moves Red1 from 10 onto Blue1 at 13 and leaves Red2 where it is.
        Game.Dice(3, 4);
        Game.Manager.TurnFlowDiceRolled();
        Assert.True(hunter.CanMove);
        Assert.Equal(13, hunter.CurrentTilePosition);
        Assert.False(other.CanMove);
        Assert.Equal(0, AppController.DiceRandomNumber);
    }
}
