/*
 * Component whose Start, Update and OnEnable hooks have empty bodies.
 */
using UnityEngine;
public class PLayerCounter : MonoBehaviour {
	void Start () {
	}
	void Update () {
	}
	void OnEnable(){
	}
}
