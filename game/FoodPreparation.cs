/*
 * Builds a list of menu sprites from two saved PlayerPrefs settings and shows them. Start finds
 * the scene components and fills Foodimages1 from slices of Imagenametobecopied chosen by the
 * Store-ItemMenu and Chalk-ItemMenu values. It then calls Item, which places one copy of
 * menuitemgivenImg per sprite under the itemImages slot picked by GameScript.Item.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class FoodPreparation : MonoBehaviour
 {
    public GameScript Script;
    public TableScript tableScript;
    public Timer timer;
    public GameObject[] itemImages;
	public GameObject menuitemgivenImg;
    
    public Sprite[] Foodimages;
	public Sprite[] Imagenametobecopied;
	public List<Sprite> Foodimages1;
    public GameObject placeToMove;
	public TileManager Game;
   
   
    void Start()
    {
		Game = GameObject.Find ("World").GetComponent<TileManager> ();
		timer = GameObject.Find("Canvas").GetComponent<Timer>();
        Script= GameObject.Find("World").GetComponent<GameScript>();




			Foodimages1 = new List<Sprite> ();
			Foodimages1.Clear ();
          
        // Values 3, 7, 8 and 9 add one, one, two and three sprites; any other value, including the
        // 0 GetInt returns for a missing key, adds none.
        if (PlayerPrefs.GetInt("Store-ItemMenu") == 3)
		{
		
				
			Foodimages1.Add (Imagenametobecopied [0]);
          
		
		} 
		else if (PlayerPrefs.GetInt("Store-ItemMenu") == 7)
		{


				Foodimages1.Add( Imagenametobecopied [1]);
			
		}
			else if (PlayerPrefs.GetInt("Store-ItemMenu") == 8)
		{

				Foodimages1.Add (Imagenametobecopied [2]);
				Foodimages1.Add (Imagenametobecopied [3]);
			
		}
			else if (PlayerPrefs.GetInt("Store-ItemMenu") == 9)
		{

				Foodimages1.Add (Imagenametobecopied [4]);
				Foodimages1.Add (Imagenametobecopied [5]);
				Foodimages1.Add (Imagenametobecopied [6]);
			
		}
		// This choice is independent of the Store one, so both groups can add sprites; for example
		// Store 8 with Chalk 3 yields indexes 2, 3 and 7.
		if (PlayerPrefs.GetInt("Chalk-ItemMenu") == 3)
		{

				Foodimages1.Add (Imagenametobecopied [7]);
			
			
		}
		else if (PlayerPrefs.GetInt("Chalk-ItemMenu") == 7)
		{

				Foodimages1.Add (Imagenametobecopied [8]);
			
			
		}
		else if (PlayerPrefs.GetInt("Chalk-ItemMenu") == 8)
		{

				Foodimages1.Add (Imagenametobecopied [9]);
				Foodimages1.Add (Imagenametobecopied [10]);
			
			
		}
		else if (PlayerPrefs.GetInt("Chalk-ItemMenu") == 9)
		{

				Foodimages1.Add (Imagenametobecopied [11]);
				Foodimages1.Add (Imagenametobecopied [12]);
				Foodimages1.Add (Imagenametobecopied [13]);
				
			}

		Item ();


    }
    void Item()
    {
		
		{
		for (int x = 0; x < Foodimages1.Count; x++) 
			{

				// Every copy goes under the same slot, so Store sprites come first and Chalk ones
				// after them.
				Instantiate (menuitemgivenImg,itemImages [Script.Item].transform).GetComponent<Image> ().sprite = Foodimages1[x];

          

			}
		}

    }
  
    // Update is called once per frame
    void Update()
    {

    }

}
