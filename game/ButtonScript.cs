/*
 * One script sits on several clickable objects, and OnMouseDown picks the action by the clicked
 * object's name. The Play button hides the menu pieces, shows Canvass and asks the GameManager on
 * the same object to load the game scene. Other names show help or message panels, open a web
 * page, or switch the music. Escape shows an exit prompt, and ExitClick quits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonScript :  MonoBehaviour
{
    GameManager gameManagers;
    public AudioSource musicplayer;
    public GameObject soundoff;
    public GameObject soundon;
    public GameObject Canvass;
    public GameObject Menubg;
    public GameObject helpbg;
    public GameObject helpTextbg;
    public GameObject ExitMsg;
    public GameObject TapHere;
    public GameObject InfoMsg;

    public GameObject OtherMsg;
    public GameObject play;
    // Use this for initialization
    public void Start ()
    {
        // GetComponent looks only on this same GameObject, so the Play branch needs a GameManager
        // there; otherwise this is null and GoToGame throws.
        gameManagers = GetComponent<GameManager>();
        // Every object running this script hides Canvass at start, so it stays hidden until Play
        // is clicked.
        Canvass.SetActive(false);
    }

    public void OnMouseDown()
    {
        if ( gameObject.name == "PlayBtn")
        {
             Canvass.SetActive(true) ;
            // The Play object hides itself along with both sound toggles, the menu background and
            // the tap prompt.
            gameObject.SetActive(false);

            soundoff.SetActive(false);
            soundon.SetActive(false);
            Menubg.SetActive(false);
            TapHere.SetActive(false);

            gameManagers.GoToGame();
        }

        if (gameObject.name == "HelpBtn")
        {
            Menubg.SetActive(false);
            helpbg.SetActive(true);
            helpTextbg.SetActive(true);
        }

        if (gameObject.name == "Logo")
             Application.OpenURL("http://studio.example/");

        if (gameObject.name == "info")
            InfoMsg.SetActive(true);
        

        if (gameObject.name == "other")
        {
            OtherMsg.SetActive(true);
            play.SetActive(false);
        }

        // Each sound button hides itself and shows the other, so after a click just one of the two
        // is visible.
        if (gameObject.name == "soundoffBtn")
        {
            musicplayer.Stop();
            soundoff.SetActive(false);
            soundon.SetActive(true);
        }
        else if (gameObject.name == "soundonBtn")
        {
            musicplayer.Play();
            soundoff.SetActive(true);
            soundon.SetActive(false);
        }
            
    }

    public void Link1()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.kitchenchefcookinggamescraze");
    }
    public void Link2()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.kitchencookingrestaurant");
    }
    public void Link3()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.cookingburgercraze");
    }

    public void Update()
    {
        // Escape only shows the prompt; the game quits only when ExitClick is called.
        if (Input.GetKeyDown(KeyCode.Escape))
            ExitMsg.SetActive(true);
       

    }
    public void ExitClick()
    {
        Application.Quit();
    }
}
