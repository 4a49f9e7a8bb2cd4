/*
 * Once, in Start, pairs each chair with a table on the cell it faces. Four passes over
 * ObjectsAdding.AllObjectChair handle unflipped fchair, flipped fchair, unflipped bchair and
 * flipped bchair, in that order. Each pass calls a checking method that searches AllObjectTable
 * for a table in the neighbouring cell. On a match the chair stores the table in tableName, the
 * chair goes into ChairArrayForSit and ChairToCustomer, and the table goes into TableToCustomer.
 * The table is then removed from AllObjectTable, so no other chair can claim it.
 */
using System.Collections.Generic;
using UnityEngine;

public class VacancyScript : MonoBehaviour
{
    private ObjectsAdding ObjectScript;
    private TileManager Game;
    public List<GameObject> TableToCustomer;
    public List<GameObject> ChairToCustomer;
    public List<GameObject> ChairArrayForSit;
    public void Start()
    {
        // The lists are rebuilt here, replacing anything already in them. All three grow together,
        // so index i of ChairToCustomer and of TableToCustomer always hold a matched pair.
        ChairToCustomer = new List<GameObject>();
        ChairArrayForSit = new List<GameObject>();
        TableToCustomer = new List<GameObject>();
        ObjectScript = GameObject.Find("otherObjects").GetComponent<ObjectsAdding>();
        Game = GameObject.Find("World").GetComponent<TileManager>();
        // Pass order matters. Because a matched table leaves AllObjectTable, chairs in earlier
        // passes win a table that two chairs face. Chairs named neither fchair nor bchair are
        // never paired.
        for (int i = 0; i < ObjectScript.AllObjectChair.Count; i++)
        {
            if (ObjectScript.AllObjectChair[i].name == "fchair")
            {
                int oldR = ObjectScript.AllObjectChair[i].GetComponent<objectsScript>().oldRow;
                int oldC = ObjectScript.AllObjectChair[i].GetComponent<objectsScript>().oldCol;
                if (ObjectScript.AllObjectChair[i].GetComponent<SpriteRenderer>().flipX == false)
                {
                    checkingrowcolumnFrontFalse(ObjectScript.AllObjectChair[i], oldR, oldC);
                }
            }
         
        }
        for (int i = 0; i < ObjectScript.AllObjectChair.Count; i++)
        {
            if (ObjectScript.AllObjectChair[i].name == "fchair")
            {
                int oldR = ObjectScript.AllObjectChair[i].GetComponent<objectsScript>().oldRow;
                int oldC = ObjectScript.AllObjectChair[i].GetComponent<objectsScript>().oldCol;
                if (ObjectScript.AllObjectChair[i].GetComponent<SpriteRenderer>().flipX == true)
                {
                    checkingrowcolumnFrontTrue(ObjectScript.AllObjectChair[i], oldR, oldC);
                }
            }
           
        }
        for (int i = 0; i < ObjectScript.AllObjectChair.Count; i++)
        {
            if (ObjectScript.AllObjectChair[i].name == "bchair")
            {
                int oldR = ObjectScript.AllObjectChair[i].GetComponent<objectsScript>().oldRow;
                int oldC = ObjectScript.AllObjectChair[i].GetComponent<objectsScript>().oldCol;
                if (ObjectScript.AllObjectChair[i].GetComponent<SpriteRenderer>().flipX == false)
                {
                    checkingrowcolumnBackFalse(ObjectScript.AllObjectChair[i], oldR, oldC);
                }
            }
           
        }
        for (int i = 0; i < ObjectScript.AllObjectChair.Count; i++)
        {
            if (ObjectScript.AllObjectChair[i].name == "bchair")
            {
                int oldR = ObjectScript.AllObjectChair[i].GetComponent<objectsScript>().oldRow;
                int oldC = ObjectScript.AllObjectChair[i].GetComponent<objectsScript>().oldCol;
                if (ObjectScript.AllObjectChair[i].GetComponent<SpriteRenderer>().flipX == true)
                {
                    checkingrowcolumnBackTrue(ObjectScript.AllObjectChair[i], oldR, oldC);
                }
            }
          
        }
    }
    /// <summary>
    /// An unflipped front chair needs its table at (row, col−1). For example, a chair at (18,16)
    /// looks at (18,15). Column 0 has no such neighbour, so the search is skipped there.
    /// </summary>
    public void checkingrowcolumnFrontFalse(GameObject obj, int row, int col)
    {
        if (col != 0)
        {
            // Only the first table in list order that sits on the cell is taken.
            for (int i = 0; i < ObjectScript.AllObjectTable.Count; i++)
            {
                if (ObjectScript.AllObjectTable[i].GetComponent<objectsScript>().oldRow == row && ObjectScript.AllObjectTable[i].GetComponent<objectsScript>().oldCol == col - 1)
                {

                    obj.GetComponent<objectsScript>().tableName = ObjectScript.AllObjectTable[i];
                    ChairArrayForSit.Add(obj);
                    ChairToCustomer.Add(obj);
                    TableToCustomer.Add(ObjectScript.AllObjectTable[i]);
                    // The break right after the removal stops the loop from reading the shortened
                    // list. The removal also changes ObjectsAdding's own list for the later passes
                    // and for any other user of it.
                    ObjectScript.AllObjectTable.Remove(ObjectScript.AllObjectTable[i]);
                    break;
                }
            }
        }
        
    }
    /// <summary>
    /// A flipped front chair needs its table at (row−1, col). Row 0 skips the search.
    /// </summary>
    public void checkingrowcolumnFrontTrue(GameObject obj, int row, int col)
    {
        if (row != 0)
        {
            for (int i = 0; i < ObjectScript.AllObjectTable.Count; i++)
            {
                if (ObjectScript.AllObjectTable[i].GetComponent<objectsScript>().oldRow == row - 1 && ObjectScript.AllObjectTable[i].GetComponent<objectsScript>().oldCol == col)
                {

                    obj.GetComponent<objectsScript>().tableName = ObjectScript.AllObjectTable[i];
                    ChairArrayForSit.Add(obj);
                    ChairToCustomer.Add(obj);
                    TableToCustomer.Add(ObjectScript.AllObjectTable[i]);
                    ObjectScript.AllObjectTable.Remove(ObjectScript.AllObjectTable[i]);
                    break;
                }
            }
        }
    }
    public void checkingrowcolumnBackFalse(GameObject obj, int row, int col)
    {
        // An unflipped back chair needs its table at (row, col+1). The bound here uses gridHeight,
        // so the last column skips the search. For example, a chair at (18,16) checks (18,17).
        if (col < Game.gridHeight-1)
        {
            for (int i = 0; i < ObjectScript.AllObjectTable.Count; i++)
            {
                if (ObjectScript.AllObjectTable[i].GetComponent<objectsScript>().oldRow == row && ObjectScript.AllObjectTable[i].GetComponent<objectsScript>().oldCol == col + 1)
                {
                    obj.GetComponent<objectsScript>().tableName = ObjectScript.AllObjectTable[i];
                    ChairArrayForSit.Add(obj);
                    ChairToCustomer.Add(obj);
                    TableToCustomer.Add(ObjectScript.AllObjectTable[i]);
                    ObjectScript.AllObjectTable.Remove(ObjectScript.AllObjectTable[i]);
                    break;
                }

            }
        }
       
    }
    public void checkingrowcolumnBackTrue(GameObject obj, int row, int col)
    {
        // A flipped back chair needs its table at (row+1, col), bounded by gridWidth.
        if (row < Game.gridWidth - 1)
        {
            for (int i = 0; i < ObjectScript.AllObjectTable.Count; i++)
            {
                if (ObjectScript.AllObjectTable[i].GetComponent<objectsScript>().oldRow == row + 1 && ObjectScript.AllObjectTable[i].GetComponent<objectsScript>().oldCol == col)
                {

                    obj.GetComponent<objectsScript>().tableName = ObjectScript.AllObjectTable[i];
                    ChairArrayForSit.Add(obj);
                    ChairToCustomer.Add(obj);
                    TableToCustomer.Add(ObjectScript.AllObjectTable[i]);
                    ObjectScript.AllObjectTable.Remove(ObjectScript.AllObjectTable[i]);
                    break;
                }

            }
        }
        
    }

}
