/*
 * Hides the Facebook and Twitter buttons at startup when the PlayerPrefs counters openedFB or
 * openedTW equal exactly 5. Awake publishes this instance in the static Instance field.
 */
using UnityEngine;

public class HideSocialLinks : MonoBehaviour
{
    public static HideSocialLinks Instance;
    public GameObject FB_but;
    public GameObject TW_but;

    // Use this for initialization
    void Awake()
    {
        Instance = this;
    }
    void Start()
    {
        int openFB = PlayerPrefs.GetInt("openedFB");
        int openTW = PlayerPrefs.GetInt("openedTW");
        if (openFB == 5)
        { FB_but.SetActive(false); }
        if (openTW == 5)
        { TW_but.SetActive(false); }
    }

    void update()
    {
    }
}
