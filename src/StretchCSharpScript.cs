/*
 * Stretches this line object to follow a mouse or touch drag inside the drawing area. A press
 * there spends one line and fixes the start point, and dragging moves the end point. The object is
 * centred between the two points, scaled to their distance and turned to point along them.
 * DisappearLine clears IsTouchDown to end a stroke early.
 */
using UnityEngine;

public class StretchCSharpScript : MonoBehaviour {

	public float objectHeight = 2.0f;
	private bool isTouchDown;
	private Vector3 pos1,pos2;

	public ManageLineText manageLineTextScript;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{	

		renderer.material.mainTextureScale = 
			new Vector2(transform.localScale.x,transform.localScale.y);

		//if mouse is down, capture the position
		//and set pos1 to them
		if(Input.GetMouseButtonDown(0) 
			   && GameManager.Instance.AvailableLine >= 1)
		{	
			Vector3 clickPosition = Camera.main.ScreenToWorldPoint(
				Input.mousePosition);

			// A raycast with zero direction only tests which collider lies under the point.
			RaycastHit2D hit = Physics2D.Raycast(clickPosition,Vector2.zero);

			if(hit.collider != null)
			{
				if(hit.collider.CompareTag(Constants.TAG_DRAWING_AREA))
				{					
					isTouchDown = true;
					// The line is spent on press even if the pointer never moves; nothing is drawn
					// until pos2 differs from pos1.
					manageLineTextScript.ChangeLineText();
					
					// Converting at a depth just past the near clip plane keeps the points in
					// front of the camera.
					pos1 = new Vector3(Input.mousePosition.x, 
					                   Input.mousePosition.y, 
					                   Camera.main.nearClipPlane + 0.5f);
					
					pos1 = Camera.main.ScreenToWorldPoint(pos1);
					pos2 = pos1;
				}
			}
		}
		else if(isTouchDown && Input.GetMouseButton(0)) //while you are 
			//dragging the mouse
		{
			Vector3 clickPosition = Camera.main.ScreenToWorldPoint(
				Input.mousePosition);
			
			RaycastHit2D hit = Physics2D.Raycast(clickPosition,Vector2.zero);

			if(hit.collider != null)
			{
				// Leaving the drawing area freezes pos2 at its last point inside while the stroke
				// goes on.
				if(hit.collider.CompareTag(Constants.TAG_DRAWING_AREA))
				{
					pos2 = new Vector3(
						Input.mousePosition.x, 
						Input.mousePosition.y, 
						Camera.main.nearClipPlane + 0.5f);
					
				
					 

					pos2 = Camera.main.ScreenToWorldPoint(pos2);
				}
			}
		}
		else if(Input.GetMouseButtonUp(0))
		{
			isTouchDown = false;
		}

		// Example: pos1 (0,0) and pos2 (0,4) with objectHeight 2 give centre (0,2), y scale 2 and
		// no rotation.
		if(isTouchDown && pos2 != pos1)
		{
			Vector3 pos3 = pos2-pos1;
			transform.position = pos1+pos3/2;
			
			Vector3 localScale = transform.localScale;
			localScale.y = pos3.magnitude/objectHeight;
			transform.localScale = localScale;
			transform.rotation = 
				Quaternion.FromToRotation(Vector3.up,pos3);
		}
	}
	
	public bool IsTouchDown
	{
		get{return isTouchDown;}
		set{	isTouchDown = value;}
	}
}
