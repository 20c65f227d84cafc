/*
 * Checks what a colour finishing does and that passing over a seat moves the glow. The wins
 * display appears only while another Human plays on; otherwise the game-over dialogue opens.
 */
using UnityEngine;
using Xunit;
using static UserSelection.PlayerState;

public class WinsAndTurnsTests
{
    [Theory]
    [InlineData("Yellow", Cpu, Cpu, Human, Cpu, false)]
    [InlineData("Green", Cpu, Cpu, Cpu, Human, false)]
    [InlineData("Blue", Human, Human, Cpu, Cpu, true)]
    public void AColourFinishingShowsItsWinsOnlyWhileAnotherHumanPlaysOn(string colour, UserSelection.PlayerState red, UserSelection.PlayerState blue, UserSelection.PlayerState yellow, UserSelection.PlayerState green, bool wins)
    {
        // Red loads as Human and takes the row's state only after the first frame. The last pawn
        // walks the final two tiles to FinalPosition.
        Game.Load(1, Human, blue, yellow, green);
        Player.Frame();
        UserSelection.RedPlayerState = red;
        AppController.numberOfPlayers = 4;
        Coin.CurrentTurn = System.Enum.Parse<Coin.PawnType>(colour);
        int final = Game.Pawn(colour + "1").FinalPosition;
        for (int n = 2; n <= 4; n++)
        {
            Game.Place(colour + n, final);
        }
        Coin last = Game.Place(colour + "1", final - 2);
        last.Movement(2);
        Game.Walk(last);
        Assert.Equal(wins, GameObject.Find(colour + "Wins") != null);
        Assert.Equal(!wins, last.GameOverDialogue.activeSelf);
    }

    [Fact]
    public void APassedOverSeatLeavesNoGlowOn()
    {
        Game.Load(1, Human, None, Human, Human);
        Player.Frame();
        // Passing over Blue's None seat turns the Red glow off and the Yellow glow on.
        Game.Manager.TurnUpdate();
        Assert.Equal(Coin.PawnType.Yellow, Coin.CurrentTurn);
        Assert.False(Game.Manager.RedGlow.activeSelf);
        Assert.True(Game.Manager.YellowGlow.activeSelf);
    }
}
