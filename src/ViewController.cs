/*
 * Holds the pawn arrays of the four colours, and every colour-named public method hands its array
 * to one private worker, so the colours share one rule set. BlockCheck records two same-colour
 * pawns on a track tile as a blockade in GameManager.blockedIndexes. Values sends home the array's
 * pawns that obj lands on off a safe tile, and ValuesAi only reports whether such a capture would
 * happen. The rest stop animation and input for all pawns, or spread out pawns that share a tile.
 */
using UnityEngine;
using System.Collections;

public class ViewController : MonoBehaviour
{
    public GameObject[] RedCoins, YellowCoins, BlueCoins, GreenCoins;

    public void RedBlockCheck(GameObject obj)
    {
        BlockCheck(RedCoins, obj);
    }
    public void YellowBlockCheck(GameObject obj)
    {
        BlockCheck(YellowCoins, obj);
    }
    public void BlueBlockCheck(GameObject obj)
    {
        BlockCheck(BlueCoins, obj);
    }
    public void GreenBlockCheck(GameObject obj)
    {
        BlockCheck(GreenCoins, obj);
    }

    /// <summary>
    /// Two pawns of one colour on a track tile make a blockade, kept in a free slot of
    /// GameManager.blockedIndexes.
    /// </summary>
    void BlockCheck(GameObject[] coins, GameObject obj)
    {
        Coin coin = obj.GetComponent<Coin>();
        // Only track tiles count, from 1 up to pawnMovementShiftMovement (52 in Scenes), so a yard
        // pawn or one on home tiles 53 and up never forms a blockade, nor does a pawn already in
        // one.
        if (coin.CurrentTilePosition < 1 || coin.CurrentTilePosition > coin.pawnMovementShiftMovement || coin.isPathBlocker)
        {
            return;
        }
        for (int i = 0; i < coins.Length; i++)
        {
            Coin other = coins[i].GetComponent<Coin>();
            // A partner already in a blockade is passed over, so a third pawn on that tile finds
            // no pair.
            if (coins[i] != obj && other.CurrentTilePosition == coin.CurrentTilePosition && !other.isPathBlocker)
            {
                int[] blockedIndexes = GameObject.Find("GameManager").GetComponent<GameManager>().blockedIndexes;
                // Zero marks a free slot, which works because track tiles start at 1; both pawns
                // keep this slot number.
                int slot = System.Array.IndexOf(blockedIndexes, 0);
                blockedIndexes[slot] = coin.CurrentTilePosition;
                coin.isPathBlocker = true;
                other.isPathBlocker = true;
                coin.otherPathBlocker = coins[i];
                other.otherPathBlocker = obj;
                coin.blockedPathIndex = slot;
                other.blockedPathIndex = slot;
                return;
            }
        }
    }

    public void RedValues(GameObject obj)
    {
        Values(RedCoins, obj);
    }
    public void YellowValues(GameObject obj)
    {
        Values(YellowCoins, obj);
    }
    public void BlueValues(GameObject obj)
    {
        Values(BlueCoins, obj);
    }
    public void GreenValues(GameObject obj)
    {
        Values(GreenCoins, obj);
    }

    /// <summary>
    /// Sends home each of these pawns that obj has landed on, unless the tile is safe.
    /// </summary>
    void Values(GameObject[] coins, GameObject obj)
    {
        Coin coin = obj.GetComponent<Coin>();
        // A pawn in the yard (tile 0 or less) or on a safe tile captures nothing.
        if (coin.CurrentTilePosition <= 0 || IsSafe(coin.SafePositions, coin.CurrentTilePosition))
        {
            return;
        }
        for (int i = 0; i < coins.Length; i++)
        {
            // Every pawn of the array on that tile goes home, and AfterKillingOpponent runs once
            // for each, so two pawns there mean two calls.
            if (coins[i].GetComponent<Coin>().CurrentTilePosition == coin.CurrentTilePosition)
            {
                coins[i].GetComponent<Coin>().ResetToHome();
                coin.AfterKillingOpponent();
            }
        }
    }

    public bool RedValuesAi(int index)
    {
        return ValuesAi(RedCoins, index);
    }
    public bool YellowValuesAi(int index)
    {
        return ValuesAi(YellowCoins, index);
    }
    public bool BlueValuesAi(int index)
    {
        return ValuesAi(BlueCoins, index);
    }
    public bool GreenValuesAi(int index)
    {
        return ValuesAi(GreenCoins, index);
    }

    /// <summary>
    /// The first pawn of the array found on index decides: true unless index is safe, and no pawn
    /// there gives false; with Scenes' safe list, tile 9 always gives false.
    /// </summary>
    bool ValuesAi(GameObject[] coins, int index)
    {
        for (int i = 0; i < coins.Length; i++)
        {
            if (coins[i].GetComponent<Coin>().CurrentTilePosition == index)
            {
                return !IsSafe(coins[i].GetComponent<Coin>().SafePositions, index);
            }
        }
        return false;
    }

    bool IsSafe(GameObject[] safePositions, int tile)
    {
        for (int i = 0; i < safePositions.Length; i++)
        {
            if (safePositions[i].GetComponent<TilesUniqueId>().MyTileId == tile)
            {
                return true;
            }
        }
        return false;
    }

    GameObject[][] AllCoins()
    {
        return new GameObject[][] { RedCoins, YellowCoins, BlueCoins, GreenCoins };
    }

    /// <summary>
    /// Clears both input flags and stops the Animator of every pawn of every colour; the screen's *
    /// mark goes with the Animator.
    /// </summary>
    public void AnimationAndInputOff()
    {
        foreach (GameObject[] coins in AllCoins())
        {
            for (int i = 0; i < coins.Length; i++)
            {
                coins[i].GetComponent<Coin>().TakeInput = false;
                coins[i].GetComponent<Coin>().TakeInput2 = false;
                coins[i].GetComponent<Animator>().enabled = false;
            }
        }
    }

    public void AnimationStoper()
    {
        foreach (GameObject[] coins in AllCoins())
        {
            for (int i = 0; i < coins.Length; i++)
            {
                coins[i].GetComponent<Animator>().enabled = false;
            }
        }
    }

    /// <summary>
    /// Sets the pawns that share obj's tile side by side on it.
    /// </summary>
    public void CheckPawnsAtSamePos(GameObject obj)
    {
        ArrayList same = new ArrayList();
        foreach (GameObject[] coins in AllCoins())
        {
            for (int i = 0; i < coins.Length; i++)
            {
                if (coins[i].GetComponent<Coin>().CurrentTilePosition == obj.GetComponent<Coin>().CurrentTilePosition)
                {
                    same.Add(coins[i]);
                }
            }
        }
        // The x offsets are centred on obj's position before the loop moves it: 3 pawns get -0.04,
        // 0 and 0.04, and 2 pawns get -0.02 and 0.02.
        Vector3 tile = obj.transform.position;
        for (int i = 0; i < same.Count; i++)
        {
            ((GameObject)same[i]).transform.position = new Vector3(tile.x + (i - (same.Count - 1) / 2f) * 0.04f, tile.y, tile.z);
        }
    }
}
