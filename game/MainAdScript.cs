/*
 * Waits eight seconds after Start, then ShowAd calls gotoMenu, which loads MenuScene whatever
 * Advertisement.IsReady returns.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class MainAdScript : MonoBehaviour {
    // Use this for initialization
    void Start () {
        Invoke("ShowAd", 8.0f);
    }
    public void ShowAd()
	{
        if (Advertisement.IsReady())
        {
            gotoMenu();
        }
        else
        {
            gotoMenu();
        }
    }
	public void gotoMenu()
    {
        SceneManager.LoadScene("MenuScene");
    }
}
