/*
 * Moves a coin effect with a random starting drift. Each frame its upward step grows by 10% and
 * its sideways step shrinks by 10%, and it is destroyed once past local y 380.
 */
using UnityEngine;

public class CoinEffControl : MonoBehaviour {
	
	private float moveX;
	private float moveY = 0.5f;
	private float newX;
	private float newY;
	void Start () {
		moveX = Random.Range(-10f,10f);
		moveY = Random.Range(0.25f,1f);
	}
	
	// Update is called once per frame
	void Update () {
		newX = transform.localPosition.x + moveX;
		newY = transform.localPosition.y + moveY;
		moveY *=1.1f;
		moveX *=0.9f;
		transform.localPosition = new Vector3 (newX, newY,0);
				
		if (newY > 380) {
			Destroy (gameObject);
		}
	}
}
