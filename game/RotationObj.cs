/*
 * Rotates a placed object through four facings, one step per rotateFunc call: front, front
 * mirrored, back, back mirrored, then front again. Mirroring toggles SpriteRenderer.flipX.
 * Switching sides swaps the sprite for the one at the same index in ObjectsAdding's paired front
 * and back arrays and renames the object. Each successful step shows the rotate, sell and store
 * buttons on Dragobjects, clears its clickCheckButtons flag, tints the grid entry under the object
 * green and saves objects through LoadData.
 */
using UnityEngine;

public class RotationObj : MonoBehaviour {

	ObjectsAdding ObjectScript;
	LoadData LoadDataScript;
	Dragobjects dragScript;
	TileManager Game;

	/// <summary>
	/// Looks up collaborators by scene object name, so objects named otherObjects and World must
	/// exist before rotateFunc is used.
	/// </summary>
	void Start () {
		ObjectScript = GameObject.Find ("otherObjects").GetComponent<ObjectsAdding> ();
		LoadDataScript = GameObject.Find ("World").GetComponent<LoadData> ();
		dragScript = GameObject.Find ("otherObjects").GetComponent<Dragobjects> ();
        Game = GameObject.Find("World").GetComponent<TileManager>();
    }

	public void rotateFunc(GameObject obj)
	{
		if (obj.GetComponent<objectsScript> ().Pos == "front" && obj.GetComponent<SpriteRenderer> ().flipX == false) {
			obj.GetComponent<SpriteRenderer> ().flipX = true;
			dragScript.Rotatebtns.SetActive (true);
			dragScript.Sellbtns.SetActive (true);
			dragScript.StoreBtns.SetActive (true);
			dragScript.clickCheckButtons = false;
			Game.Objects [obj.GetComponent<objectsScript> ().oldRow, obj.GetComponent<objectsScript> ().oldCol].GetComponent<SpriteRenderer> ().material.color = Color.green;
			LoadDataScript.SaveObjects ();
		} else if (obj.GetComponent<objectsScript> ().Pos == "front" && obj.GetComponent<SpriteRenderer> ().flipX == true)
		{
			// AllFrontArr, AllBackArr and AllArrBackNames are read with the same index, so the
			// three arrays must line up entry for entry and be at least as long as AllFrontArr.
			for (int i = 0; i < ObjectScript.AllFrontArr.Length; i++) 
			{
				if (ObjectScript.AllFrontArr[i] == obj.GetComponent<SpriteRenderer>().sprite) {
					obj.GetComponent<SpriteRenderer>().sprite = ObjectScript.AllBackArr[i];
					obj.GetComponent<objectsScript>().Pos = "back";
					obj.GetComponent<SpriteRenderer>().flipX = false;
					// Component.name sets the GameObject's name, which is the string SellItems
					// compares to pick a price list.
					obj.GetComponent<objectsScript>().name = ObjectScript.AllArrBackNames[i];
					dragScript.Rotatebtns.SetActive (true);
					dragScript.Sellbtns.SetActive (true);
					dragScript.StoreBtns.SetActive (true);
					dragScript.clickCheckButtons = false;
					Game.Objects [obj.GetComponent<objectsScript> ().oldRow, obj.GetComponent<objectsScript> ().oldCol].GetComponent<SpriteRenderer> ().material.color = Color.green;
					LoadDataScript.SaveObjects ();
					break;
				}
			}
		}
		else if (obj.GetComponent<objectsScript> ().Pos == "back" && obj.GetComponent<SpriteRenderer> ().flipX == false) {
			obj.GetComponent<SpriteRenderer> ().flipX = true;
			dragScript.Rotatebtns.SetActive (true);
			dragScript.Sellbtns.SetActive (true);
			dragScript.StoreBtns.SetActive (true);
			dragScript.clickCheckButtons = false;
			Game.Objects [obj.GetComponent<objectsScript> ().oldRow, obj.GetComponent<objectsScript> ().oldCol].GetComponent<SpriteRenderer> ().material.color = Color.green;
			LoadDataScript.SaveObjects ();
		} else if (obj.GetComponent<objectsScript> ().Pos == "back" && obj.GetComponent<SpriteRenderer> ().flipX == true)
		{
			for (int i = 0; i < ObjectScript.AllBackArr.Length; i++) 
			{
				if (ObjectScript.AllBackArr[i] == obj.GetComponent<SpriteRenderer>().sprite) {
					obj.GetComponent<SpriteRenderer>().sprite = ObjectScript.AllFrontArr[i];
					obj.GetComponent<objectsScript>().Pos = "front";
					obj.GetComponent <objectsScript>().name = ObjectScript.AllArrFrontNames[i];
					obj.GetComponent<SpriteRenderer> ().flipX = false;
					LoadDataScript.SaveObjects ();
					dragScript.Rotatebtns.SetActive (true);
					dragScript.Sellbtns.SetActive (true);
					dragScript.StoreBtns.SetActive (true);
					dragScript.clickCheckButtons = false;
					Game.Objects [obj.GetComponent<objectsScript> ().oldRow, obj.GetComponent<objectsScript> ().oldCol].GetComponent<SpriteRenderer> ().material.color = Color.green;
					break;
				}
			}
			// Runs even when no back sprite matched, so an unrecognised sprite still ends
			// unmirrored while Pos stays back.
			obj.GetComponent<SpriteRenderer> ().flipX = false;
		}
	}
}
