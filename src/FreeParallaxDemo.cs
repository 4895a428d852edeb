/*
 * Demo control: arrow keys set the parallax speed every frame, and a cloud drifts right.
 */
using UnityEngine;

public class FreeParallaxDemo : MonoBehaviour {
	public FreeParallax parallax = null;
	public GameObject cloud = null;

	// Use this for initialization
	void Start () {
		if(cloud != null)
		{
			// Set once; the cloud must carry a Rigidbody2D.
			cloud.GetComponent<Rigidbody2D>().velocity = new Vector2( 0.1f , 0f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(parallax != null)
		{
			// Left wins when both arrows are held.
			if(Input.GetKey(KeyCode.LeftArrow)){
				parallax.Speed = 15;
			}
			else if(Input.GetKey(KeyCode.RightArrow)){
				parallax.Speed = -15;
			}
			else{
				parallax.Speed = 0;
			}
		}
	}
}
