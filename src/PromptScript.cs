/*
 * Animates a pop-up prompt and its touch buttons, picking behaviour by the clone's object name. A
 * Prompt or Prompt2 clone scales up and fades in over 20 frames, then spawns the two button
 * prefabs. Yes, No, Again and Menu clones grow in, enlarge while touched and run their action 0.2
 * seconds after release. The static delete_global flag is shared by all instances: Start clears
 * it, a finished press sets it, and then every instance destroys itself on its next Update.
 */
using UnityEngine;

public class PromptScript : MonoBehaviour {
	
	/// <summary>
	/// anim is true while the 20-frame grow-in runs; anim_com turns true when it ends, and for
	/// buttons it stays true so an untouched button keeps its resting size.
	/// </summary>
	private bool anim=true;
	private bool anim_com=false;
	private int counter;
	public Transform [] buttons;
	// Use this for initialization
	void Start () {
        delete_global = false;
		transform.localScale=new Vector3(0,0,1);
		anim=true;
		anim_com=false;
		counter=0;
		if(gameObject.name=="Prompt2(Clone)"||gameObject.name=="Again(Clone)"||gameObject.name=="Menu(Clone)")
		{
			transform.position=new Vector3(transform.position.x,transform.position.y+CraneMove.delta_y,transform.position.z);
		}
	
	}
    public static bool delete_global = true;
	// Update is called once per frame
	void Update () {
        if (delete_global)
        {
            Destroy(gameObject);
        }
		if(gameObject.name=="Prompt(Clone)"||gameObject.name=="Prompt2(Clone)")
		{
			SpriteRenderer renderer=transform.GetComponent<SpriteRenderer>();
			Color temp=renderer.color;
			if(anim==true)
			{
				counter++;
				// Example: at counter 10 the scale is 0.38+0.5*0.2 = 0.48 and the alpha is 0.5; at
				// 20 they reach 0.58 and full opacity.
				transform.localScale=new Vector3(0.38f+counter/20.0f*0.2f,0.38f+counter/20.0f*0.2f,1);
				temp.a=counter/20.0f;
			}
			
			if(counter>=20)
			{
				anim=false;
				anim_com=true;
				counter=0;
			}
			if(anim_com==true)
			{
				// Cleared at once so each prompt spawns its two buttons only one time.
				anim_com=false;
				Debug.Log("End !");
				Instantiate(buttons[0]);
				Instantiate(buttons[1]);
			}
			renderer.color=temp;
		}
		
		if(gameObject.name=="Yes(Clone)"||gameObject.name=="No(Clone)"||gameObject.name=="Again(Clone)"||gameObject.name=="Menu(Clone)")
		{
			if(anim==true)
			{
				counter++;
				if(gameObject.name=="Yes(Clone)"||gameObject.name=="No(Clone)")
					transform.localScale=new Vector3(counter/20.0f,counter/20.0f,1);
				else
				transform.localScale=new Vector3(counter/20.0f*0.45f,counter/20.0f*0.45f,1);
			}
			if(counter>=20)
			{
				anim=false;
				anim_com=true;
				counter=0;
			}
			if(Input.touchCount>0)
			{
				Vector3 target=Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
				Vector2 touch_point= new Vector2(target.x,target.y);
				// OverlapPoint returns a single collider at the touch point, so the press counts
				// only when that collider is this object's own.
				if(GetComponent<Collider2D>()==Physics2D.OverlapPoint(touch_point))
				{
					Touch currentTouch=Input.GetTouch(0);
					switch(currentTouch.phase)
					{
					case TouchPhase.Began:
					{
						large ();
						break;
					}
					case TouchPhase.Stationary:
					{
						large ();
						break;
					}
					case TouchPhase.Moved:
					{
						large();
						break;
					}
					case TouchPhase.Ended:
					{
					
						Invoke("checkfun",0.2f);
						break;
					}
					}
				
				}
			}
			else
			if(anim_com==true)
			{
				// With no touch after the grow-in, Yes and No drop from 1.0 to 0.9, and Again and
				// Menu stay at 0.45.
				small();
			}
			
		}
		
	}
	
	void small()
	{
		if(gameObject.name=="Yes(Clone)"||gameObject.name=="No(Clone)")
		transform.localScale=new Vector3(0.9f,0.9f,1);
		else
		transform.localScale=new Vector3(0.45f,0.45f,1);
	}
	void large()
	{
		if(gameObject.name=="Yes(Clone)"||gameObject.name=="No(Clone)")
			transform.localScale=new Vector3(1.2f,1.2f,1);
		else
			transform.localScale=new Vector3(0.6f,0.6f,1);
	}
	void checkfun()
	{
		small ();
        SoundEffectsHelper.Instance.MakeTapSound();
		if(gameObject.name=="Yes(Clone)")
		{
			
				Application.Quit();
		
		}
		if(gameObject.name=="No(Clone)")
		{
		
		}
		
		if(gameObject.name=="Again(Clone)")
		{
			HouseScript.deleteglobal=true;
		}
		
		if(gameObject.name=="Menu(Clone)")
		{
			Application.LoadLevel(0);
		}
		// Set last so that every prompt and button, this one included, destroys itself on its next
		// Update.
		delete_global=true;
	}

}
