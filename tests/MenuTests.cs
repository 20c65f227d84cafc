/*
 * Checks two details. The sound button's sprite reads Off only in the frame of its click and On
 * again on the next frame. Tiles take their ids from their names and switch to the Ludo2 layout
 * and sprite.
 */
using UnityEngine;
using Xunit;
using static UserSelection.PlayerState;

public class MenuTests
{
    [Fact]
    public void SoundButtonShowsOffOnlyInTheFrameOfAClick()
    {
        Game.Load(0, Human, Cpu, None, Cpu);
        GameObject sound = GameObject.Find("Sound");
        Player.Click(sound);
        Assert.Equal("Off", sound.GetComponent<SpriteRenderer>().sprite.name);
        Player.Frame();
        Assert.Equal("On", sound.GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void TilesTakeTheirIdFromTheirNameAndMoveWithLudo2()
    {
        Game.Load(1, Human, Cpu, None, Cpu);
        // IsLudo2 is set before the board's first frame. That frame then moves tile 5 to (-0.543,
        // -0.837), leaves tile 7 where it was, and gives every tile the Ludo2 sprite.
        AppController.IsLudo2 = true;
        Vector3 seven = GameObject.Find("7").transform.localPosition;
        Player.Frame();
        Assert.Equal(5, GameObject.Find("5").GetComponent<TilesUniqueId>().MyTileId);
        Assert.Equal(-0.543f, GameObject.Find("5").transform.localPosition.x);
        Assert.Equal(-0.837f, GameObject.Find("5").transform.localPosition.y);
        Assert.Equal(seven, GameObject.Find("7").transform.localPosition);
        Transform tiles = GameObject.Find("Tiles").transform;
        for (int i = 0; i < tiles.childCount; i++)
        {
            Assert.Equal("Ludo2", tiles.GetChild(i).GetComponent<SpriteRenderer>().sprite.name);
        }
    }
}
