/*
 * Runs the turn cycle of a four-colour board game in which every roll gives two dice. After a
 * roll, TurnFlowDiceRolled decides which pawns of the current colour may use each die. It sets
 * each pawn's TakeInput flag for the first die and TakeInput2 for the second. It then passes the
 * turn, sends CoinClick to a human's pawns, or hands them to CreateAi, which plays one move for a
 * computer seat. After a move, AfterMovementTurnCheck either re-evaluates the remaining die, lets
 * the same colour roll again, or calls TurnUpdate, which advances Red, Blue, Yellow, Green and
 * skips seats that cannot play. State is shared through static fields on AppController, Coin and
 * UserSelection, and a played die is marked by setting its AppController slot to zero, which every
 * later check relies on.
 */
using System.Collections;
using UnityEngine;


public class GameManager : MonoBehaviour
{

    /// <summary>
    /// Dice and highlight objects for each colour, assigned in the Inspector. TurnUpdate hides all
    /// eight and then shows only the next colour's dice and glow, and TurnInitialise disables the
    /// colliders on dice whose seat is not human.
    /// </summary>
    public GameObject DiceRed, DiceYellow, DiceBlue, DiceGreen, RedGlow, YellowGlow, GreenGlow, BlueGlow;
    /// <summary>
    /// Coin array of the colour whose move the computer is choosing. Start sizes it to NumOfCoins,
    /// and TurnFlowDiceRolled replaces it with that colour's coin array just before calling
    /// CreateAi, which reads it alongside its own parameter.
    /// </summary>
    GameObject[] pawnObjs;
    /// <summary>
    /// Tile indexes held by blockers. A move counts as blocked when its target reaches or passes an
    /// entry, after wrapping past pawnMovementShiftMovement. The doubles check in
    /// TurnFlowDiceRolled writes 0 into the entry named by a blocker pawn's blockedPathIndex, so
    /// that index must lie inside this array.
    /// </summary>
    public int[] blockedIndexes;


    /// <summary>
    /// Unity calls Start once before the first frame, so the array is allocated and Red's turn is
    /// set up before any dice input can arrive.
    /// </summary>
    void Start()
    {
        pawnObjs = new GameObject[AppController.NumOfCoins];
        GameManagerStartGame();
      
    }
    private void Update()
    {
       
    }


    /// <summary>
    /// Starting a game clears the game-over flag, the colours' finished flags and the doubles flag,
    /// and sets up the first turn. The dice are marked ready after TurnInitialise, so this runs
    /// even when Red is skipped.
    /// </summary>
    public void GameManagerStartGame()
    {
        AppController.IsGameOver = false;
        AppController.isRedCleared = AppController.isBlueCleared = AppController.isYellowCleared = AppController.isGreenCleared = AppController.sameDiceNumbers = false;
        TurnInitialise();
        AppController.isDiceReadyToRoll = true;
    }

    /// <summary>
    /// Sets the collider state of every dice and starts the first turn, which is always Red's. An
    /// empty Red seat is skipped by calling TurnUpdate, which moves CurrentTurn from Red on to
    /// Blue.
    /// </summary>
    public void TurnInitialise()
    {

        // A dice whose seat is played by the computer or is unused has its Collider2D disabled,
        // which removes it from 2D hit tests such as mouse clicks. Dice of human seats are not
        // touched here.
        if (UserSelection.RedPlayerState == UserSelection.PlayerState.Cpu || UserSelection.RedPlayerState == UserSelection.PlayerState.None)
        {
            DiceRed.GetComponent<Collider2D>().enabled = false;
        }
        if (UserSelection.GreenPlayerState == UserSelection.PlayerState.Cpu|| UserSelection.GreenPlayerState == UserSelection.PlayerState.None)
        {
            DiceGreen.GetComponent<Collider2D>().enabled = false ;
        }
        if (UserSelection.YellowPlayerState == UserSelection.PlayerState.Cpu || UserSelection.YellowPlayerState == UserSelection.PlayerState.None)
        {
            DiceYellow.GetComponent<Collider2D>().enabled = false;
        }
        if (UserSelection.BluePlayerState == UserSelection.PlayerState.Cpu || UserSelection.BluePlayerState == UserSelection.PlayerState.None)
        {
            DiceBlue.GetComponent<Collider2D>().enabled = false;
        }
        // CurrentTurn must be set before the TurnUpdate call below, since TurnUpdate picks the
        // next colour from the current one.
        Coin.CurrentTurn = Coin.PawnType.Red;
       
        if (UserSelection.RedPlayerState == UserSelection.PlayerState.None)
        {
            // Cleared here. TurnUpdate sets it to true again when it hands the turn on, and
            // GameManagerStartGame sets it once more after this method returns.
            AppController.isDiceReadyToRoll = false;
            TurnUpdate();
        }
        else if (UserSelection.RedPlayerState == UserSelection.PlayerState.Human)
        {
            // A human Red seat gets the same dice set-up call that TurnUpdate makes for human
            // seats. A computer Red seat instead gets its Animator's "new" trigger on the next
            // line.
            GameObject.Find("DiceRed").GetComponent<DiceAnimController>().DiceInputClickEvent();
        }
        else
        {
            GameObject.Find("DiceRed").GetComponent<Animator>().SetTrigger("new");
        }
    }


    //																										Find Blockage
    #region////////////////////Find Blockage/////// Find if Blockage is in between the path of the movement
    public bool FindBlockage(int cIndex, int shIndex, int diceValue)
    {

        // Returns true when moving diceValue tiles from cIndex would reach or cross any entry of
        // blockedIndexes, and stops at the first hit. A target beyond shIndex wraps round by
        // subtracting shIndex. Example: cIndex 10, diceValue 4, shIndex 52, blocker at 13 gives
        // target 14, which is at least 13 and not past 52, so the move is blocked. With cIndex 50,
        // diceValue 5 and a blocker at 2, the target 55 wraps to 3, which reaches 2, so that move
        // is blocked too.
        bool Blocked = false;

        // Each entry is tested in turn. For a pawn already at or beyond an entry, only a move that
        // wraps past shIndex and lands at or beyond that entry counts, and zero entries are
        // ignored in that case.
        for (int i = 0; i < blockedIndexes.Length; i++)
        {

            //	Moves	case: Moving Forward				CIndex < BlockIndex							 Current Index is less than Blocked Index
            if (cIndex < blockedIndexes[i])
            {
                if (diceValue + cIndex >= blockedIndexes[i])
                {
                    // The target lies past the end of the loop, so the blocker is compared with
                    // the wrapped tile, target minus shIndex.
                    if (diceValue + cIndex > shIndex)
                    {
                        if (diceValue + cIndex - shIndex >= blockedIndexes[i])
                        {
                            Blocked = true;
                            break;
                        }
                    }
                    else
                    {
                        // Without a wrap, a target that reaches or passes the blocker is blocked.
                        Blocked = true;
                        break;
                    }
                }

            }
            else
            {
                //Moves		case: Moving Ahead				 CIndex > BlockIndex						 Current Index is greater than Blocked index
                if (blockedIndexes[i] > 0 && diceValue + cIndex > shIndex && diceValue + cIndex - shIndex >= blockedIndexes[i])
                {
                    Blocked = true;
                    break;
                }
            }
        }


        return Blocked;
    }
    #endregion
    //																										Find Blockage


    //																										Logic Section

    #region/////////////////Logic Section

    public void TurnFlowDiceRolled()
    {

        // Works out which pawns of the current colour may use each die, then hands control on. The
        // sections run in priority order. Doubles let blocker pawns move. A 5, or a sum of 5 when
        // SixAlsoBringsCoinOut is set, lets pawns leave base. Ordinary moves are checked only when
        // neither of those found a move. A die slot of zero has already been played and is never
        // offered. As long as CurrentTurn is one of the four colours, some section assigns the
        // colour's coins to this array before the count at the end.
        GameObject[] Coins = new GameObject[AppController.NumOfCoins];
        // Set when a blocker pawn of this colour passes a blockage check. It suppresses the
        // second-die entry check, the sum-of-five entry check and the ordinary-move section.
        bool isBlockerMovable = false;
        // Set when a pawn in base may enter. It stops the sum-of-five check and the ordinary-move
        // section.
        bool canBringCoinOut = false;



        #region-Find Any Blocker Played
        if (AppController.DiceRandomNumber == AppController.DiceRandomNumber2) //if Both Equals, we can play blocker, two stack Coins, Straight Path, OG One stack blocker
        {
            // AfterMovementTurnCheck reads this flag to let the same colour roll again once both
            // dice are spent.
            AppController.sameDiceNumbers = true;

            if (Coin.CurrentTurn == Coin.PawnType.Red)
            {
                Coins = GameObject.Find("ViewController").GetComponent<ViewController>().RedCoins;
            }
            else if (Coin.CurrentTurn == Coin.PawnType.Yellow)
            {
                Coins = GameObject.Find("ViewController").GetComponent<ViewController>().YellowCoins;
            }
            else if (Coin.CurrentTurn == Coin.PawnType.Blue)
            {
                Coins = GameObject.Find("ViewController").GetComponent<ViewController>().BlueCoins;
            }
            else if (Coin.CurrentTurn == Coin.PawnType.Green)
            {
                Coins = GameObject.Find("ViewController").GetComponent<ViewController>().GreenCoins;
            }

            // Both flags of every coin of this colour are cleared first. Only the blockers found
            // movable below, and any later entry checks, can then raise a flag for this roll.
            for (int i = 0; i < Coins.Length; i++)
            {
                Coins[i].GetComponent<Coin>().TakeInput = false;
                Coins[i].GetComponent<Coin>().TakeInput2 = false;

                if (Coins[i].GetComponent<Coin>().isPathBlocker)
                {
                    // The first-die check still counts the pawn's own entry in blockedIndexes. If
                    // it passes, that entry is zeroed and the blocker is marked movable, but no
                    // TakeInput flag is set.
                    bool blockage = FindBlockage(Coins[i].GetComponent<Coin>().CurrentTilePosition, Coins[i].GetComponent<Coin>().pawnMovementShiftMovement, AppController.DiceRandomNumber);

                    if (!blockage)
                    {
                        //// Removing BlockedIndex for perforning TakeInput Logic.
                        blockedIndexes[Coins[i].GetComponent<Coin>().blockedPathIndex] = 0;
                        isBlockerMovable = true;
                    }

                    // With equal dice this is the same move tested again, now possibly without the
                    // pawn's own entry. It passes exactly when the first check did, and then
                    // offers the blocker on the second die through TakeInput2.
                    blockage = FindBlockage(Coins[i].GetComponent<Coin>().CurrentTilePosition, Coins[i].GetComponent<Coin>().pawnMovementShiftMovement, AppController.DiceRandomNumber2);

                    if (!blockage)
                    {
                        Coins[i].GetComponent<Coin>().TakeInput2 = true;
                        isBlockerMovable = true;
                    }



                }


            }

        }

        #endregion

        #region-Check For Pawn is OutSide and Is OutPath is Blocked
        // Runs when the first die is 5, or when the second die is 5 and no blocker can move.
        // Example: dice 3 and 5 with no movable blocker give base pawns TakeInput2. Dice 5 and 5
        // give them TakeInput, because the first-die branch is taken.
        if (AppController.DiceRandomNumber == 5 ||( AppController.DiceRandomNumber2 == 5 && !isBlockerMovable))
        {

            if (Coin.CurrentTurn == Coin.PawnType.Red)
            {
                Coins = GameObject.Find("ViewController").GetComponent<ViewController>().RedCoins;
            }
            else if (Coin.CurrentTurn == Coin.PawnType.Yellow)
            {
                Coins = GameObject.Find("ViewController").GetComponent<ViewController>().YellowCoins;
            }
            else if (Coin.CurrentTurn == Coin.PawnType.Blue)
            {
                Coins = GameObject.Find("ViewController").GetComponent<ViewController>().BlueCoins;
            }
            else if (Coin.CurrentTurn == Coin.PawnType.Green)
            {
                Coins = GameObject.Find("ViewController").GetComponent<ViewController>().GreenCoins;
            }

            // The colour's coin array is indexed up to NumOfCoins, so each colour array must hold
            // at least that many coins.
            for (int i = 0; i < AppController.NumOfCoins; i++)
            {



                // A position of zero or less means the pawn is still in base. It may enter only if
                // its StartPosition is not listed in blockedIndexes.
                if (Coins[i].GetComponent<Coin>().CurrentTilePosition <= 0)
                {

                    bool blocked = false;
                    for (int j = 0; j < blockedIndexes.Length; j++)
                    {
                        if (Coins[i].GetComponent<Coin>().StartPosition == blockedIndexes[j])
                        {
                            blocked = true;
                            break;
                        }
                    }
                    if (!blocked)
                    {
                        if (AppController.DiceRandomNumber == 5)
                        {
                            Coins[i].GetComponent<Coin>().TakeInput = true;
                            canBringCoinOut = true;
                        }
                        else
                        {
                            Coins[i].GetComponent<Coin>().TakeInput2 = true;
                            canBringCoinOut = true;
                        }
                    }
                }
            }
        }

        // With SixAlsoBringsCoinOut set, dice that add up to 5, such as 2 and 3, let base pawns
        // enter using the first die's flag. This applies only when no blocker is movable and no
        // entry was found above.
        if (AppController.DiceRandomNumber + AppController.DiceRandomNumber2 == 5)
        {
            if (AppController.SixAlsoBringsCoinOut)
            {
                if (!isBlockerMovable)
                {
                    if (!canBringCoinOut)
                    {

                        if (Coin.CurrentTurn == Coin.PawnType.Red)
                        {
                            Coins = GameObject.Find("ViewController").GetComponent<ViewController>().RedCoins;
                        }
                        else if (Coin.CurrentTurn == Coin.PawnType.Yellow)
                        {
                            Coins = GameObject.Find("ViewController").GetComponent<ViewController>().YellowCoins;
                        }
                        else if (Coin.CurrentTurn == Coin.PawnType.Blue)
                        {
                            Coins = GameObject.Find("ViewController").GetComponent<ViewController>().BlueCoins;
                        }
                        else if (Coin.CurrentTurn == Coin.PawnType.Green)
                        {
                            Coins = GameObject.Find("ViewController").GetComponent<ViewController>().GreenCoins;
                        }
                        for (int i = 0; i < AppController.NumOfCoins; i++)
                        {

                            

                            // Same base and StartPosition test as the entry check above. A pawn
                            // that passes gets TakeInput.
                            if (Coins[i].GetComponent<Coin>().CurrentTilePosition <= 0)
                            {
                                bool blocked = false;
                                for (int j = 0; j < blockedIndexes.Length; j++)
                                {
                                    if (Coins[i].GetComponent<Coin>().StartPosition == blockedIndexes[j])
                                    {
                                        blocked = true;
                                        break;
                                    }
                                }
                                if (!blocked)
                                {
                                    Coins[i].GetComponent<Coin>().TakeInput = true;
                                    canBringCoinOut = true;
                                    
                                }
                            }
                        }
                    }
                }
            }

        }
        #endregion

        #region-Normal Pawn Movement TakeInput Check
        // Ordinary moves are checked only when nothing above qualified. Blocker moves and entries
        // take priority over free movement.
        if (!isBlockerMovable && !canBringCoinOut)
        {
            if (Coin.CurrentTurn == Coin.PawnType.Red)
            {
                Coins = GameObject.Find("ViewController").GetComponent<ViewController>().RedCoins;
            }
            else if (Coin.CurrentTurn == Coin.PawnType.Yellow)
            {
                Coins = GameObject.Find("ViewController").GetComponent<ViewController>().YellowCoins;
            }
            else if (Coin.CurrentTurn == Coin.PawnType.Blue)
            {
                Coins = GameObject.Find("ViewController").GetComponent<ViewController>().BlueCoins;
            }
            else if (Coin.CurrentTurn == Coin.PawnType.Green)
            {
                Coins = GameObject.Find("ViewController").GetComponent<ViewController>().GreenCoins;
            }
            for (int i = 0; i < AppController.NumOfCoins; i++)
            {
                bool blockage = false;
                bool blockage2 = false;

                if (Coins[i].GetComponent<Coin>().CurrentTilePosition >= 1)////////Can't Check if Pawn is at HomeBase
                {
                    // Only pawns on the board and short of FinalPosition are evaluated. This
                    // section writes neither flag for pawns in base or at FinalPosition, so they
                    // keep whatever value they already had.
                    if (Coins[i].GetComponent<Coin>().CurrentTilePosition < Coins[i].GetComponent<Coin>().FinalPosition)
                    {


                        // This inline check follows FindBlockage for each die but does not stop at
                        // the first hit. It never marks blocked a move whose target is at or
                        // beyond FinalPosition. That case is left to the FinalPosition test
                        // further down.
                        for (int j = 0; j < blockedIndexes.Length; j++)
                        {

                            // A zero entry counts as an empty blocker slot. This includes slots
                            // cleared for the pawn's own blocker in the doubles check above.
                            if (blockedIndexes[j] > 0)
                            {
                                // The current and wrap indexes are read again for every blocker
                                // entry. Both dice are tested against the same entry before moving
                                // to the next one.
                                int cIndex = Coins[i].GetComponent<Coin>().CurrentTilePosition;
                                int shIndex = Coins[i].GetComponent<Coin>().pawnMovementShiftMovement;

                                //	Moves	case: Moving Forward				CIndex < BlockIndex							 Current Index is less than Blocked Index
                                if (cIndex < blockedIndexes[j])
                                {
                                    if (cIndex + AppController.DiceRandomNumber >= blockedIndexes[j])
                                    {
                                        if (cIndex + AppController.DiceRandomNumber > shIndex)
                                        {
                                            // Wrapped forward move, first die: blocked when the
                                            // wrapped tile still reaches the blocker and the
                                            // unwrapped target is short of FinalPosition.
                                            if (cIndex + AppController.DiceRandomNumber - shIndex >= blockedIndexes[j] && cIndex + AppController.DiceRandomNumber < Coins[i].GetComponent<Coin>().FinalPosition)
                                            {
                                                blockage = true;
                                            }
                                        }
                                        else if (cIndex + AppController.DiceRandomNumber < Coins[i].GetComponent<Coin>().FinalPosition)
                                        {
                                            blockage = true;
                                        }
                                    }

                                }
                                else
                                {
                                    //Moves		case: Moving Ahead				 CIndex > BlockIndex						 Current Index is greater than Blocked index
                                    if (cIndex + AppController.DiceRandomNumber > shIndex && cIndex + AppController.DiceRandomNumber - shIndex >= blockedIndexes[j] && cIndex + AppController.DiceRandomNumber < Coins[i].GetComponent<Coin>().FinalPosition)
                                    {
                                        blockage = true;
                                    }
                                }


                                //	Moves	case: Moving Forward				CIndex < BlockIndex							 Current Index is less than Blocked Index
                                if (cIndex < blockedIndexes[j])
                                {
                                    if (cIndex + AppController.DiceRandomNumber2 >= blockedIndexes[j])
                                    {
                                        if (cIndex + AppController.DiceRandomNumber2 > shIndex)
                                        {
                                            // Same wrapped test for the second die. Its result
                                            // goes to blockage2, so each die is judged on its own.
                                            if (cIndex + AppController.DiceRandomNumber2 - shIndex >= blockedIndexes[j] && cIndex + AppController.DiceRandomNumber2 < Coins[i].GetComponent<Coin>().FinalPosition)
                                            {
                                                blockage2 = true;
                                            }
                                        }
                                        else if (cIndex + AppController.DiceRandomNumber2 < Coins[i].GetComponent<Coin>().FinalPosition)
                                        {
                                            blockage2 = true;
                                        }
                                    }

                                }
                                else
                                {
                                    //Moves		case: Moving Ahead				 CIndex > BlockIndex						 Current Index is greater than Blocked index
                                    if (cIndex + AppController.DiceRandomNumber2 > shIndex && cIndex + AppController.DiceRandomNumber2 - shIndex >= blockedIndexes[j] && cIndex + AppController.DiceRandomNumber2 < Coins[i].GetComponent<Coin>().FinalPosition)
                                    {
                                        blockage2 = true;
                                    }
                                }


                            }
                        }


                        // First die: the target must not pass FinalPosition, must not be blocked,
                        // and the die must be unspent. Example: position 54, die 4, FinalPosition
                        // 57 gives 58, which is over 57, so TakeInput is set false.
                        if (Coins[i].GetComponent<Coin>().CurrentTilePosition + AppController.DiceRandomNumber <= Coins[i].GetComponent<Coin>().FinalPosition && !blockage && AppController.DiceRandomNumber > 0)
                        {
                            // For a pawn still before its final path with MustKillAnOpponent set,
                            // a move beyond LastIndexBeforeFinalPath is allowed only if
                            // hasKilledOpponent is true. Example with LastIndexBeforeFinalPath 51:
                            // position 49 with die 2 reaches 51 and is allowed, while die 5
                            // reaches 54 and needs hasKilledOpponent. If neither holds, TakeInput
                            // is left as it was.
                            if (Coins[i].GetComponent<Coin>().CurrentTilePosition <= Coins[i].GetComponent<Coin>().LastIndexBeforeFinalPath && !Coins[i].GetComponent<Coin>().isOnFinalPath)
                            {
                                if (AppController.MustKillAnOpponent)
                                {
                                    if (Coins[i].GetComponent<Coin>().CurrentTilePosition + AppController.DiceRandomNumber <= Coins[i].GetComponent<Coin>().LastIndexBeforeFinalPath)
                                    {
                                        Coins[i].GetComponent<Coin>().TakeInput = true;
                                    }
                                    else if (Coins[i].GetComponent<Coin>().hasKilledOpponent)
                                    {
                                        Coins[i].GetComponent<Coin>().TakeInput = true;
                                    }
                                }
                                else
                                {
                                    Coins[i].GetComponent<Coin>().TakeInput = true;
                                }
                            }
                            else
                            {
                                // A pawn past LastIndexBeforeFinalPath or already on its final
                                // path is limited only by the FinalPosition and blockage tests
                                // above.
                                Coins[i].GetComponent<Coin>().TakeInput = true;
                            }
                        }
                        else
                        {
                            Coins[i].GetComponent<Coin>().TakeInput = false;
                        }


                        // The second die goes through the same rules as the first, written to
                        // TakeInput2.
                        if (Coins[i].GetComponent<Coin>().CurrentTilePosition + AppController.DiceRandomNumber2 <= Coins[i].GetComponent<Coin>().FinalPosition && !blockage2 && AppController.DiceRandomNumber2 > 0)
                        {
                            if (Coins[i].GetComponent<Coin>().CurrentTilePosition <= Coins[i].GetComponent<Coin>().LastIndexBeforeFinalPath && !Coins[i].GetComponent<Coin>().isOnFinalPath)
                            {
                                if (AppController.MustKillAnOpponent)
                                {
                                    if (Coins[i].GetComponent<Coin>().CurrentTilePosition + AppController.DiceRandomNumber2 <= Coins[i].GetComponent<Coin>().LastIndexBeforeFinalPath)
                                    {
                                        Coins[i].GetComponent<Coin>().TakeInput2 = true;
                                    }
                                    else if (Coins[i].GetComponent<Coin>().hasKilledOpponent)
                                    {
                                        Coins[i].GetComponent<Coin>().TakeInput2 = true;
                                    }
                                }
                                else
                                {
                                    Coins[i].GetComponent<Coin>().TakeInput2 = true;
                                }
                            }
                            else
                            {
                                Coins[i].GetComponent<Coin>().TakeInput2 = true;
                            }
                        }
                        else
                        {
                            Coins[i].GetComponent<Coin>().TakeInput2 = false;
                        }
                    }
                }
            }
        }
        #endregion


        // Counts coins with either flag, including flags raised by the blocker and entry sections.
        // A count of zero means this colour has no legal move with what remains of the roll.
        int count = 0;
        for (int i = 0; i < AppController.NumOfCoins; i++)
        {
            if (Coins[i].GetComponent<Coin>().TakeInput || Coins[i].GetComponent<Coin>().TakeInput2)
            {
                count++;
            }

        }
        if (count <= 0)
        {
            // Invoke finds the method by name at run time, so renaming TurnUpdate breaks this call
            // with no compile error. The one-second delay passes the turn without any input.
            Invoke("TurnUpdate", 1);
        }
        else
        {

            // The seat type of the current colour decides who picks the move: a computer seat goes
            // to CreateAi, and any other seat has its movable coins sent CoinClick.
            if (Coin.CurrentTurn == Coin.PawnType.Red)
            {
                if (UserSelection.RedPlayerState == UserSelection.PlayerState.Cpu)
                {
                    // pawnObjs is set first because CreateAi reads the first-die flag from
                    // pawnObjs and the second from its parameter, so the two must be the same
                    // array.
                    pawnObjs = Coins;
                    CreateAi(Coins);
                }
                else
                {
                    for (int i = 0; i < AppController.NumOfCoins; i++)
                    {
                        if (Coins[i].GetComponent<Coin>().TakeInput || Coins[i].GetComponent<Coin>().TakeInput2)
                        {
                            // SendMessage calls a method named CoinClick on the coin's components
                            // by name, so the receiver must keep that exact name.
                            Coins[i].SendMessage("CoinClick");
                        }
                    }
                }
            }
            else if (Coin.CurrentTurn == Coin.PawnType.Blue)
            {
                if (UserSelection.BluePlayerState == UserSelection.PlayerState.Cpu)
                {
                    pawnObjs = Coins;
                    CreateAi(Coins);
                }
                else
                {
                    for (int i = 0; i < AppController.NumOfCoins; i++)
                    {
                        if (Coins[i].GetComponent<Coin>().TakeInput || Coins[i].GetComponent<Coin>().TakeInput2)
                        {
                            Coins[i].SendMessage("CoinClick");
                        }
                    }

                }
            }
            else if (Coin.CurrentTurn == Coin.PawnType.Green)
            {
                if (UserSelection.GreenPlayerState == UserSelection.PlayerState.Cpu)
                {
                    pawnObjs = Coins;
                    CreateAi(Coins);
                }
                else
                {
                    for (int i = 0; i < AppController.NumOfCoins; i++)
                    {
                        if (Coins[i].GetComponent<Coin>().TakeInput || Coins[i].GetComponent<Coin>().TakeInput2)
                        {
                            Coins[i].SendMessage("CoinClick");
                        }
                    }
                }
            }
            else if (Coin.CurrentTurn == Coin.PawnType.Yellow)
            {
                if (UserSelection.YellowPlayerState == UserSelection.PlayerState.Cpu)
                {
                    pawnObjs = Coins;
                    CreateAi(Coins);
                }
                else
                {
                    for (int i = 0; i < AppController.NumOfCoins; i++)
                    {
                        if (Coins[i].GetComponent<Coin>().TakeInput || Coins[i].GetComponent<Coin>().TakeInput2)
                        {
                            Coins[i].SendMessage("CoinClick");
                        }
                    }
                }
            }
        }
    }
    #endregion
    //																										Logic Section

    //																								  CreateAI Section														             CreateAI Section												          CreateAI Section

    #region////////////////////CreateAI Section
    public void CreateAi(GameObject[] pawnObjects)
    {

        // Plays one move for a computer seat, trying three tiers in order. First it looks for a
        // move whose target tile gets a true answer from an opponent query. Next it looks for a
        // move that lands exactly on FinalPosition. Last it picks a random coin and die.
        // isTurnPlayed is set by the first tier and moveOnWay by the second, and each later tier
        // runs only while both are false. A played die slot is set to zero before Movement, and
        // AfterMovementTurnCheck uses that zero to tell which die is left.
        bool isTurnPlayed = false;
        bool moveOnWay = false;

        // Holds the coins with either flag, in array order. That order decides which coin wins in
        // the first two tiers when several qualify.
        ArrayList okCoins = new ArrayList();
        for (int i = 0; i < pawnObjects.Length; i++)
        {
            if (pawnObjs[i].GetComponent<Coin>().TakeInput || pawnObjects[i].GetComponent<Coin>().TakeInput2)
            {
                okCoins.Add(pawnObjects[i]);
            }
        }




        if (!isTurnPlayed)
        {
            for (int i = 0; i < okCoins.Count; i++)
            {
                GameObject currentItem = (GameObject)okCoins[i];
                // Only pawns strictly between base and FinalPosition are tested against opponents.
                // Pawns in base can only be picked by the random tier.
                if (currentItem.GetComponent<Coin>().CurrentTilePosition > 0 && currentItem.GetComponent<Coin>().CurrentTilePosition < currentItem.GetComponent<Coin>().FinalPosition)
                {
                    bool killed1 = false;
                    bool killed2 = false;
                    bool killed3 = false;
                    bool killed4 = false;
                    bool killed5 = false;
                    bool killed6 = false;


                    if (currentItem.GetComponent<Coin>().TakeInput)
                    {
                        // Target tile for the first die. A target past pawnMovementShiftMovement
                        // wraps by subtracting it. Example: position 50 with die 5 and a shift
                        // value of 52 gives tile 3. The resulting tile is queried on the three
                        // colours other than the current one.
                        int tempIndex = currentItem.GetComponent<Coin>().CurrentTilePosition + AppController.DiceRandomNumber;
                        if (tempIndex > currentItem.GetComponent<Coin>().pawnMovementShiftMovement)
                        {
                            tempIndex -= currentItem.GetComponent<Coin>().pawnMovementShiftMovement;
                            if (Coin.CurrentTurn == Coin.PawnType.Red)
                            {
                                killed1 = GameObject.Find("ViewController").GetComponent<ViewController>().GreenValuesAi(tempIndex);
                                killed2 = GameObject.Find("ViewController").GetComponent<ViewController>().BlueValuesAi(tempIndex);
                                killed3 = GameObject.Find("ViewController").GetComponent<ViewController>().YellowValuesAi(tempIndex);
                            }
                            if (Coin.CurrentTurn == Coin.PawnType.Green)
                            {
                                killed1 = GameObject.Find("ViewController").GetComponent<ViewController>().RedValuesAi(tempIndex);
                                killed2 = GameObject.Find("ViewController").GetComponent<ViewController>().BlueValuesAi(tempIndex);
                                killed3 = GameObject.Find("ViewController").GetComponent<ViewController>().YellowValuesAi(tempIndex);
                            }
                            if (Coin.CurrentTurn == Coin.PawnType.Blue)
                            {
                                killed1 = GameObject.Find("ViewController").GetComponent<ViewController>().GreenValuesAi(tempIndex);
                                killed2 = GameObject.Find("ViewController").GetComponent<ViewController>().RedValuesAi(tempIndex);
                                killed3 = GameObject.Find("ViewController").GetComponent<ViewController>().YellowValuesAi(tempIndex);
                            }
                            if (Coin.CurrentTurn == Coin.PawnType.Yellow)
                            {
                                killed1 = GameObject.Find("ViewController").GetComponent<ViewController>().GreenValuesAi(tempIndex);
                                killed2 = GameObject.Find("ViewController").GetComponent<ViewController>().BlueValuesAi(tempIndex);
                                killed3 = GameObject.Find("ViewController").GetComponent<ViewController>().RedValuesAi(tempIndex);
                            }
                        }
                        else
                        {
                            if (Coin.CurrentTurn == Coin.PawnType.Red)
                            {
                                killed1 = GameObject.Find("ViewController").GetComponent<ViewController>().GreenValuesAi(tempIndex);
                                killed2 = GameObject.Find("ViewController").GetComponent<ViewController>().BlueValuesAi(tempIndex);
                                killed3 = GameObject.Find("ViewController").GetComponent<ViewController>().YellowValuesAi(tempIndex);
                            }
                            if (Coin.CurrentTurn == Coin.PawnType.Green)
                            {
                                killed1 = GameObject.Find("ViewController").GetComponent<ViewController>().RedValuesAi(tempIndex);
                                killed2 = GameObject.Find("ViewController").GetComponent<ViewController>().BlueValuesAi(tempIndex);
                                killed3 = GameObject.Find("ViewController").GetComponent<ViewController>().YellowValuesAi(tempIndex);
                            }
                            if (Coin.CurrentTurn == Coin.PawnType.Blue)
                            {
                                killed1 = GameObject.Find("ViewController").GetComponent<ViewController>().GreenValuesAi(tempIndex);
                                killed2 = GameObject.Find("ViewController").GetComponent<ViewController>().RedValuesAi(tempIndex);
                                killed3 = GameObject.Find("ViewController").GetComponent<ViewController>().YellowValuesAi(tempIndex);
                            }
                            if (Coin.CurrentTurn == Coin.PawnType.Yellow)
                            {
                                killed1 = GameObject.Find("ViewController").GetComponent<ViewController>().GreenValuesAi(tempIndex);
                                killed2 = GameObject.Find("ViewController").GetComponent<ViewController>().BlueValuesAi(tempIndex);
                                killed3 = GameObject.Find("ViewController").GetComponent<ViewController>().RedValuesAi(tempIndex);
                            }
                        }
                    }


                    if (currentItem.GetComponent<Coin>().TakeInput2)
                    {
                        // Same target and wrap calculation for the second die. Its answers go to
                        // killed4 to killed6.
                        int tempIndex2 = currentItem.GetComponent<Coin>().CurrentTilePosition + AppController.DiceRandomNumber2;
                        if (tempIndex2 > currentItem.GetComponent<Coin>().pawnMovementShiftMovement)
                        {
                            tempIndex2 -= currentItem.GetComponent<Coin>().pawnMovementShiftMovement;
                            if (Coin.CurrentTurn == Coin.PawnType.Red)
                            {
                                killed4 = GameObject.Find("ViewController").GetComponent<ViewController>().GreenValuesAi(tempIndex2);
                                killed5 = GameObject.Find("ViewController").GetComponent<ViewController>().BlueValuesAi(tempIndex2);
                                killed6 = GameObject.Find("ViewController").GetComponent<ViewController>().YellowValuesAi(tempIndex2);
                            }
                            if (Coin.CurrentTurn == Coin.PawnType.Green)
                            {
                                killed4 = GameObject.Find("ViewController").GetComponent<ViewController>().RedValuesAi(tempIndex2);
                                killed5 = GameObject.Find("ViewController").GetComponent<ViewController>().BlueValuesAi(tempIndex2);
                                killed6 = GameObject.Find("ViewController").GetComponent<ViewController>().YellowValuesAi(tempIndex2);
                            }
                            if (Coin.CurrentTurn == Coin.PawnType.Blue)
                            {
                                killed4 = GameObject.Find("ViewController").GetComponent<ViewController>().GreenValuesAi(tempIndex2);
                                killed5 = GameObject.Find("ViewController").GetComponent<ViewController>().RedValuesAi(tempIndex2);
                                killed6 = GameObject.Find("ViewController").GetComponent<ViewController>().YellowValuesAi(tempIndex2);
                            }
                            if (Coin.CurrentTurn == Coin.PawnType.Yellow)
                            {
                                killed4 = GameObject.Find("ViewController").GetComponent<ViewController>().GreenValuesAi(tempIndex2);
                                killed5 = GameObject.Find("ViewController").GetComponent<ViewController>().BlueValuesAi(tempIndex2);
                                killed6 = GameObject.Find("ViewController").GetComponent<ViewController>().RedValuesAi(tempIndex2);
                            }
                        }
                        else
                        {
                            if (Coin.CurrentTurn == Coin.PawnType.Red)
                            {
                                killed4 = GameObject.Find("ViewController").GetComponent<ViewController>().GreenValuesAi(tempIndex2);
                                killed5 = GameObject.Find("ViewController").GetComponent<ViewController>().BlueValuesAi(tempIndex2);
                                killed6 = GameObject.Find("ViewController").GetComponent<ViewController>().YellowValuesAi(tempIndex2);
                            }
                            if (Coin.CurrentTurn == Coin.PawnType.Green)
                            {
                                killed4 = GameObject.Find("ViewController").GetComponent<ViewController>().RedValuesAi(tempIndex2);
                                killed5 = GameObject.Find("ViewController").GetComponent<ViewController>().BlueValuesAi(tempIndex2);
                                killed6 = GameObject.Find("ViewController").GetComponent<ViewController>().YellowValuesAi(tempIndex2);
                            }
                            if (Coin.CurrentTurn == Coin.PawnType.Blue)
                            {
                                killed4 = GameObject.Find("ViewController").GetComponent<ViewController>().GreenValuesAi(tempIndex2);
                                killed5 = GameObject.Find("ViewController").GetComponent<ViewController>().RedValuesAi(tempIndex2);
                                killed6 = GameObject.Find("ViewController").GetComponent<ViewController>().YellowValuesAi(tempIndex2);
                            }
                            if (Coin.CurrentTurn == Coin.PawnType.Yellow)
                            {
                                killed4 = GameObject.Find("ViewController").GetComponent<ViewController>().GreenValuesAi(tempIndex2);
                                killed5 = GameObject.Find("ViewController").GetComponent<ViewController>().BlueValuesAi(tempIndex2);
                                killed6 = GameObject.Find("ViewController").GetComponent<ViewController>().RedValuesAi(tempIndex2);
                            }
                        }
                    }

                    // For one coin, a positive answer on the first die is played before the second
                    // die is considered. The first coin in okCoins with any positive answer is
                    // played. RemoveBlocker is sent before the move starts.
                    if (killed1 || killed2 || killed3)
                    {
                        currentItem.SendMessage("RemoveBlocker");
                        // The die value is kept in dieValue because the shared field is cleared
                        // before Movement receives it.
                        int dieValue = AppController.DiceRandomNumber;
                        AppController.DiceRandomNumber = 0;
                        currentItem.GetComponent<Coin>().Movement(dieValue);
                        // Input and animations are switched off after Movement has been started.
                        // The loop then ends, so only one move is played per call.
                        GameObject.Find("ViewController").GetComponent<ViewController>().AnimationAndInputOff();
                        isTurnPlayed = true;
                        Debug.Log("break Killed PLayer" + i);
                        break;
                    }
                    else if (killed4 || killed5 || killed6)
                    {
                        if (!isTurnPlayed)
                        {
                            currentItem.SendMessage("RemoveBlocker");
                            int dieValue = AppController.DiceRandomNumber2;
                            AppController.DiceRandomNumber2 = 0;
                            currentItem.GetComponent<Coin>().Movement(dieValue);
                            GameObject.Find("ViewController").GetComponent<ViewController>().AnimationAndInputOff();
                            isTurnPlayed = true;
                            Debug.Log("break Killed PLayer" + i);
                            break;
                        }
                    }

                }
            }
        }


        if (!isTurnPlayed && !moveOnWay)
        {
            for (int i = 0; i < okCoins.Count; i++)
            {
                GameObject currentItem = (GameObject)okCoins[i];
                // Second tier: a die that takes a coin exactly onto FinalPosition. Example:
                // position 55, FinalPosition 57, dice 2 and 4: the first die lands exactly, so it
                // is played, and the second die is not tried for that coin.
                if (currentItem.GetComponent<Coin>().TakeInput && currentItem.GetComponent<Coin>().CurrentTilePosition + AppController.DiceRandomNumber == currentItem.GetComponent<Coin>().FinalPosition && !moveOnWay)
                {
                    
                    currentItem.SendMessage("RemoveBlocker");
                    int dieValue = AppController.DiceRandomNumber;
                    
                    AppController.DiceRandomNumber = 0;
                    currentItem.GetComponent<Coin>().Movement(dieValue);
                    Debug.Log("Coming Home");
                    
                    GameObject.Find("ViewController").GetComponent<ViewController>().AnimationAndInputOff();
                    moveOnWay = true;
                    break;

                }
                else if (currentItem.GetComponent<Coin>().TakeInput2 && currentItem.GetComponent<Coin>().CurrentTilePosition + AppController.DiceRandomNumber2 == currentItem.GetComponent<Coin>().FinalPosition && !moveOnWay)
                {
                    currentItem.SendMessage("RemoveBlocker");
                    int dieValue = AppController.DiceRandomNumber2;
                    Debug.Log("Coming Home2");
                    AppController.DiceRandomNumber2 = 0;
                    currentItem.GetComponent<Coin>().Movement(dieValue);
                    GameObject.Find("ViewController").GetComponent<ViewController>().AnimationAndInputOff();
                    moveOnWay = true;
                    break;

                }
            }
        }
        if (!isTurnPlayed && !moveOnWay)
        {
            // Random.Range with int bounds excludes the upper bound, so the index runs from 0 to
            // Count - 1. This path relies on okCoins holding at least one coin, which
            // TurnFlowDiceRolled ensures by counting a flagged coin before calling CreateAi.
            int randomIndex = UnityEngine.Random.Range(0, okCoins.Count);
            GameObject item = (GameObject)okCoins[randomIndex];
            // A randomly chosen coin already on the board moves with one of its flagged dice. A
            // coin in base takes the else branch below.
            if (item.GetComponent<Coin>().CurrentTilePosition > 0)
            {
                if (item.GetComponent<Coin>().TakeInput && item.GetComponent<Coin>().TakeInput2)
                {
                    // When the coin can use both dice, one is picked at random: 0 chooses the
                    // first die and 1 the second.
                    int randomDie = UnityEngine.Random.Range(0, 2);
                    if (randomDie == 0)
                    {
                        // In this tier, input and animations are switched off before the move
                        // starts rather than after.
                        GameObject.Find("ViewController").GetComponent<ViewController>().AnimationAndInputOff();
                        item.SendMessage("RemoveBlocker");
                        int dieValue = AppController.DiceRandomNumber;
                        AppController.DiceRandomNumber = 0;
                        item.GetComponent<Coin>().Movement(dieValue);
                        AppController.DiceRandomNumber = 0;
                    }
                    else
                    {
                        GameObject.Find("ViewController").GetComponent<ViewController>().AnimationAndInputOff();
                        item.SendMessage("RemoveBlocker");
                        int dieValue = AppController.DiceRandomNumber2;
                        AppController.DiceRandomNumber2 = 0;
                        item.GetComponent<Coin>().Movement(dieValue);
                        AppController.DiceRandomNumber2 = 0;
                    }

                }
                else if (item.GetComponent<Coin>().TakeInput)
                {
                    // Only the first die is flagged for this coin, so that die is played and its
                    // slot set to zero.
                    GameObject.Find("ViewController").GetComponent<ViewController>().AnimationAndInputOff();
                    item.SendMessage("RemoveBlocker");
                    int dieValue = AppController.DiceRandomNumber;
                    AppController.DiceRandomNumber = 0;
                    item.GetComponent<Coin>().Movement(dieValue);
                    AppController.DiceRandomNumber = 0;
                }
                else if (item.GetComponent<Coin>().TakeInput2)
                {
                    GameObject.Find("ViewController").GetComponent<ViewController>().AnimationAndInputOff();
                    item.SendMessage("RemoveBlocker");
                    int dieValue = AppController.DiceRandomNumber2;
                    AppController.DiceRandomNumber2 = 0;
                    item.GetComponent<Coin>().Movement(dieValue);
                    AppController.DiceRandomNumber2 = 0;
                }

            }
            else
            {
                // A coin at position zero or less is brought in through NewPawnSpawned instead of
                // Movement, and this branch sets no die slot to zero.
                GameObject.Find("ViewController").GetComponent<ViewController>().AnimationAndInputOff();
                item.SendMessage("RemoveBlocker");
                item.GetComponent<Coin>().NewPawnSpawned();
            }
        }
    }
    #endregion
    //																							 CreateAI Section															     CreateAI Section														                CreateAI Section

    //																																Turn WAlaa Section			
    #region////////////////Turn WAlaa Section

    public void TurnUpdate()
    {
        // Hands play to the next seat in the order Red, Blue, Yellow, Green, then Red again.
        // Nothing happens once IsGameOver is true. A seat set to None, or one whose coins all
        // stand at or beyond FinalPosition, is skipped by calling TurnUpdate again, which moves
        // one seat further round.
        if (!AppController.IsGameOver)
        {
            // A new turn never inherits the doubles state, and the dice are marked ready before
            // the next seat is shown.
            AppController.sameDiceNumbers = false;
            AppController.isDiceReadyToRoll = true;

            // All dice and glows are hidden first, and then only the next player's are shown.
            DiceGreen.SetActive(false);
            // The next colour's dice must be activated before GameObject.Find is used on it below,
            // because Find only returns active objects.
            DiceBlue.SetActive(false);
            DiceRed.SetActive(false);
            DiceYellow.SetActive(false);
            GreenGlow.SetActive(false);
            BlueGlow.SetActive(false);
            RedGlow.SetActive(false);
            YellowGlow.SetActive(false);

            if (Coin.CurrentTurn == Coin.PawnType.Red)
            {
                bool isCoinMovable = false;
                // CurrentTurn is advanced before the seat checks, so a recursive call continues
                // from Blue instead of repeating it.
                Coin.CurrentTurn = Coin.PawnType.Blue;

                // An unused seat is skipped at once, without looking at its coins.
                if (UserSelection.BluePlayerState != UserSelection.PlayerState.None)
                {
                    GameObject[] coins = GameObject.Find("ViewController").GetComponent<ViewController>().BlueCoins;
                    for (int i = 0; i < AppController.NumOfCoins; i++)
                    {
                        // One coin short of FinalPosition is enough for the seat to play. Example:
                        // positions 57, 57, 30 and 57 with FinalPosition 57 make the seat
                        // playable.
                        if (coins[i].GetComponent<Coin>().CurrentTilePosition < coins[i].GetComponent<Coin>().FinalPosition)
                        {
                            isCoinMovable = true;
                        }
                    }
                    if (isCoinMovable)
                    {
                        RedGlow.SetActive(false);
                        BlueGlow.SetActive(true);
                        DiceBlue.SetActive(true);
                        DiceRed.SetActive(false);
                        // A human seat gets DiceInputClickEvent on its dice. A computer seat gets
                        // HandleChilds by message and then the "new" Animator trigger.
                        if (UserSelection.BluePlayerState == UserSelection.PlayerState.Human)
                        {
                            GameObject.Find("DiceBlue").GetComponent<DiceAnimController>().DiceInputClickEvent();
                        }
                        else
                        {
                            GameObject.Find("DiceBlue").SendMessage("HandleChilds");
                            GameObject.Find("DiceBlue").GetComponent<Animator>().SetTrigger("new");
                        }
                    }
                    else
                    {
                        TurnUpdate();
                        isCoinMovable = false;
                    }
                }
                else
                {
                    TurnUpdate();
                }
            }
            else if (Coin.CurrentTurn == Coin.PawnType.Blue)
            {
                bool isCoinMovable = false;
                // Blue hands over to Yellow. The same checks and activation order apply as for the
                // step from Red to Blue.
                Coin.CurrentTurn = Coin.PawnType.Yellow;

                if (UserSelection.YellowPlayerState != UserSelection.PlayerState.None)
                {
                    GameObject[] coins = GameObject.Find("ViewController").GetComponent<ViewController>().YellowCoins;
                    for (int i = 0; i < AppController.NumOfCoins; i++)
                    {
                        if (coins[i].GetComponent<Coin>().CurrentTilePosition < coins[i].GetComponent<Coin>().FinalPosition)
                        {
                            isCoinMovable = true;
                        }
                    }
                    if (isCoinMovable)
                    {
                        YellowGlow.SetActive(true);
                        DiceYellow.SetActive(true);
                        DiceBlue.SetActive(false);
                        BlueGlow.SetActive(false);
                        if (UserSelection.YellowPlayerState == UserSelection.PlayerState.Human)
                        {
                            GameObject.Find("DiceYellow").GetComponent<DiceAnimController>().DiceInputClickEvent();

                        }
                        else
                        {
                            GameObject.Find("DiceYellow").SendMessage("HandleChilds");
                            GameObject.Find("DiceYellow").GetComponent<Animator>().SetTrigger("new");
                        }

                    }
                    else
                    {
                        TurnUpdate();
                        isCoinMovable = false;
                    }
                }
                else
                {
                    TurnUpdate();
                }

            }
            else if (Coin.CurrentTurn == Coin.PawnType.Yellow)
            {
                bool isCoinMovable = false;
                // Yellow hands over to Green.
                Coin.CurrentTurn = Coin.PawnType.Green;

                if (UserSelection.GreenPlayerState != UserSelection.PlayerState.None)
                {
                    GameObject[] coins = GameObject.Find("ViewController").GetComponent<ViewController>().GreenCoins;
                    for (int i = 0; i < AppController.NumOfCoins; i++)
                    {
                        if (coins[i].GetComponent<Coin>().CurrentTilePosition < coins[i].GetComponent<Coin>().FinalPosition)
                        {
                            isCoinMovable = true;
                        }
                    }
                    if (isCoinMovable)
                    {
                        GreenGlow.SetActive(true);
                        DiceGreen.SetActive(true);
                        DiceYellow.SetActive(false);
                        YellowGlow.SetActive(false);
                        if (UserSelection.GreenPlayerState == UserSelection.PlayerState.Human)
                        {
                            GameObject.Find("DiceGreen").GetComponent<DiceAnimController>().DiceInputClickEvent();

                        }
                        else
                        {
                            GameObject.Find("DiceGreen").SendMessage("HandleChilds");
                            GameObject.Find("DiceGreen").GetComponent<Animator>().SetTrigger("new");
                        }

                    }
                    else
                    {
                        TurnUpdate();
                        isCoinMovable = false;
                    }
                }
                else
                {
                    TurnUpdate();
                }
            }
            else if (Coin.CurrentTurn == Coin.PawnType.Green)
            {
                bool isCoinMovable = false;
                // Green hands back to Red, which closes the cycle.
                Coin.CurrentTurn = Coin.PawnType.Red;

                if (UserSelection.RedPlayerState != UserSelection.PlayerState.None)
                {
                    GameObject[] coins = GameObject.Find("ViewController").GetComponent<ViewController>().RedCoins;
                    for (int i = 0; i < AppController.NumOfCoins; i++)
                    {
                        if (coins[i].GetComponent<Coin>().CurrentTilePosition < coins[i].GetComponent<Coin>().FinalPosition)
                        {
                            isCoinMovable = true;
                        }
                    }
                    if (isCoinMovable)
                    {
                        RedGlow.SetActive(true);
                        DiceRed.SetActive(true);
                        DiceGreen.SetActive(false);
                        GreenGlow.SetActive(false);
                        if (UserSelection.RedPlayerState == UserSelection.PlayerState.Human)
                        {
                            GameObject.Find("DiceRed").GetComponent<DiceAnimController>().DiceInputClickEvent();
                        }
                        else
                        {
                            GameObject.Find("DiceRed").SendMessage("HandleChilds");
                            GameObject.Find("DiceRed").GetComponent<Animator>().SetTrigger("new");
                        }
                    }
                    else
                    {
                        TurnUpdate();
                        isCoinMovable = false;
                    }
                }
                else
                {
                    TurnUpdate();
                }
            }
        }
    }
    #endregion
    //																									Turn WAlaa Section

    //																							After Every Sucess Movement
    #region////////////After Sucessful Move
    public void AfterMovementTurnCheck(GameObject obj)
    {

        // Called with the coin that has just moved. First it runs the current colour's block check
        // and passes the coin to each of the three opponent colours, and only then are the
        // isCoinKilled and isReachedHome flags read. The tests that follow go in this order:
        // isCoinKilled, isReachedHome, exactly one die left, doubles, and otherwise the next seat.
        if (Coin.CurrentTurn == Coin.PawnType.Red)
        {
            GameObject.Find("ViewController").GetComponent<ViewController>().RedBlockCheck(obj);
            GameObject.Find("ViewController").GetComponent<ViewController>().YellowValues(obj);
            GameObject.Find("ViewController").GetComponent<ViewController>().BlueValues(obj);
            GameObject.Find("ViewController").GetComponent<ViewController>().GreenValues(obj);
        }
        else if (Coin.CurrentTurn == Coin.PawnType.Yellow)
        {
            GameObject.Find("ViewController").GetComponent<ViewController>().YellowBlockCheck(obj);
            GameObject.Find("ViewController").GetComponent<ViewController>().RedValues(obj);
            GameObject.Find("ViewController").GetComponent<ViewController>().BlueValues(obj);
            GameObject.Find("ViewController").GetComponent<ViewController>().GreenValues(obj);
        }
        else if (Coin.CurrentTurn == Coin.PawnType.Blue)
        {
            GameObject.Find("ViewController").GetComponent<ViewController>().BlueBlockCheck(obj);
            GameObject.Find("ViewController").GetComponent<ViewController>().RedValues(obj);
            GameObject.Find("ViewController").GetComponent<ViewController>().YellowValues(obj);
            GameObject.Find("ViewController").GetComponent<ViewController>().GreenValues(obj);
        }
        else if (Coin.CurrentTurn == Coin.PawnType.Green)
        {
            GameObject.Find("ViewController").GetComponent<ViewController>().GreenBlockCheck(obj);
            GameObject.Find("ViewController").GetComponent<ViewController>().RedValues(obj);
            GameObject.Find("ViewController").GetComponent<ViewController>().BlueValues(obj);
            GameObject.Find("ViewController").GetComponent<ViewController>().YellowValues(obj);
        }

        // When isCoinKilled is set, it is cleared and the first spent slot (die one before die
        // two) is refilled with 20. TurnFlowDiceRolled then runs again after 0.3 seconds,
        // evaluating that slot as a die of 20. If neither slot is zero, nothing is scheduled here.
        if (AppController.isCoinKilled)
        {
            Debug.Log("HasKilledCoin");
            AppController.isCoinKilled = false;
            if (AppController.DiceRandomNumber == 0)
            {
                Debug.Log("Dice Random Number first check");
                AppController.DiceRandomNumber = 20;
                // Invoke finds TurnFlowDiceRolled by name, so renaming it breaks every delayed
                // call in this method.
                Invoke("TurnFlowDiceRolled", 0.3f);
            }
            else if (AppController.DiceRandomNumber2 == 0)
            {
                Debug.Log("Dice RandOm Number 2 Check");
                AppController.DiceRandomNumber2 = 20;
                Invoke("TurnFlowDiceRolled", 0.3f);
            }


        }
        else if (AppController.isReachedHome)
        {
            // Same pattern for isReachedHome, with the spent slot refilled with 10.
            AppController.isReachedHome = false;
            if (AppController.DiceRandomNumber == 0)
            {
                AppController.DiceRandomNumber = 10;
                Invoke("TurnFlowDiceRolled", 0.3f);
            }
            else if (AppController.DiceRandomNumber2 == 0)
            {
                AppController.DiceRandomNumber2 = 10;
                Invoke("TurnFlowDiceRolled", 0.3f);
            }
        }
        else if (AppController.DiceRandomNumber == 0 && AppController.DiceRandomNumber2 > 0)
        {
            // Exactly one die is spent, so the other is re-evaluated. Example: dice 3 and 4 with
            // the 3 played leave 0 and 4, and TurnFlowDiceRolled can then only raise TakeInput2,
            // because a zero die is never offered.
            Invoke("TurnFlowDiceRolled", 0.3f);
        }
        else if (AppController.DiceRandomNumber2 == 0 && AppController.DiceRandomNumber > 0)
        {
            // Mirror case: the second die is spent and the first is still to play.
            Invoke("TurnFlowDiceRolled", 0.3f);
        }
        else if (AppController.sameDiceNumbers)
        {
            // Both dice are spent after a doubles roll, so the same colour rolls again. The flag
            // is cleared first so that the next roll is judged on its own dice.
            AppController.sameDiceNumbers = false;
            if (Coin.CurrentTurn == Coin.PawnType.Red)
            {
                if (UserSelection.RedPlayerState == UserSelection.PlayerState.Cpu)
                {
                    // A computer seat's dice is restarted through its Animator. A human seat is
                    // only marked ready, and its roll waits for input.
                    GameObject.Find("DiceRed").SendMessage("HandleChilds");
                    GameObject.Find("DiceRed").GetComponent<Animator>().SetTrigger("new");
                }
                else
                {
                    AppController.isDiceReadyToRoll = true;
                }
            }
            else if (Coin.CurrentTurn == Coin.PawnType.Green)
            {
                if (UserSelection.GreenPlayerState == UserSelection.PlayerState.Cpu)
                {
                    GameObject.Find("DiceGreen").SendMessage("HandleChilds");
                    GameObject.Find("DiceGreen").GetComponent<Animator>().SetTrigger("new");
                }
                else
                {
                    AppController.isDiceReadyToRoll = true;
                }
            }
            else if (Coin.CurrentTurn == Coin.PawnType.Blue)
            {
                if (UserSelection.BluePlayerState == UserSelection.PlayerState.Cpu)
                {
                    GameObject.Find("DiceBlue").SendMessage("HandleChilds");
                    GameObject.Find("DiceBlue").GetComponent<Animator>().SetTrigger("new");
                }
                else
                {
                    AppController.isDiceReadyToRoll = true;
                }
            }
            if (Coin.CurrentTurn == Coin.PawnType.Yellow)
            {
                if (UserSelection.YellowPlayerState == UserSelection.PlayerState.Cpu)
                {
                    GameObject.Find("DiceYellow").SendMessage("HandleChilds");
                    GameObject.Find("DiceYellow").GetComponent<Animator>().SetTrigger("new");
                }
                else
                {
                    AppController.isDiceReadyToRoll = true;
                }
            }
        }
        else
        {
            // Both dice are spent and there was no doubles, isCoinKilled or isReachedHome, so the
            // turn passes after 0.3 seconds.
            Invoke("TurnUpdate", 0.3f);
        }
    }
    #endregion

    //																							After Every Sucess Movement

}
