/*
 * Keeps the camera at its start-time offset from ball, easing toward that spot each frame by
 * lerplet times the frame time, and stops once gameover is set.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {
	public GameObject ball;
	private Vector3 offset;

	public float lerplet;
	public bool gameover;
	


	// Use this for initialization
	void Start () {
		offset = ball.transform.position - transform.position;
		gameover = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (!gameover) {
			follow ();
		}
	}

	void follow() {
		Vector3 pos = transform.position;
		Vector3 targetPos = ball.transform.position - offset;
		pos = Vector3.Lerp (pos, targetPos, lerplet * Time.deltaTime);

		transform.position = pos;
	}
}
