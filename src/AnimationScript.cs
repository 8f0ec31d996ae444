/*
 * Caches the Animation component of the assigned yourGameObject when this object wakes.
 */
using UnityEngine;

public class AnimationScript : MonoBehaviour {

	private Animation yourAnimation;
	public GameObject yourGameObject;

	void Awake () 
	{
		// Because yourGameObject has the animations
		Debug.Log("trying");
		yourAnimation = yourGameObject.GetComponent<Animation>();

	}
	
	
}
