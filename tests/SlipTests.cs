using UnityEngine;
using Xunit;
using static UserSelection.PlayerState;

public class SlipTests
{
    [Fact]
    public void AHumanYellowFinishingWhileOnlyCpusPlayOnEndsTheGame()
    {
        Game.Load(1, Human, Cpu, Human, Cpu);
        Player.Frame();
        UserSelection.RedPlayerState = Cpu;
        AppController.numberOfPlayers = 4;
        Coin.CurrentTurn = Coin.PawnType.Yellow;
        for (int n = 2; n <= 4; n++)
        {
            Game.Place("Yellow" + n, 70);
        }
        Coin last = Game.Place("Yellow1", 68);
        last.Movement(2);
        Game.Walk(last);
        Assert.False(last.YellowWins.activeSelf);
        Assert.True(last.GameOverDialogue.activeSelf);
    }

    [Fact]
    public void APassedOverSeatLeavesNoGlowOn()
    {
        Game.Load(1, Human, None, Human, Human);
        Player.Frame();
        Game.Manager.TurnUpdate();
        Assert.Equal(Coin.PawnType.Yellow, Coin.CurrentTurn);
        Assert.False(Game.Manager.RedGlow.activeSelf);
        Assert.True(Game.Manager.YellowGlow.activeSelf);
    }
}
