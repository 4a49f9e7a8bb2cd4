/*
 * Moves a placed object from the grid back into storage. StorFunc looks up its helper components
 * by scene object name on each call, then branches on obj.name. For furniture it raises the
 * matching shop count array at the object's arrayValue and raises the count label through
 * storeChecking. It then takes obj out of the ObjectsAdding lists, frees its grid cell with
 * removeWall and saves. A wall is kept and only the light on it is stored; otherwise the call ends
 * by destroying obj, or by showing StoreMsg when check was set.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreScript : MonoBehaviour
{

    ObjectsAdding ObjectScript;
    Dragobjects DragScript;
    DesignbuttonProcess DesignScript;
    LoadData LoadDataScript;
    GameScript GameScripts;
    TileManager Game;
    AddingWallsItems WallScript;
    /// <summary>
    /// True when obj must stay in the scene; it is reset at the start of each StorFunc call and
    /// read by the tail that either destroys obj or shows StoreMsg.
    /// </summary>
    private bool check;

    /// <summary>
    /// Needs scene objects named otherObjects, World and WallsItems; furniture needs an
    /// objectsScript component and a wall needs a WallProper. The helper fields are only assigned
    /// here, so storeChecking works only after this call has filled them.
    /// </summary>
    public void StorFunc(GameObject obj)
    {
        ObjectScript = GameObject.Find("otherObjects").GetComponent<ObjectsAdding>();
        DesignScript = GameObject.Find("World").GetComponent<DesignbuttonProcess>();
        DragScript = GameObject.Find("otherObjects").GetComponent<Dragobjects>();
        WallScript = GameObject.Find("WallsItems").GetComponent<AddingWallsItems>();
        Game = GameObject.Find("World").GetComponent<TileManager>();
        LoadDataScript = GameObject.Find("World").GetComponent<LoadData>();
        GameScripts = GameObject.Find("World").GetComponent<GameScript>();

        
        check = false;
        // Counters are never stored: check is set, nothing is counted or removed, and StoreMsg is
        // shown.
        if (obj.name == "fcounter" || obj.name == "bcounter")
        {
            check = true;
        }

        else if (obj.name == "Obj")
        {
            // arrayValue picks both the shop count entry and, in storeChecking, the child of
            // design panel 8; e.g. arrayValue 2 raises OtherItemShpNum[2] and the label of child
            // 2.
            GameScripts.OtherItemShpNum[obj.GetComponent<objectsScript>().arrayValue]++;
            storeChecking(8, obj);
            for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++)
            {
                if (ObjectScript.AllObjectsinGame[i] == obj)
                {
                    // removeWall gets the cell the object was last placed on (oldRow, oldCol), so
                    // that cell is freed before the object leaves the list and the list is saved.
                    Game.removeWall(ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().oldRow, ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().oldCol);
                    ObjectScript.AllObjectsinGame.Remove(obj);
                    LoadDataScript.SaveObjects();
                    break;
                }
            }
        }
        else if (obj.name == "bchair" || obj.name == "fchair")
        {
            GameScripts.chairShpNum[obj.GetComponent<objectsScript>().arrayValue]++;
            storeChecking(3, obj);
            for (int i = 0; i < ObjectScript.AllObjectChair.Count; i++)
            {
                if (ObjectScript.AllObjectChair[i] == obj)
                {
                    // A chair sits in both AllObjectChair and AllObjectsinGame; the general list
                    // is cleared first, with its cell freed and saved, then the chair list, and
                    // only when obj was found in the chair list.
                    for (int j = 0; j < ObjectScript.AllObjectsinGame.Count; j++)
                    {
                        if (ObjectScript.AllObjectsinGame[j] == ObjectScript.AllObjectChair[i])
                        {
                            Game.removeWall(ObjectScript.AllObjectsinGame[j].GetComponent<objectsScript>().oldRow, ObjectScript.AllObjectsinGame[j].GetComponent<objectsScript>().oldCol);
                            ObjectScript.AllObjectsinGame.Remove(obj);
                            LoadDataScript.SaveObjects();
                            break;
                        }
                    }
                    ObjectScript.AllObjectChair.Remove(obj);
                    break;
                }

            }
        }

        else if (obj.name == "fktable" || obj.name == "bktable")
        {

            // The test is on the list's size, not on obj: with exactly one serving table left,
            // storing is refused, nothing is counted and StoreMsg is shown.
            if (ObjectScript.AllServingTable.Count == 1)
            {
                check = true;
            }
            else
            {
                GameScripts.KtableShpNum[obj.GetComponent<objectsScript>().arrayValue]++;
                storeChecking(4, obj);
                for (int i = 0; i < ObjectScript.AllServingTable.Count; i++)
                {
                    if (ObjectScript.AllServingTable[i] == obj)
                    {
                        for (int j = 0; j < ObjectScript.AllObjectsinGame.Count; j++)
                        {
                            if (ObjectScript.AllObjectsinGame[j] == ObjectScript.AllServingTable[i])
                            {
                                Game.removeWall(ObjectScript.AllObjectsinGame[j].GetComponent<objectsScript>().oldRow, ObjectScript.AllObjectsinGame[j].GetComponent<objectsScript>().oldCol);
                                ObjectScript.AllObjectsinGame.Remove(obj);
                                LoadDataScript.SaveObjects();
                                LoadDataScript.SaveKTableFood();
                                break;
                            }
                        }
                        ObjectScript.AllServingTable.Remove(obj);
                    }

                }
            }
        }
        else if (obj.name == "table")
        {

            // Tables are taken out of AllObjectTable and AllObjectsinGame in two separate passes;
            // the grid cell is freed only in the second.
            GameScripts.tableShpNum[obj.GetComponent<objectsScript>().arrayValue]++;
            storeChecking(2, obj);
            for (int i = 0; i < ObjectScript.AllObjectTable.Count; i++)
            {

                if (ObjectScript.AllObjectTable[i] == obj)
                {
                    ObjectScript.AllObjectTable.Remove(obj);
                }

            }
            for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++)
            {
                Debug.Log(ObjectScript.AllObjectsinGame[i].name + "name");
                if (ObjectScript.AllObjectsinGame[i] == obj)
                {
                    Game.removeWall(ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().oldRow, ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().oldCol);
                    ObjectScript.AllObjectsinGame.Remove(obj);
                    LoadDataScript.SaveObjects();
                    break;
                }
            }
        }

        else if (obj.name == "fstove" || obj.name == "bstove")
        {

            // As with fktable and bktable, a stove count of exactly one sets check, so nothing is
            // counted or removed and StoreMsg is shown.
            if (ObjectScript.AllObjectStove.Count == 1)
            {
                check = true;

            }
            else
            {
                GameScripts.AppShpNum[obj.GetComponent<objectsScript>().arrayValue]++;
                storeChecking(7, obj);
                for (int i = 0; i < ObjectScript.AllObjectStove.Count; i++)
                {
                    if (ObjectScript.AllObjectStove[i] == obj)
                    {
                        for (int j = 0; j < ObjectScript.AllObjectsinGame.Count; j++)
                        {
                            if (ObjectScript.AllObjectsinGame[j] == ObjectScript.AllObjectStove[i])
                            {
                                Game.removeWall(ObjectScript.AllObjectsinGame[j].GetComponent<objectsScript>().oldRow, ObjectScript.AllObjectsinGame[j].GetComponent<objectsScript>().oldCol);
                                ObjectScript.AllObjectsinGame.Remove(obj);
                                LoadDataScript.SaveObjects();
                                LoadDataScript.SaveKichenFood();
                                break;
                            }
                        }

                        ObjectScript.AllObjectStove.Remove(obj);
                    }

                }
            }
        }

        else if (obj.name == "Wall")
        {
            // A wall's light is found by matching the sprite stored on the wall against
            // OtherWalls; the matching index i also selects the light's entry under design panel
            // 6. If nothing matches, check stays false and the tail below destroys obj.
            for (int i = 0; i < WallScript.OtherWalls.Length; i++)
            {

                if (WallScript.OtherWalls[i] == obj.GetComponent<WallProper>().oldinnerSprite)
                {
                    GameObject lightItem = DesignScript.DesignMainImages[6].transform.GetChild(i).gameObject;
                    // Child 4 of each panel entry holds the stock count as text; it is parsed as a
                    // float, raised by one and written back, e.g. "2" becomes "3".
                    GameObject textObj = lightItem.transform.GetChild(4).gameObject;

                    float lightCount = float.Parse(textObj.GetComponent<Text>().text);
                    lightCount++;
                    textObj.GetComponent<Text>().text = "" + lightCount;
                    // innerarrayval is offset by one against lightShpNum, so a value of 3 raises
                    // lightShpNum[2]; it is cleared to 0 further down once the light is stored.
                    GameScripts.lightShpNum[obj.GetComponent<WallProper>().innerarrayval-1]++;


                    // Clearing the child sprite and oldinnerSprite leaves the wall without a
                    // light, and its grid tile's tint is set back to white.
                    obj.GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite = null;
                    obj.GetComponent<WallProper>().oldinnerSprite = null;

                    Game.Objects[obj.GetComponent<WallProper>().oldRow, obj.GetComponent<WallProper>().oldCol].GetComponent<SpriteRenderer>().material.color
                        = Color.white;

                    // The wall itself stays in the scene, so check is set to keep it from being
                    // destroyed, and the method ends here: the light was stored, so the refusal
                    // message is not shown.
                    check = true;
                    obj.GetComponent<WallProper>().innerarrayval = 0;

                    DragScript.Sellbtns.SetActive(false);
                    DragScript.StoreBtns.SetActive(false);
                    LoadDataScript.SaveWallObjects();
                    LoadDataScript.SaveShopItem();
                    return;
                }
            }
        }

        // The action buttons are hidden and the tiles saved before obj is destroyed; by this point
        // furniture has already been taken out of the lists above.
        if (check != true)
        {
            DragScript.Rotatebtns.SetActive(false);
            DragScript.Sellbtns.SetActive(false);
            DragScript.StoreBtns.SetActive(false);
            GameScripts.SaveTile();
            Destroy(obj);
        }
        else
        {
            ObjectScript.StoreMsg.SetActive(true);
        }
    }


    /// <summary>
    /// Raises the stock label of one item on a design panel: num picks the panel (2 table, 3 chair,
    /// 4 fktable/bktable, 7 stove, 8 Obj, as passed by StorFunc) and arrayValue picks the item.
    /// float.Parse throws a FormatException if the label text is not a number.
    /// </summary>
    void storeChecking(int num, GameObject obj)
    {

        GameObject objects_img = DesignScript.DesignMainImages[num].transform.GetChild(obj.GetComponent<objectsScript>().arrayValue).gameObject;
        GameObject textObj = objects_img.transform.GetChild(4).gameObject;

        float itemCount = float.Parse(textObj.GetComponent<Text>().text);
        itemCount += 1;
        textObj.GetComponent<Text>().text = "" + itemCount;


        LoadDataScript.SaveShopItem();
    }

}
