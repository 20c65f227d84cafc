using UnityEngine;
public class Utility : MonoBehaviour
{
	// True in the frame in which the left button goes down over the collider.
	public static bool isClicked_2D(Collider2D col)
	{
		return Input.GetMouseButtonDown(0) && col.enabled && col.gameObject.activeInHierarchy && col.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition));
	}
}
