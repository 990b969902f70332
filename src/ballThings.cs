/*
 * Picks the ball's falling sprite each frame from its vertical speed. RemoveBall sets
 * isNutCollected, which switches to the nut-carrying sprites, and DisappearLine clears it when the
 * ball bounces off a line.
 */
using UnityEngine;

public class ballThings : MonoBehaviour {

    /// <summary>
    /// Each ball's Awake overwrites this, so it points at the newest ball.
    /// </summary>
    public static ballThings instanceBallThing;
    public bool isNutCollected;

	// Use this for initialization
	void Awake () 
    {

        instanceBallThing = this;
	
	}
	
	// Update is called once per frame
	void Update () 
    {

        // Speed bands: a y velocity of -1 or more (rising included) gives sprite 1, -1 to -1.5
        // gives 2, -1.5 to -2.7 gives 3, and below -2.7 gives 4; for example, -2.0 picks 3.
        if (isNutCollected == false)
        {
            if ((gameObject.rigidbody2D.velocity.y >= -1))
            {
                ChangeSprite.instance.changeToFallingSprite1();
            }
            else if ((gameObject.rigidbody2D.velocity.y >= -1.5)  && (gameObject.rigidbody2D.velocity.y < -1))
            {
                ChangeSprite.instance.changeToFallingSprite2();
            }
            else if ((gameObject.rigidbody2D.velocity.y >= -2.7) && (gameObject.rigidbody2D.velocity.y < -1.5))
            {
                ChangeSprite.instance.changeToFallingSprite3();
            }
            else if (gameObject.rigidbody2D.velocity.y < -2.7)
            {
                ChangeSprite.instance.changeToFallingSprite4();
            }
        }
        else if (isNutCollected == true)
        {
            // Uses the same bands as above with the nut sprites.
            if ((gameObject.rigidbody2D.velocity.y >= -1))
            {
                ChangeSprite.instance.changeToFallingSpriteWithNut1();
            }
            else if ((gameObject.rigidbody2D.velocity.y >= -1.5) && (gameObject.rigidbody2D.velocity.y < -1))
            {
                ChangeSprite.instance.changeToFallingSpriteWithNut2();
            }
            else if ((gameObject.rigidbody2D.velocity.y >= -2.7) && (gameObject.rigidbody2D.velocity.y < -1.5))
            {
                ChangeSprite.instance.changeToFallingSpriteWithNut3();
            }
            else if (gameObject.rigidbody2D.velocity.y < -2.7)
            {
                ChangeSprite.instance.changeToFallingSpriteWithNut4();
            }
        }
	
	}
}
