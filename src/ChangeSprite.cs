/*
 * Swaps the sprite drawn by the ball's SpriteRenderer to one of ten assigned pictures, with one
 * method per picture: a jumping one, a catching one, and four falling ones both with and without
 * the nut. Awake stores the component in a static field, so other code can reach it without
 * holding a reference. Each method looks the renderer up again on every call.
 */
using UnityEngine;

//sets the sprite of the ball to match what it is doing
public class ChangeSprite : MonoBehaviour {

    /// <summary>
    /// Each Awake overwrites this field, so with more than one ball it refers to the one woken
    /// last.
    /// </summary>
    public static ChangeSprite instance;

    public Sprite jumpingSprite, catchingSprite;
    /// <summary>
    /// An unassigned field clears the sprite when its method runs.
    /// </summary>
    public Sprite fallingSprite1, fallingSprite2, fallingSprite3, fallingSprite4;
    public Sprite fallingSpriteWithNut1, fallingSpriteWithNut2, fallingSpriteWithNut3, fallingSpriteWithNut4;

	// Use this for initialization
	void Awake () 
    {
        instance = this;
	}

    public void changeToJumpingSprite()
    {
        GetComponent<SpriteRenderer>().sprite = jumpingSprite;
    }

    public void changeToCatchingSprite()
    {
        GetComponent<SpriteRenderer>().sprite = catchingSprite;
    }

    public void changeToFallingSprite1()
    {
        GetComponent<SpriteRenderer>().sprite = fallingSprite1;
    }

    public void changeToFallingSprite2()
    {
        GetComponent<SpriteRenderer>().sprite = fallingSprite2;
    }

    public void changeToFallingSprite3()
    {
        GetComponent<SpriteRenderer>().sprite = fallingSprite3;
    }

    public void changeToFallingSprite4()
    {
        GetComponent<SpriteRenderer>().sprite = fallingSprite4;
    }

    public void changeToFallingSpriteWithNut1()
    {
        GetComponent<SpriteRenderer>().sprite = fallingSpriteWithNut1;
    }

    public void changeToFallingSpriteWithNut2()
    {
        GetComponent<SpriteRenderer>().sprite = fallingSpriteWithNut2;
    }

    public void changeToFallingSpriteWithNut3()
    {
        GetComponent<SpriteRenderer>().sprite = fallingSpriteWithNut3;
    }

    public void changeToFallingSpriteWithNut4()
    {
        GetComponent<SpriteRenderer>().sprite = fallingSpriteWithNut4;
    }
}
