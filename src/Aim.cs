/*
 * Turns this object every frame to face the nearest object tagged "Cubes", and hides the arrow
 * when all three saved level keys are 0.
 */
using UnityEngine;

public class Aim : MonoBehaviour {
	public GameObject CubeArrow;
	void Start () {
		if (PlayerPrefs.GetInt("levelCity")==0 && PlayerPrefs.GetInt("levelDesert")==0 && PlayerPrefs.GetInt("levelForest")==0) {
			CubeArrow.SetActive (false);
		}
	}

	void Update () {
		if (GameObject.FindGameObjectsWithTag ("Cubes") != null) {
			GameObject[] gos;
			gos = GameObject.FindGameObjectsWithTag ("Cubes");
			float distance = Mathf.Infinity;
			Vector3 position = transform.position;
			foreach (GameObject go in gos) {
				Vector3 diff = go.transform.position - position;
				// Squared distance ranks objects in the same order as real distance, without
				// taking a square root.
				float curDistance = diff.sqrMagnitude;
				if (curDistance < distance) {
					distance = curDistance;
					this.transform.LookAt (go.transform);
				}
			}
		}
	}
}
