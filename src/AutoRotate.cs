/*
 * Spins its GameObject continuously, 50 degrees per second about one fixed tilted axis.
 */
using UnityEngine;

public class AutoRotate : MonoBehaviour {
	void Update(){
		transform.Rotate(new Vector3(0.3f, 1.2f, 1.5f), Time.deltaTime * 50);
	}
}
