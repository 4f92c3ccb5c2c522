/*
 * While the game isn't paused and health is at least zero, the object drifts down each frame until
 * the camera drops below height, then the parachute is hidden.
 */
using UnityEngine;

[System.Serializable]
public class Parachute2 : MonoBehaviour {
	public Transform cameraPos;
	public Transform playerPos;
	public float height;
	public GameObject parachute;

	public Parachute2() {	}

	public virtual void Start() {	}

	public virtual void Update() {
		if (!GameManager.isPause) {
			if(GameManager.currentHealth >= 0) {
				if (cameraPos.localPosition.y >= height) {
					transform.Translate(new Vector3(-0.1f,-0.3f,-0.3f) * Time.deltaTime * 0.3f);
				}
				else {
					parachute.SetActive(false);
				}
			}
		}
	}

	public virtual void Main() { }
}
