/*
 * Caches the Animation component found on the assigned object when this component wakes.
 */
using UnityEngine;

public class AnimationScript : MonoBehaviour {
	private Animation yourAnimation;
	public GameObject yourGameObject;
	
	// Use this for initialization
	void Awake () {
		Debug.Log ("trying");
		yourAnimation = yourGameObject.GetComponent<Animation> ();
	}
	
}
