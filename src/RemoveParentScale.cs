/*
 * Each frame, sets local x and y to 3 divided by the parent's scale, so parent times child stays
 * 3; a parent y of 1.5 gives 2.
 */
using UnityEngine;

public class RemoveParentScale : MonoBehaviour 
{
	// Update is called once per frame
	void Update () 
	{
		Vector3 parentScale = transform.parent.localScale;
		Vector3 localScale = transform.localScale;

		localScale.x = (1/parentScale.x)*3;
		localScale.y = (1/parentScale.y)*3;		
		transform.localScale = localScale;		
	}
}
