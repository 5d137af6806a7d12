/*
 * Every 0.8 seconds, checked in FixedUpdate, spawns a copy of lizi at this object's x and y with z
 * fixed at 11. It divides the copy's x and y scale by a random 1.5 to 3, which leaves z at 0, and
 * sets green and blue to random values from 0.6 to 1.
 */
using UnityEngine;

public class newLizi : MonoBehaviour {
	public GameObject lizi;
	float preTime;
	void Start () {
		preTime = Time.time;
	}

	// Update is called once per frame
	void Update () {
		
	}
	void FixedUpdate() {
		if (Time.time - preTime > 0.8f) {
			preTime = Time.time;
			newLIZI();
		}
	}
	void newLIZI() {
		GameObject obj = GameObject.Instantiate(lizi);
		Vector3 pos = transform.position;
		obj.transform.position = new Vector3 (pos.x, pos.y, 11);
		float randScale = Random.Range (1.5f, 3.0f);
		Color _color = obj.GetComponent<SpriteRenderer> ().color;
		_color.g = Random.Range (0.6f, 1);
		_color.b = Random.Range (0.6f, 1);
		obj.GetComponent<SpriteRenderer> ().color = _color;
		obj.transform.localScale = new Vector3 (obj.transform.localScale.x / randScale, obj.transform.localScale.y / randScale);
	}
}
