/*
 * On a click of this object's collider while no dialogue is open, loads level at once, or, with
 * isTrue set, first checks the player slots and triggers the Users animator instead when the check
 * fails.
 */
using UnityEngine;
public class SceneManager : MonoBehaviour
{
    public int level;
	public GameObject[]User;
	public GameObject[]noneObj;
	private bool hasUser;
	private bool hasEnoughPlayers;
	public bool isTrue;
	public static bool canShowAds;
    // Use this for initialization
    void Start()
    {
      	AppController.numberOfPlayers = 4;
    }

    // Update is called once per frame
    void Update()
    {
        if (Utility.isClicked_2D(this.GetComponent<Collider2D>())&& !AppController._isDialogue)
        {
			if(!isTrue)
        	Application.LoadLevel(level);
			else{
				hasUser = false;
				hasEnoughPlayers = false;
				int noOfPlayers = 0;
				for(int index = 0; index < User.Length; index++)
				{
			    	if(User[index].activeSelf)
						hasUser = true;
				}
				// Each inactive noneObj entry counts as one player; with two of four inactive,
				// noOfPlayers is 2 and the game may start.
				for(int index =0; index < noneObj.Length; index++)
				{
					if (!noneObj[index].activeSelf)
						noOfPlayers++;
				}
				if (noOfPlayers > 1)
					hasEnoughPlayers = true;
				AppController.playersLeft = 0;
				AppController.numberOfPlayers  = noOfPlayers;
				if(hasUser && hasEnoughPlayers){
					// The flag is set true right after, so later loads through here show ads
					// unless RemoveAds is nonzero.
					if (PlayerPrefs.GetInt ("RemoveAds") == 0 && AppController.chartBoostMainMenu) {
						UtilityAds.ShowAds ();
					}
					AppController.chartBoostMainMenu = true;
					Application.LoadLevel(level);
				}else
					GameObject.Find("Users").GetComponent<Animator>().SetTrigger("new");

			}
        }
    }
}
