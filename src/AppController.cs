/*
 * Static fields hold the game state and rule switches shared by the scripts; being static, they
 * keep their values through Player.LoadScene, which clears only objects and queued calls. The
 * start sets IsLudo2, MustKillAnOpponent and SixAlsoBringsCoinOut from its arguments.
 */
using UnityEngine;
public class AppController : MonoBehaviour
{
	public static int numberOfPlayers;
	public static int playersLeft;
	public static bool _isDialogue;
	public static bool chartBoostMainMenu;
	public static bool IsLudo2;
	public static bool isDiceReadyToRoll;
	public static int DiceRandomNumber;
	public static int DiceRandomNumber2;
	public static Sprite numSaved;
	public static bool IsGameOver;
	public static bool sameDiceNumbers;
	public static int NumOfCoins = 4;
	public static bool SixAlsoBringsCoinOut;
	public static bool MustKillAnOpponent;
	public static bool isCoinKilled;
	public static bool isReachedHome;
	public static bool isRedCleared;
	public static bool isYellowCleared;
	public static bool isGreenCleared;
	public static bool isBlueCleared;
	public static bool isMusic = true;
}
