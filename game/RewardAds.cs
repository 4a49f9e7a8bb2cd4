/*
 * Runs a five-minute cooldown between rewarded videos. When there is an internet connection and
 * the static watchAds flag is set, showReward opens the popup, shows the ad if it is ready, clears
 * the flag and restarts the 300-second countdown. Update counts down every frame, writes the mm:ss
 * label, and sets the flag again once the time drops below zero.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class RewardAds : MonoBehaviour
{
    public GameObject PopupPrefab;
    public GameObject VideoBut;
    public Text TimeWatchAds;
    public GameObject TimeWatchAdsPrefab;
    DateTime timeToWatchNextAd;
    /// <summary>
    /// Static, so one flag is shared by every RewardAds instance. It starts false and _timeWatchAds
    /// starts at 300, so the first ad is only offered after the first countdown ends.
    /// </summary>
    public static bool watchAds;
    private float _timeWatchAds = 300.0f;
    public GameObject NoInternetPopup;
    public static RewardAds instance = null;
    // Start is called before the first frame update
    private void Start()
    {
       
    }

    public void showReward()
    {
        if (!SkeletonIRVExample.HasInternet())
        {
            NoInternetPopup.SetActive(true);
        }
        else
        {
            if (watchAds)
            {
                PopupPrefab.SetActive(true);
                if (Advertisement.IsReady("rewardedVideo"))
                {
                    Advertisement.Show("rewardedVideo");
                }
                watchAds = false;
                _timeWatchAds = 300.0f;
                TimeWatchAdsPrefab.SetActive(true);
            }
        }
    }

    void Update()
    {
        _timeWatchAds -= Time.deltaTime;
        // Rounded to whole seconds first: 125.4 s left shows as 02:05, 299.97 s as 05:00.
        int minutes = Mathf.RoundToInt(_timeWatchAds) / 60;
        int seconds = Mathf.RoundToInt(_timeWatchAds) % 60;
        TimeWatchAds.text = minutes.ToString("00") + ":" + seconds.ToString("00");
        if (_timeWatchAds < 0)
        {
            watchAds = true;
            TimeWatchAdsPrefab.SetActive(false);
        }
    }

}
