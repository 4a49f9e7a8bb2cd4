/*
 * Checks the connection once at start and activates the assigned popup when there is none.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;

public class showNoInternetPopup : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (!SkeletonIRVExample.HasInternet()) {
			NoInternetPopup.SetActive(true);
		}
	}
	public GameObject NoInternetPopup;

}
