/*
 * Moves certain board tiles and swaps their sprite when AppController.IsLudo2 is set, keyed by the
 * GameObject's numeric name. Each frame, Update reparses the name into MyTileId, places the listed
 * ids at fixed local positions and assigns Ludo2.
 */
using UnityEngine;
public class TilesUniqueId : MonoBehaviour
{
	
	public int MyTileId;
	public Sprite Ludo2;
	public bool isVertical;
	
	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		// The name must be a plain integer such as "18"; otherwise int.Parse throws and the rest
		// of Update is skipped.
		MyTileId = int.Parse(this.name);
		if(AppController.IsLudo2)
		{
			switch(MyTileId)
			{
			case 5 :
				gameObject.transform.localPosition = new Vector3(-0.543f,-0.837f,0);
				break;
			case 6 :
				gameObject.transform.localPosition = new Vector3(-0.838f,-0.553f,0);
				break;
			case 18 :
				gameObject.transform.localPosition = new Vector3(-0.84f,0.56f,0);
				break;
			case 19 :
				gameObject.transform.localPosition = new Vector3(-0.53f,0.89f,0);
				break;
			case 31 :
				gameObject.transform.localPosition = new Vector3(0.55f,0.87f,0);
				break;
			case 32 :
				gameObject.transform.localPosition = new Vector3(0.86f,0.54f,0);
				break;
			case 44 :
				gameObject.transform.localPosition = new Vector3(0.86f,-0.53f,0);
				break;
			case 45 :
				gameObject.transform.localPosition = new Vector3(0.55f,-0.86f,0);
				break;
			case 57 :
				gameObject.transform.localPosition = new Vector3(0.01f,-0.87f,0);
				break;
			case 63 :
				gameObject.transform.localPosition = new Vector3(-0.85f,0,0);
				break;
			case 69 :
				gameObject.transform.localPosition = new Vector3(0.01f,0.87f,0);
				break;
			case 70 :
				gameObject.transform.localPosition = new Vector3(0,0.37f,0);
				break;
			case 75 :
				gameObject.transform.localPosition = new Vector3(0.85f,0.01f,0);
				break;
			}
			// Every tile gets this sprite in this mode, including ids with no case, which keep
			// their position.
			gameObject.GetComponent<SpriteRenderer>().sprite = Ludo2;
		}
	}
	
}
