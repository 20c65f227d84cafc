/*
 * Drives one board pawn. It spends a die value chosen through a click, walks the pawn tile by tile
 * toward a target tile id, and reports the outcome. Clicks and DiceInput1/DiceInput2 consume
 * AppController.DiceRandomNumber or DiceRandomNumber2: an off-board pawn (CurrentTilePosition at
 * or below 0) goes to NewPawnSpawned, and an on-board one goes to Movement, which sets the
 * destination in CurrentTilePosition and raises CanMove. Update then steps TempCurrentTile toward
 * that destination through GetTile, adding a second leg when the route turns into the home path or
 * the tile numbering wraps. When the walk ends, it asks ViewController to resolve pawns sharing a
 * tile, runs ReachedHome and hands the turn to GameManager.AfterMovementTurnCheck.
 */
using UnityEngine;
using UnityEngine.UI;

public class Coin : MonoBehaviour
{
    public bool hasKilledOpponent = false;
    /// <summary>
    /// isPathBlocker, blockedPathIndex and otherPathBlocker are set outside this class.
    /// RemoveBlocker clears the flag on both linked pawns, unlinks them and zeroes
    /// GameManager.blockedIndexes[blockedPathIndex].
    /// </summary>
    public bool isPathBlocker = false;
    public int blockedPathIndex;

    public GameObject FireWorks;

    public enum PawnType { Green, Yellow, Red, Blue };
    public PawnType PawnColor;

    /// <summary>
    /// Highest tile id before the numbering wraps. Movement splits a move that passes it, and
    /// Update continues that move from tile 1.
    /// </summary>
    public int pawnMovementShiftMovement;
    public static PawnType CurrentTurn;

    public int PawnNumber;
    /// <summary>
    /// Destination tile id of the current or last move. A value of 0 or below means the pawn is off
    /// the board; ResetToHome uses -1.
    /// </summary>
    public int CurrentTilePosition;
    public int StartPosition;
    /// <summary>
    /// Movement ends a ring leg at LastIndexBeforeFinalPath, and Update continues from
    /// HomeStartIndex. FinalPosition is the last home tile and caps every move.
    /// </summary>
    public int LastIndexBeforeFinalPath;
    public int HomeStartIndex;
    public int FinalPosition;
    /// <summary>
    /// Each child carries a TilesUniqueId whose MyTileId is matched by linear search in GetTile,
    /// GetTileNumber and NewPawnSpawned.
    /// </summary>
    public GameObject TileParent;

    /// <summary>
    /// Captured in Start and restored by ResetToHome.
    /// </summary>
    public Vector3 InitialPosition;

    /// <summary>
    /// Id of the tile the walk is heading to. Update keeps stepping while it is at most
    /// CurrentTilePosition.
    /// </summary>
    public int TempCurrentTile;

    public bool CanMove;
    public bool isOnFinalPath;
    /// <summary>
    /// Tiles still to walk on the home path after the pawn stops at LastIndexBeforeFinalPath. A
    /// positive value makes Update start a second leg.
    /// </summary>
    int finalPathDifference;

    /// <summary>
    /// Tile GameObject the pawn currently lerps toward.
    /// </summary>
    public GameObject obj;

    /// <summary>
    /// Set from outside. They decide whether clicks and DiceInput1/DiceInput2 may spend the first
    /// or second die on this pawn.
    /// </summary>
    public bool TakeInput;
    public bool TakeInput2;

    /// <summary>
    /// Restarts at 0 for every tile step of the walk.
    /// </summary>
    float lerpFraction;

    bool isClickable;
    public GameObject[] SafePositions;

    public GameObject BlueWins;
    public GameObject RedWins;
    public GameObject GreenWins;
    public GameObject YellowWins;

    public GameObject GameOverDialogue;

    /// <summary>
    /// Counts tiles reached during walks, one per completed step in Update. It is reset by
    /// ResetToHome and summed by CalculatePercentage.
    /// </summary>
    public int totalIndexesCovered = 0;
    public GameObject otherPathBlocker;
    /// <summary>
    /// Records the off-board spot before any move so ResetToHome can put the pawn back there.
    /// </summary>
    void Start()
    {
        InitialPosition = transform.localPosition;
    }
    /// <summary>
    /// Undoes a two-pawn block before this pawn moves. The partner's fields are cleared as well, so
    /// neither pawn refers to the other afterwards. otherPathBlocker must be non-null whenever
    /// isPathBlocker is true, or the GetComponent call throws.
    /// </summary>
    public void RemoveBlocker()
    {
        if (isPathBlocker)
        {
            isPathBlocker = false;
            Debug.Log("Clearing Path");
            otherPathBlocker.GetComponent<Coin>().isPathBlocker = false;
            otherPathBlocker.GetComponent<Coin>().otherPathBlocker = null;
            otherPathBlocker = null;
            GameObject.Find("GameManager").GetComponent<GameManager>().blockedIndexes[blockedPathIndex] = 0;
        }
    }
    /// <summary>
    /// Spends the first die on this pawn when it holds input for it. The die is zeroed here only
    /// after Movement; for an off-board pawn, NewPawnSpawned decides which die, if any, to consume.
    /// Child 0 is hidden in every case, closing what a click in Update showed.
    /// </summary>
    public void DiceInput1()
    {
         

        if (TakeInput && AppController.DiceRandomNumber > 0)
        {
            GameObject.Find("ViewController").GetComponent<ViewController>().AnimationAndInputOff();
            Debug.Log("Take INput1");
            RemoveBlocker();
            if (CurrentTilePosition > 0)
            {
                Movement(AppController.DiceRandomNumber);

                AppController.DiceRandomNumber = 0;
            }
            else
            {
                NewPawnSpawned();
            }
        }
        transform.GetChild(0).gameObject.SetActive(false);

        
    }

    /// <summary>
    /// Same flow as DiceInput1, for the second die, AppController.DiceRandomNumber2.
    /// </summary>
    public void DiceInput2()
    {
        
        

        if (TakeInput2 && AppController.DiceRandomNumber2 > 0)
        {
            Debug.Log("Coming Take INput2");
            GameObject.Find("ViewController").GetComponent<ViewController>().AnimationAndInputOff();
            RemoveBlocker();
            if (CurrentTilePosition > 0)
            {
                Movement(AppController.DiceRandomNumber2);
                AppController.DiceRandomNumber2 = 0;
            }
            else
            {
               NewPawnSpawned();
            }
        }
        transform.GetChild(0).gameObject.SetActive(false);
    }

    /// <summary>
    /// Handles clicks first, then advances any walk in progress by one step per frame.
    /// </summary>
    void Update()
    {
        // Clicks are ignored while a dialogue is open.
        if (Utility.isClicked_2D(GetComponent<Collider2D>()) && !AppController._isDialogue)
        {
            // An on-board pawn does not move on click. It shows child 0 so the player can pick a
            // die through DiceInput1 or DiceInput2.
            if (CurrentTilePosition > 0)
            {
                if (TakeInput || TakeInput2)
                {
                    GameObject.Find("ViewController").GetComponent<ViewController>().AnimationStoper();
                    transform.GetChild(0).gameObject.SetActive(true);
                   
                }
            }
            else
            {
                // An off-board pawn skips the choice: the first die is tried before the second,
                // and NewPawnSpawned decides whether the roll lets it enter.
                if ((TakeInput && AppController.DiceRandomNumber > 0))
                {
                    GameObject.Find("ViewController").GetComponent<ViewController>().AnimationAndInputOff();

                    if (isPathBlocker)
                    {
                        isPathBlocker = false;
                        GameObject.Find("GameManager").GetComponent<GameManager>().blockedIndexes[blockedPathIndex] = 0;
                    }
                    if (CurrentTilePosition > 0)
                    { 
                        Movement(AppController.DiceRandomNumber);
                    }
                    else
                    {
                        NewPawnSpawned();
                    }
                }
                else if (TakeInput2 && AppController.DiceRandomNumber2 > 0)
                {
                    GameObject.Find("ViewController").GetComponent<ViewController>().AnimationAndInputOff();
                    if (isPathBlocker)
                    {
                        isPathBlocker = false;
                        GameObject.Find("GameManager").GetComponent<GameManager>().blockedIndexes[blockedPathIndex] = 0;
                    }
                    if (CurrentTilePosition > 0)
                    {
                        Movement(AppController.DiceRandomNumber2);
                    }
                    else
                    {
                        NewPawnSpawned();
                    }
                }
            }
        }

        // The walk runs while CanMove is set and pauses while a dialogue is open.
        if (CanMove && !AppController._isDialogue)
        {
            if (TempCurrentTile <= CurrentTilePosition)
            {
                if (lerpFraction < 1)
                {                   

                    // Each frame lerps a growing share of the remaining distance. lerpFraction rises
                    // by 0.1 per frame, so one tile takes about ten frames whatever the frame
                    // rate. z is kept from localPosition.
                    transform.position = new Vector3(Mathf.Lerp(transform.position.x, obj.transform.position.x, lerpFraction), Mathf.Lerp(transform.position.y, obj.transform.position.y, lerpFraction), transform.localPosition.z);

                    lerpFraction += 0.1f;
                }

                else
                {
                    // Tile reached: the pawn snaps exactly onto it, the tile is counted, and
                    // GetTile aims at the next id.
                    totalIndexesCovered++;
                    transform.position = obj.transform.position;
                    GetTile();
                    lerpFraction = 0;

                }
            }

            else
            {
                // The walk ends once GetTile has pushed TempCurrentTile past CurrentTilePosition.
                // TempCurrentTile is set back to CurrentTilePosition so the next Movement steps on
                // from here.
                CanMove = false;
                GetTileNumber();
                GameObject.Find("ViewController").GetComponent<ViewController>().CheckPawnsAtSamePos(gameObject);
                TempCurrentTile = CurrentTilePosition;
                // ReachedHome and the turn hand-off run only after the last leg. The home-path and
                // wrap branches below start another leg instead, and that leg ends back here with
                // both markers cleared.
                if (finalPathDifference <= 0 && !isPathShifted)
                {
                    ReachedHome();
                    GameObject.Find("GameManager").GetComponent<GameManager>().AfterMovementTurnCheck(gameObject);
                }
                   
                // Second leg, into the home path. Example with LastIndexBeforeFinalPath 50 and
                // HomeStartIndex 100: a pawn on 48 rolling 5 was stopped at 50 with
                // finalPathDifference 3. CurrentTilePosition now becomes 102 and TempCurrentTile
                // 99, so GetTile aims at 100 and the pawn walks 100, 101, 102.
                if (finalPathDifference > 0)
                {
                    Debug.Log("I am here");
                    CurrentTilePosition = HomeStartIndex + finalPathDifference - 1;
                    TempCurrentTile = HomeStartIndex - 1;
                    finalPathDifference = 0;
                    GetTile();
                    CanMove = true;
                }

                // Second leg, after the wrap. Example with pawnMovementShiftMovement 52: a pawn on
                // 50 rolling 4 was stopped at 52 with shiftPathDifference 2. TempCurrentTile 0
                // makes GetTile aim at tile 1, and the walk ends on tile 2.
                if(isPathShifted)
                {
                    isPathShifted = false;
                    TempCurrentTile = 0;
                    CurrentTilePosition =   shiftPathDifference;
                    GetTile();
                    CanMove = true;
                    
                }
            }



        }

    }
    /// <summary>
    /// Points obj at the tile whose MyTileId equals TempCurrentTile, without advancing. If no child
    /// matches, obj keeps its previous tile.
    /// </summary>
    void GetTileNumber()
    {
        for (int i = 0; i < TileParent.transform.childCount; i++)
        {
            if (TileParent.transform.GetChild(i).gameObject.GetComponent<TilesUniqueId>().MyTileId == TempCurrentTile)
            {
                obj = TileParent.transform.GetChild(i).gameObject;
                break;
            }
        }
    }
    /// <summary>
    /// Advances TempCurrentTile by one and points obj at that tile. Past FinalPosition, it clamps
    /// TempCurrentTile to FinalPosition + 1 and CurrentTilePosition to FinalPosition, so the walk
    /// in Update ends on the next frame. When no tile has the id, obj is left unchanged.
    /// </summary>
    void GetTile()
    {

        TempCurrentTile++;
        if (TempCurrentTile > FinalPosition)
        {
            Debug.Log("Problem FOund");
            TempCurrentTile = FinalPosition + 1;
            CurrentTilePosition = FinalPosition;
        }

        for (int i = 0; i < TileParent.transform.childCount; i++)
        {
            if (TileParent.transform.GetChild(i).gameObject.GetComponent<TilesUniqueId>().MyTileId == TempCurrentTile)
            {
                obj = TileParent.transform.GetChild(i).gameObject;
                break;
            }
        }
    }
    /// <summary>
    /// Tiles left to walk after the wrap. Update consumes them when isPathShifted is set.
    /// </summary>
    [HideInInspector]
    public int shiftPathDifference;
    bool isPathShifted;
    /// <summary>
    /// Sets CurrentTilePosition to where this leg ends and raises CanMove; it never moves the
    /// transform itself. In the first branch, a move whose total would pass FinalPosition changes
    /// nothing and starts no walk.
    /// </summary>
    public void Movement(int tilesToMove)
    {
        // Applies when the pawn is still before its home-path turn or already on the home path.
        if (CurrentTilePosition <= LastIndexBeforeFinalPath || isOnFinalPath)
        {
            if (CurrentTilePosition + tilesToMove <= FinalPosition)
            {
                CurrentTilePosition += tilesToMove;
                // The destination is still on the ring, or the pawn is already on the home path,
                // so one leg is enough.
                if (CurrentTilePosition <= LastIndexBeforeFinalPath || isOnFinalPath)
                {
                    GetTile();
                    CanMove = true;


                }
                else
                {

                    // The destination crosses the turn. This leg stops at
                    // LastIndexBeforeFinalPath, and the overflow is kept for the second leg in
                    // Update.
                    isOnFinalPath = true;

                    finalPathDifference = CurrentTilePosition - LastIndexBeforeFinalPath;
                    CurrentTilePosition = CurrentTilePosition - finalPathDifference;
                    CanMove = true;
                    GetTile();
                }
            }
        }
        else
        {
            // The pawn's id is above LastIndexBeforeFinalPath, so its route passes the wrap at
            // pawnMovementShiftMovement first.
            if (CurrentTilePosition + tilesToMove <= FinalPosition)
            {
                CurrentTilePosition += tilesToMove;
                if(CurrentTilePosition <= pawnMovementShiftMovement)
                {
                    GetTile();
                    CanMove = true;
                }
                else if(CurrentTilePosition > pawnMovementShiftMovement)
                {
                    
                    // The move passes the wrap. The pawn walks to pawnMovementShiftMovement now,
                    // and the remaining tiles are walked later from tile 1.
                    shiftPathDifference = CurrentTilePosition - pawnMovementShiftMovement;
                    CurrentTilePosition = CurrentTilePosition - shiftPathDifference;
                    isPathShifted = true;
                    GetTile();
                    CanMove = true;
                }
            }
            else
            {

                isOnFinalPath = true;

                finalPathDifference = CurrentTilePosition - LastIndexBeforeFinalPath;
                CurrentTilePosition = CurrentTilePosition - finalPathDifference;
                CanMove = true;
                GetTile();
            }
        }
    }
    

    /// <summary>
    /// Called after every completed move. It always refreshes the progress text. Only when this
    /// pawn stands on FinalPosition does it show fireworks for 1.5 s, check whether its colour has
    /// finished, and choose between a win banner and game over. It then disables the collider so
    /// the finished pawn no longer takes clicks.
    /// </summary>
    public void ReachedHome()
    {
        CalculatePercentage();
        int coinsHome = 0;
        if (CurrentTilePosition == FinalPosition)
        {
            Debug.Log("Reached Home");
            FireWorks.SetActive(true);
            Invoke("ResetFireWork", 1.5f);
            AppController.isReachedHome = true;
            if (PawnColor == PawnType.Red)
            {
                GameObject[] coins = GameObject.Find("ViewController").GetComponent<ViewController>().RedCoins;

                // Home pawns are counted over the first NumOfCoins entries of ViewController's
                // array for this colour. Each is compared with this pawn's FinalPosition, so pawns
                // of one colour are expected to share that value.
                for (int i = 0; i < AppController.NumOfCoins; i++)
                {
                    if (coins[i].GetComponent<Coin>().CurrentTilePosition == FinalPosition)
                    {
                        coinsHome++;
                    }
                }
                // The whole colour has finished, and playersLeft counts finished players. Example:
                // with 4 players and this colour finishing first, 4 - 1 = 3 > 1, so play can go
                // on. With 2 players, 2 - 1 = 1, and the game ends at once.
                if (coinsHome >= AppController.NumOfCoins)
                {
                    AppController.isRedCleared = true;
                    AppController.playersLeft++;

                    Debug.Log(AppController.numberOfPlayers);
                    Debug.Log(AppController.playersLeft);
                    if (AppController.numberOfPlayers - AppController.playersLeft > 1)
                    {
                        int checkLeftPlayers = 0;
                        if (!AppController.isYellowCleared && UserSelection.YellowPlayerState == UserSelection.PlayerState.Human)
                        {
                            checkLeftPlayers += 1;

                        }
                        if (!AppController.isGreenCleared && UserSelection.GreenPlayerState == UserSelection.PlayerState.Human)
                        {
                            checkLeftPlayers += 1;

                        }
                        if (!AppController.isBlueCleared && UserSelection.BluePlayerState == UserSelection.PlayerState.Human)
                        {
                            checkLeftPlayers += 1;
                        }

                        // The win banner appears only if an unfinished human colour remains. If
                        // only computer players are left, the game ends.
                        if (checkLeftPlayers > 0)
                        {
                            RedWins.SetActive(true);
                        }
                        else
                        {
                            GameOverDialogue.SetActive(true);
                            AppController.IsGameOver = true;
                        }
                    }
                    else
                    {
                        GameOverDialogue.SetActive(true);
                        AppController.IsGameOver = true;
                    }

                }
                else
                {
                    // Sent only when this pawn arrives but its colour still has pawns out.
                    Camera.main.SendMessage("DB");
                }
            }
            else if (PawnColor == PawnType.Yellow)
            {
                GameObject[] coins = GameObject.Find("ViewController").GetComponent<ViewController>().YellowCoins;

                for (int j = 0; j < AppController.NumOfCoins; j++)
                {
                    if (coins[j].GetComponent<Coin>().CurrentTilePosition == FinalPosition)
                    {
                        coinsHome++;
                    }
                }
                if (coinsHome >= AppController.NumOfCoins)
                {
                    AppController.isYellowCleared = true;
                    AppController.playersLeft++;

                    Debug.Log(AppController.numberOfPlayers);
                    Debug.Log(AppController.playersLeft);

                    if (AppController.numberOfPlayers - AppController.playersLeft > 1)
                    {
                        int checkLeftPlayers = 0;

                        if (!AppController.isRedCleared && UserSelection.RedPlayerState == UserSelection.PlayerState.Human)
                        {
                            checkLeftPlayers += 1;

                        }
                        if (!AppController.isGreenCleared && UserSelection.GreenPlayerState == UserSelection.PlayerState.Human)
                        {
                            checkLeftPlayers += 1;

                        }
                        if (!AppController.isBlueCleared && UserSelection.BluePlayerState == UserSelection.PlayerState.Human)
                        {
                            checkLeftPlayers += 1;
                        }

                        if (checkLeftPlayers > 0)
                        {
                            YellowWins.SetActive(true);
                        }
                        else
                        {
                            GameOverDialogue.SetActive(true);
                            AppController.IsGameOver = true;
                        }
                    }
                    else
                    {
                        GameOverDialogue.SetActive(true);
                        AppController.IsGameOver = true;
                    }
                   

                }
                else
                {
                    Camera.main.SendMessage("DB");
                }

            }
            else if (PawnColor == PawnType.Green)
            {
                GameObject[] coins = GameObject.Find("ViewController").GetComponent<ViewController>().GreenCoins;

                for (int j = 0; j < AppController.NumOfCoins; j++)
                {
                    if (coins[j].GetComponent<Coin>().CurrentTilePosition == FinalPosition)
                    {
                        coinsHome++;
                    }
                }
                if (coinsHome >= AppController.NumOfCoins)
                {
                    AppController.isGreenCleared = true;
                    AppController.playersLeft++;
                    Debug.Log(AppController.numberOfPlayers);
                    Debug.Log(AppController.playersLeft);


                    if (AppController.numberOfPlayers - AppController.playersLeft > 1)
                    {
                        int checkLeftPlayers = 0;
                        if (!AppController.isYellowCleared && UserSelection.YellowPlayerState == UserSelection.PlayerState.Human)
                        {
                            checkLeftPlayers += 1;

                        }
                        if (!AppController.isRedCleared && UserSelection.RedPlayerState == UserSelection.PlayerState.Human)
                        {
                            checkLeftPlayers += 1;

                        }
                        if (!AppController.isBlueCleared && UserSelection.BluePlayerState == UserSelection.PlayerState.Human)
                        {
                            checkLeftPlayers += 1;
                        }

                        if (checkLeftPlayers > 0)
                        {
                            GreenWins.SetActive(true);
                        }
                        else
                        {
                            GameOverDialogue.SetActive(true);
                            AppController.IsGameOver = true;
                        }
                    }
                    else
                    {
                        GameOverDialogue.SetActive(true);
                        AppController.IsGameOver = true;
                    }

                }
                else
                {
                    Camera.main.SendMessage("DB");
                }
            }
            else if (PawnColor == PawnType.Blue)
            {
                GameObject[] coins = GameObject.Find("ViewController").GetComponent<ViewController>().BlueCoins;

                for (int j = 0; j < AppController.NumOfCoins; j++)
                {
                    if (coins[j].GetComponent<Coin>().CurrentTilePosition == FinalPosition)
                    {
                        coinsHome++;
                    }
                }
                if (coinsHome >= AppController.NumOfCoins)
                {
                    AppController.isBlueCleared = true;
                    AppController.playersLeft++;

                    Debug.Log(AppController.numberOfPlayers);
                    Debug.Log(AppController.playersLeft);

                    if (AppController.numberOfPlayers - AppController.playersLeft > 1)
                    {
                        int checkLeftPlayers = 0;
                        if (!AppController.isYellowCleared && UserSelection.YellowPlayerState == UserSelection.PlayerState.Human)
                        {
                            checkLeftPlayers += 1;

                        }
                        if (!AppController.isGreenCleared && UserSelection.GreenPlayerState == UserSelection.PlayerState.Human)
                        {
                            checkLeftPlayers += 1;

                        }
                        if (!AppController.isRedCleared && UserSelection.RedPlayerState == UserSelection.PlayerState.Human)
                        {
                            checkLeftPlayers += 1;
                        }

                        if (checkLeftPlayers > 0)
                        {
                            BlueWins.SetActive(true);
                        }
                        else
                        {
                            GameOverDialogue.SetActive(true);
                            AppController.IsGameOver = true;
                        }
                    }
                    else
                    {
                        GameOverDialogue.SetActive(true);
                        AppController.IsGameOver = true;
                    }

                }
                else
                {
                    Camera.main.SendMessage("DB");
                }
            }
            gameObject.GetComponent<Collider2D>().enabled = false;



            
        }
       
        

    }
    
   

    /// <summary>
    /// Brings an off-board pawn onto StartPosition, only when one die shows 5 or both dice sum to
    /// 5; otherwise it does nothing. The first die is checked first, so 5 and 5 spends only the
    /// first, 5 and 3 leaves the 3 unspent, and 2 and 3 spends both. The pawn jumps to the start
    /// tile without walking, which adds nothing to totalIndexesCovered, and the turn goes straight
    /// to AfterMovementTurnCheck.
    /// </summary>
    public void NewPawnSpawned()
    {
        if (AppController.DiceRandomNumber == 5)
        {
            CalculatePercentage();
            TempCurrentTile = StartPosition;
            CurrentTilePosition = StartPosition;
            // The start tile's local position is copied, and TempCurrentTile was set to
            // StartPosition so the next Movement walks on from it.
            for (int i = 0; i < TileParent.transform.childCount; i++)
            {
                if (TileParent.transform.GetChild(i).gameObject.GetComponent<TilesUniqueId>().MyTileId == StartPosition)
                {
                    transform.localPosition = (TileParent.transform.GetChild(i).gameObject.transform.localPosition);

                }
            }
            GetTileNumber();
            GameObject.Find("ViewController").GetComponent<ViewController>().CheckPawnsAtSamePos(gameObject);

            AppController.DiceRandomNumber = 0;

            GameObject.Find("GameManager").GetComponent<GameManager>().AfterMovementTurnCheck(gameObject);
        }
        else if (AppController.DiceRandomNumber2 == 5)
        {
            CalculatePercentage();
            TempCurrentTile = StartPosition;
            CurrentTilePosition = StartPosition;
            for (int i = 0; i < TileParent.transform.childCount; i++)
            {
                if (TileParent.transform.GetChild(i).gameObject.GetComponent<TilesUniqueId>().MyTileId == StartPosition)
                {
                    transform.localPosition = (TileParent.transform.GetChild(i).gameObject.transform.localPosition);

                }
            }
            GetTileNumber();
            AppController.DiceRandomNumber2 = 0;
            GameObject.Find("ViewController").GetComponent<ViewController>().CheckPawnsAtSamePos(gameObject);

            GameObject.Find("GameManager").GetComponent<GameManager>().AfterMovementTurnCheck(gameObject);
        }
        else if(AppController.DiceRandomNumber + AppController.DiceRandomNumber2 == 5)
        {
            CalculatePercentage();
            AppController.DiceRandomNumber2 = 0;
            AppController.DiceRandomNumber = 0;
            TempCurrentTile = StartPosition;
            CurrentTilePosition = StartPosition;
            for (int i = 0; i < TileParent.transform.childCount; i++)
            {
                if (TileParent.transform.GetChild(i).gameObject.GetComponent<TilesUniqueId>().MyTileId == StartPosition)
                {
                    transform.localPosition = (TileParent.transform.GetChild(i).gameObject.transform.localPosition);

                }
            }
            GetTileNumber();
            GameObject.Find("ViewController").GetComponent<ViewController>().CheckPawnsAtSamePos(gameObject);
            GameObject.Find("GameManager").GetComponent<GameManager>().AfterMovementTurnCheck(gameObject);
        }
    }
    public void SelfBlink()
    {
        //call self blinking feature
        gameObject.GetComponent<Animator>().enabled = true;
    }
    /// <summary>
    /// Returns this pawn off the board. CurrentTilePosition -1 routes its next use through
    /// NewPawnSpawned, its tile count restarts at 0, and its colour's percentage is recomputed. It
    /// also raises AppController.isCoinKilled.
    /// </summary>
    public void ResetToHome()
    {
        if (AppController.isMusic)
        {
            GetComponent<AudioSource>().Play();
        }
       
        FireWorks.SetActive(true);
        Invoke("ResetFireWork", 1.5f);
        totalIndexesCovered = 0;
        CurrentTilePosition = -1;
        transform.localPosition = InitialPosition;

        AppController.isCoinKilled = true;

        CalculatePercentage();
    }
    /// <summary>
    /// Invoked 1.5 s after the fireworks are shown.
    /// </summary>
    void ResetFireWork()
    {
        FireWorks.SetActive(false);
    }
    public void CoinClick()
    {
        SelfBlink();
    }

    public void AfterKillingOpponent()
    {
        hasKilledOpponent = true;
    }
    /// <summary>
    /// Writes the progress of this pawn's colour, as a whole percentage, into the Text named
    /// TextRed, TextGreen, TextBlue or TextYellow. maxtotal is a float, so the division is not
    /// integer division, and the result is truncated. Example with NumOfCoins 4 and tiles covered
    /// 30, 20, 10 and 0: 60 / 224 * 100 = 26.78, shown as 26 %.
    /// </summary>
    void CalculatePercentage()
    {
        
        if (PawnColor == PawnType.Red)
        {
            GameObject[] coins = GameObject.Find("ViewController").GetComponent<ViewController>().RedCoins;

            int total = 0;
            for (int i = 0; i < AppController.NumOfCoins; i++)
            {
                total += coins[i].GetComponent<Coin>().totalIndexesCovered;
            }
            float maxtotal = 56 * AppController.NumOfCoins;


            float filledPercentage = (total / maxtotal) * 100;


            int redPercentage = (int)filledPercentage;
            

            GameObject.Find("TextRed").GetComponent<Text>().text = redPercentage + " %";
        }
        if (PawnColor == PawnType.Green)
        {
            GameObject[] coins = GameObject.Find("ViewController").GetComponent<ViewController>().GreenCoins;

            int total = 0;
            for (int i = 0; i < AppController.NumOfCoins; i++)
            {
                total += coins[i].GetComponent<Coin>().totalIndexesCovered;
            }
            float maxtotal = 56 * AppController.NumOfCoins;


            float filledPercentage = (total / maxtotal) * 100;


            int greenPercentage = (int)filledPercentage;
           

            GameObject.Find("TextGreen").GetComponent<Text>().text = greenPercentage + " %";
        }
        if (PawnColor == PawnType.Blue)
        {
            GameObject[] coins = GameObject.Find("ViewController").GetComponent<ViewController>().BlueCoins;

            int total = 0;
            for (int i = 0; i < AppController.NumOfCoins; i++)
            {
                total += coins[i].GetComponent<Coin>().totalIndexesCovered;
            }
            float maxtotal = 56 * AppController.NumOfCoins;


            float filledPercentage = (total / maxtotal) * 100;


            int bluePercentage = (int)filledPercentage;

            GameObject.Find("TextBlue").GetComponent<Text>().text = bluePercentage + " %";
        }
        if (PawnColor == PawnType.Yellow)
        {
            GameObject[] coins = GameObject.Find("ViewController").GetComponent<ViewController>().YellowCoins;

            int total = 0;
            for (int i = 0; i < AppController.NumOfCoins; i++)
            {
                total += coins[i].GetComponent<Coin>().totalIndexesCovered;
            }
            float maxtotal = 56 * AppController.NumOfCoins;


            float filledPercentage = (total / maxtotal) * 100;


            int yellowPercentage = (int)filledPercentage;


            GameObject.Find("TextYellow").GetComponent<Text>().text = yellowPercentage + " %";
        }

    }
}
