/*
 * Static seat state per colour, set by the menu scene from the start's arguments.
 */
using UnityEngine;
public class UserSelection : MonoBehaviour
{
	public enum PlayerState { Human, Cpu, None }
	public static PlayerState RedPlayerState;
	public static PlayerState GreenPlayerState;
	public static PlayerState YellowPlayerState;
	public static PlayerState BluePlayerState;
}
