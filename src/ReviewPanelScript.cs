/*
 * Switches a menu between a review mode and its normal buttons by showing and hiding GameObjects
 * looked up by name. Awake finds and hides the SendReview object, and Start finds the other menu
 * buttons. ActiveReviewPanel shows SendReview, hides the other buttons and points
 * googleReviewMainButton's click message at DeactivatateReviewButtonsFromDialogueBox, which does
 * the reverse. Because each method swaps that message name, the one button toggles between the two
 * modes. Any object that is not found stays null and is skipped.
 */
using UnityEngine;

public class ReviewPanelScript : MonoBehaviour {
	GameObject BackButton;
	GameObject RetryButton;
	GameObject NextLevelButton;
	GameObject stars;
	GameObject reviewStar1;
	GameObject reviewStar2;
	GameObject reviewStar3;
	GameObject reviewStar4;
	GameObject reviewStar5;

	GameObject SendReviewButton;

	GameObject dialogueBG;
	GameObject toggleReview;

	GameObject continueButton;
	GameObject instructionButton;
	GameObject newGameButton;
	GameObject googleReviewMainButton;
	GameObject backBTN;
	GameObject nextBTN;
	GameObject replayBTN;


	void mainReviewButtonToggle(){
	}

	/// <summary>
	/// GameObject.Find returns only active objects, so a button that is already hidden when Start
	/// runs stays null and is never toggled.
	/// </summary>
	void Start () {
		continueButton = GameObject.Find ("Continue");
		instructionButton = GameObject.Find ("Instruction");
		newGameButton = GameObject.Find ("NewGame");
		backBTN = GameObject.Find ("backbtn");
		nextBTN = GameObject.Find ("nextbtn");
		replayBTN = GameObject.Find ("Restart");
		googleReviewMainButton = GameObject.Find ("googleReviewMainButton");



	}
	/// <summary>
	/// Awake runs before Start, so SendReview is looked up while still active and is then hidden.
	/// </summary>
	void Awake(){
		SendReviewButton = GameObject.Find ("SendReview");
		if(SendReviewButton != null){
			SendReviewButton.SetActive(false);
		}
	}

	public void DeactivatateReviewButtons(){
	}
	public void DeactivatateReviewButtonsFromDialogueBox(){
		if(SendReviewButton != null){
			SendReviewButton.SetActive(false);
		}

		if(continueButton != null){
			continueButton.SetActive(true);
		}
		if(instructionButton != null){
			instructionButton.SetActive(true);
		}
		if(newGameButton != null){
			newGameButton.SetActive(true);
		}
		if(backBTN != null){
			backBTN.SetActive(true);
		}
		if(nextBTN != null){
			nextBTN.SetActive(true);
		}
		if(replayBTN != null){
			replayBTN.SetActive(true);
		}
		if(googleReviewMainButton != null){
			// Points the shared button back at ActiveReviewPanel, so its next click opens review
			// mode again.
			googleReviewMainButton.GetComponent<tk2dUIItem>().SendMessageOnClickMethodName = "ActiveReviewPanel";
			googleReviewMainButton.SetActive(true);
		}
	}
	public void facebookLike() {
		Application.OpenURL("https://www.facebook.com/pririzo?fref=ts");
	}

	public void ActiveReviewPanel(){
		if(SendReviewButton != null){
			SendReviewButton.SetActive(true);
		}

		if(continueButton != null){
			continueButton.SetActive(false);
		}
		if(instructionButton != null){
			instructionButton.SetActive(false);
		}
		if(newGameButton != null){
			newGameButton.SetActive(false);
		}
		if(backBTN != null){
			backBTN.SetActive(false);
		}
		if(nextBTN != null){
			nextBTN.SetActive(false);
		}
		if(replayBTN != null){
			replayBTN.SetActive(false);
		}
		if(googleReviewMainButton != null){
			// The same button stays visible, but its next click now restores the normal menu.
			googleReviewMainButton.GetComponent<tk2dUIItem>().SendMessageOnClickMethodName = "DeactivatateReviewButtonsFromDialogueBox";
			googleReviewMainButton.SetActive(true);
		}
	}

	/// <summary>
	/// Only shows SendReview; it neither hides the other buttons nor rewires the main button's
	/// click.
	/// </summary>
	public void reactiveReviewDialogue(){
		if(SendReviewButton != null){
			SendReviewButton.SetActive(true);
		}
	}

}
