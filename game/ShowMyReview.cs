/*
 * Counts starts in PlayerPrefs and shows the review popup only on the fifth start.
 */
using UnityEngine;

public class ShowMyReview : MonoBehaviour {
	public GameObject myReviewPop;
	public int myReviewNR;
	// Use this for initialization
	void Start () {
	// A missing key reads as 0, so the first start stores 1.
	myReviewNR = PlayerPrefs.GetInt("myReviewNR") + 1;
		PlayerPrefs.SetInt("myReviewNR", myReviewNR);
		if(myReviewNR == 5)
		{
		myReviewPop.SetActive(true);
		
		}
	}
}
