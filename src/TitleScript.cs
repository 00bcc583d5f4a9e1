/*
 * Moves the Title down at 6 units per second and the Subtitle left at 12, then stops each one at
 * its resting point.
 */
using UnityEngine;

public class TitleScript : MonoBehaviour {
	private Rigidbody2D rb;
	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody2D>();
		if(gameObject.name=="Title")
		{
			rb.velocity=new Vector3(0.0f,-6.0f,0.0f);
		}
		if(gameObject.name=="Subtitle")
		{
			rb.velocity=new Vector3(-12.0f,0,0);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		if(gameObject.name=="Title")
		{
			// Once past the limit, the velocity is zeroed and the object is snapped to its exact
			// rest position every frame.
			if(transform.position.y<=3)
			{
				rb.velocity=new Vector3(0,0,0);
				transform.position=new Vector3(0,3.0f,40.0f);
			}
		}
		if(gameObject.name=="Subtitle")
		{
			if(transform.position.x<=0)
			{
				rb.velocity=new Vector3(0,0,0);
				transform.position=new Vector3(0,2.2f,40.0f);
			}
		}
	}
}
