using UnityEngine;
public class Settings : MonoBehaviour {
	
	public Sprite On;
	public Sprite Off;
	private bool wasClicked;
	
	// Use this for initialization
	void Start () {
	   	
	}
	
	// Update is called once per frame
	void Update () {
		// Off shows only in a frame with a click; every other frame sets On again.
		if(Utility.isClicked_2D(this.GetComponent<Collider2D>())) {
    		
				gameObject.GetComponent<SpriteRenderer>().sprite=Off;
				wasClicked=true;
			
				
			}
			else
			{
				Debug.Log("abc");
				gameObject.GetComponent<SpriteRenderer>().sprite=On;
				
			}
			
	}
	
}
