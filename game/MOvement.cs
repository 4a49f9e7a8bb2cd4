/*
 * Runs one customer object through a visit as a string-keyed state machine. The customer starts on
 * one of three fixed entry tiles and walks to a free tile beside the counter. There it waits for a
 * chair and table from the vacancy queues, walks to a tile beside that chair, sits, and waits for
 * or eats a food item, then walks back to the entry tile and is destroyed. For each route,
 * findUpdatedPath fills arraypath from an A* search over Game.grid, getPath pops one node at a
 * time and sets the walking pose, and move steps toward that node each frame until the goal, where
 * ReachedActionChecking runs the action for the current state. Timed phases use a per-frame
 * counter in gotoTimerRun, which calls timerReachedChecking when it reaches endTimer. The customer
 * also changes shared scene state: the chair and table queues in VacancyScript, food counts in
 * ObjectsAdding, the door sprite, and happiness, gems, score and CustomerAll in GameScript.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SettlersEngine;
using System.Linq;
using Object = UnityEngine.Object;

/// <summary>
/// Invoke calls gotoOut, GivingPosition and BackChairPosition by name, so renaming any of them
/// means changing those strings too.
/// </summary>
public class MOvement : MonoBehaviour
{
    TileManager Game;
    ObjectsAdding ObjectScript;
    StoveFoodItems StoveItemScript;
    OvenFoodItems OvenItemScript;
    GrillFoodItems GrillItemScript;
    VacancyScript ScriptVac;
    /// <summary>
    /// The path node the customer is stepping toward; getPath sets it and move reads its X and Y
    /// every frame.
    /// </summary>
    public MyPathNode nextNode;
    LoadData LoadDataScript;
    /// <summary>
    /// Mood sprite copy spawned by AddingSmiley when the customer leaves; ReachedActionChecking
    /// destroys it together with the customer.
    /// </summary>
    GameObject Smileyface;
    /// <summary>
    /// GameScript on World, which holds Paused, HappyCount, GemCountGot, scoreNum, the mood sprites
    /// and CustomerAll, all of which are read or changed from here.
    /// </summary>
    GameScript AddCustScript;
    Sprite DoorSprite;
    AddingWallsItems WallScript;
    public MyPathNode[,] grid;
    Vector2 input;
    /// <summary>
    /// True while a node is being walked to; getPath sets it and move clears it when the node is
    /// reached.
    /// </summary>
    bool isMoving = false;
    bool pathfind = false;
    Vector3 endPosition;
    float factor;
    /// <summary>
    /// Tile the customer last arrived at; move updates it in place, and every new path search
    /// starts from it.
    /// </summary>
    public gridPosition currentGridPosition = new gridPosition();
    /// <summary>
    /// Entry tile picked in Start; startPositionx and startPositiony hold the same values and are
    /// used as the goal whenever the customer heads home.
    /// </summary>
    public gridPosition startGridPosition = new gridPosition();
    /// <summary>
    /// Goal of the current route; move compares currentGridPosition against it to choose between
    /// taking the next node and running ReachedActionChecking. endPositionx and endPositiony are
    /// kept equal to it for the fallback checks in findUpdatedPath.
    /// </summary>
    public gridPosition endGridPosition = new gridPosition();
    /// <summary>
    /// Phase of the visit, compared as a string in Update, timerReachedChecking,
    /// ReachedActionChecking and gotoOut. Values in use: stil, toCounter, CounterCheckStart,
    /// waiting, GoingToSitPlace, sitting, WaitingForFood, Eating, Going, nill, GoBackToHome,
    /// dispatch and nodest.
    /// </summary>
    string state = "stil";
    /// <summary>
    /// Route kind, kept apart from state: toCounter before the counter is reached, counter while
    /// the seat route is being found, and Chair from the first seat-route step onward.
    /// findUpdatedPath uses it to decide what to do when no path exists.
    /// </summary>
    string whichstate = "stand";
    /// <summary>
    /// Countdown progress; gotoTimerRun adds to it each frame while TimerCountStart is true and
    /// fires timerReachedChecking once it reaches endTimer.
    /// </summary>
    float startTimer;
    float endTimer = 50f;
    /// <summary>
    /// Added each frame on top of Time.deltaTime, so with the default 1 the countdown counts mostly
    /// frames rather than seconds.
    /// </summary>
    public float timerNum = 1f;
    int startPositionx;
    int startPositiony;
    int endPositionx;
    int endPositiony;
    /// <summary>
    /// Chair and table taken from the vacancy queues as a pair in checkingpathforSeat; they stay
    /// reserved until gotoOut or findUpdatedPath puts them back.
    /// </summary>
    GameObject chairName;
    GameObject Tablename;
    /// <summary>
    /// Selects the cooking script whose RateServe gotoOut scores: 0 stove, 1 oven, 2 grill.
    /// </summary>
    int FoodProduct;
    /// <summary>
    /// Zero-based index into that RateServe array, taken as cookItemNum minus 1, so a cookItemNum
    /// of 3 scores RateServe[2].
    /// </summary>
    int FoodItem;
    /// <summary>
    /// Chair-back sprites, indexed by the chair's arrayValue in BackChairPosition, which looks up
    /// values 0 to 59.
    /// </summary>
    public Sprite[] mycb;
    public Sprite cb1;
    public Sprite cb2;
    public Sprite cb3;
    public Sprite cb4;
    public Sprite cb5;
    /// <summary>
    /// Object created in BackChairPosition for a bchair; the chair's chairback field also points to
    /// it, and gotoOut destroys it through that field.
    /// </summary>
    GameObject chairbackSeat;
    /// <summary>
    /// Gate for gotoTimerRun; Update counts only while it is true.
    /// </summary>
    bool TimerCountStart = false;
    /// <summary>
    /// Tile where the seat route ended, beside the chair. gotoOut puts the customer back on it
    /// before walking home, because GivingPosition moved the sprite onto the chair.
    /// </summary>
    int reachedNodeX;
    int reachedNodeY;
    bool isFood;
    TurnToWall Wall;
    /// <summary>
    /// Set once a seat search has been started from the counter, so that a later CounterCheckStart
    /// expiry does not start another one. findUpdatedPath clears it when every candidate tile of a
    /// chair fails.
    /// </summary>
    bool CheckboolForChair;
    /// <summary>
    /// Candidate standing tiles around the reserved chair, kept as parallel lists of rows and
    /// columns: entry i of each list forms one tile, and tiles are tried front to back.
    /// </summary>
    List<int> ArrayForPlaceCountRow;
    List<int> ArrayForPlaceCountCol;
    /// <summary>
    /// Last search result, read only inside findUpdatedPath, where null means no route.
    /// </summary>
    IEnumerable<MyPathNode> path;
    /// <summary>
    /// Remaining nodes of the current route; findUpdatedPath appends to it, getPath pops the front,
    /// and move clears it on arrival.
    /// </summary>
    List<MyPathNode> arraypath;
    public Animator customerAnimator;
    /// <summary>
    /// World units moved per frame in move; the step is not scaled by Time.deltaTime.
    /// </summary>
    public float moveSpeed;

    /// <summary>
    /// Reads the world position of the tile object named "x,y", for example "23,19", found with
    /// GameObject.Find, so such an object must exist for every tile the customer visits. Only x and
    /// y are returned, so a transform set from the result gets z 0.
    /// </summary>
    public Vector2 getGridPosition(int x, int y)
    {
        float x1 = GameObject.Find(x + "," + y).transform.position.x;
        float y1 = GameObject.Find(x + "," + y).transform.position.y;

        return new Vector2(x1, y1);
    }
    // Start is called before the first frame update
    void Start()
    {
        arraypath = new List<MyPathNode>();
        ArrayForPlaceCountRow = new List<int>();
        ArrayForPlaceCountCol = new List<int>();
        AddCustScript = GameObject.Find("World").GetComponent<GameScript>();
        Game = GameObject.Find("World").GetComponent<TileManager>();
        Wall = GameObject.Find("World").GetComponent<TurnToWall>();
        CheckboolForChair = false;
        ScriptVac = GameObject.Find("World").GetComponent<VacancyScript>();
        ObjectScript = GameObject.Find("otherObjects").GetComponent<ObjectsAdding>();
        WallScript = GameObject.Find("WallsItems").GetComponent<AddingWallsItems>();
        StoveItemScript = GameObject.Find("CookingProcessItems").GetComponent<StoveFoodItems>();
        OvenItemScript = GameObject.Find("CookingProcessItems").GetComponent<OvenFoodItems>();
        GrillItemScript = GameObject.Find("CookingProcessItems").GetComponent<GrillFoodItems>();
        LoadDataScript = GameObject.Find("World").GetComponent<LoadData>();

        DoorSprite = WallScript.DoorName.GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite;
        // When the door is shut, its sprite is switched to the open one picked by
        // WallScript.DoorVal and its timer reset to 0, so the door shows open as the customer
        // appears.
        if (ObjectScript.doorOpen == false)
        {
            WallScript.DoorName.GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite = WallScript.DoorsOpen[WallScript.DoorVal];
            ObjectScript.doorOpen = true;
            ObjectScript.openTimer = 0;
        }
        // The entry tile is the first of (23,19), (23,20) and (23,18) that is not a wall. If all
        // three are walls, startPositionx and startPositiony keep their default 0 and the customer
        // starts at (0,0).
        if(Game.getWall(23, 19) == false)
        {
            startPositionx = 23;
            startPositiony = 19;
        }
        else if (Game.getWall(23, 20) == false)
        {
            startPositionx = 23;
            startPositiony = 20;
        }
        else if (Game.getWall(23, 18) == false)
        {
            startPositionx = 23;
            startPositiony = 18;
        }
        // Must be set before initializePosition, which places the sprite on this tile and copies
        // it into currentGridPosition.
        startGridPosition = new gridPosition(startPositionx, startPositiony);
        initializePosition();
        state = "stil";
        startTimer = 0;
        // A 100-step countdown in state stil. If checkingCounter leaves the state at stil, as it
        // does when the counter object is not named fcounter, timerReachedChecking removes the
        // customer when the countdown ends.
        endTimer = 100f;
        whichstate = "toCounter";
        TimerCountStart = true;
        // Runs last because its route search starts from currentGridPosition, which
        // initializePosition has just set.
        checkingCounter();
    }

    /// <summary>
    /// Puts the sprite on the start tile, copies that tile into currentGridPosition field by field,
    /// and sorts the sprite by that tile's order on the InsideObjs layer. isMoving is cleared so
    /// that move does not run until getPath supplies a node.
    /// </summary>
    public void initializePosition()
    {        
            gameObject.transform.position = getGridPosition(startGridPosition.x, startGridPosition.y);
            currentGridPosition.x = startGridPosition.x;
            currentGridPosition.y = startGridPosition.y;
        gameObject.transform.position = new Vector2(transform.position.x, transform.position.y);
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(startPositionx, startPositiony);
        gameObject.GetComponent<SpriteRenderer>().sortingLayerName = "InsideObjs";
        isMoving = false;        
    }

    Color getRandomColor()
    {
        return new Color(Random.Range(0.0f, 1.0f), Random.Range(0.0f, 1.0f), Random.Range(0.0f, 1.0f));
    }
    // Update is called once per frame
    void Update()
    {
        // While Paused is true the animator is frozen and no movement, countdown or food polling
        // runs, so every phase resumes where it stopped.
        if (AddCustScript.Paused == false)
        {
            if (customerAnimator != null)
            {
                customerAnimator.speed = 1f;
            }
            // In design mode the customer holds still, but its animator keeps playing.
            if (Game.Design == false)
            {

                // Movement runs before the countdown, so an arrival and a timer expiry in the same
                // frame are handled in that order.
                if (isMoving == true)
                {
                    move();
                }
                if (TimerCountStart == true)
                {
                    gotoTimerRun();
                }
                // While seated without food, the customer asks ObjectsAdding for a food item every
                // frame. A non-null item is shown on the table at scale 1.2 and its foodItemCount
                // drops by one. Its product and item index are kept for scoring, the table food is
                // saved, and the eating countdown starts.
                if (state == "WaitingForFood")
                {
                    GameObject foodItem = ObjectScript.RandomVal();
                    if (foodItem != null)
                    {
                        Tablename.GetComponent<objectsScript>().tableInItem.GetComponent<SpriteRenderer>().sprite = foodItem.GetComponent<objectsScript>().tableInItem.GetComponent<SpriteRenderer>().sprite;
                        Tablename.GetComponent<objectsScript>().tableInItem.transform.localScale = new Vector2(1.2f, 1.2f);
                        Tablename.GetComponent<objectsScript>().tableInItem.SetActive(true);
                        foodItem.GetComponent<objectsScript>().foodItemCount--;
                        FoodProduct = foodItem.GetComponent<objectsScript>().whichproduct;
                        FoodItem = foodItem.GetComponent<objectsScript>().cookItemNum - 1;
                        LoadDataScript.SaveKTableFood();
                        gettingFoodFromWait();
                        state = "Eating";
                    }
                }
                // The smiley added on leaving follows 4 units above the customer every frame until
                // ReachedActionChecking destroys both.
                if (state == "GoBackToHome")
                {

                    Smileyface.transform.position = new Vector2(transform.position.x, transform.position.y + 4f);
                }
            }
        }
		else 
		{
        		if (customerAnimator != null)
				{
            customerAnimator.speed = 0;
				}
		}
    }

    void Countervariables(GameObject counter, int r, int c, bool s1, bool s2, bool s3, bool s4)
    {
        if (c != 0)
        {
            s1 = Game.getWall(r, c - 1);
        }
        else if (r != 0)
        {
            s2 = Game.getWall(r - 1, c);
        }
        else if (r < (Game.gridWidth - 2))
        {
            s3 = Game.getWall(r + 1, c);
        }
        else if (c < (Game.gridHeight - 2))
        {
            s4 = Game.getWall(r, c + 1);
        }
    }
    /// <summary>
    /// Sets the first route, to a free tile beside the counter, and starts walking there. Only a
    /// counter named fcounter is handled; with any other name nothing happens here, and the stil
    /// countdown from Start removes the customer later.
    /// </summary>
    void checkingCounter()
    {
        GameObject counter = ObjectScript.Counter;
        if (counter.name == "fcounter")
        {
            int row = counter.GetComponent<objectsScript>().oldRow;
            int col = counter.GetComponent<objectsScript>().oldCol;
            bool s1 = false;
            bool s2 = false;
            bool s3 = false;
            bool s4 = false;
            Countervariables(counter, row, col, s1, s2, s3, s4);
            // An unflipped counter accepts only the tile at col - 1. A flipped one tries col - 1,
            // then row - 1, then col + 1, and takes the first that is not a wall; for example,
            // with (r, c-1) a wall and (r-1, c) open, the goal becomes (r-1, c).
            if (counter.GetComponent<SpriteRenderer>().flipX == false)
            {
                if (s1 == false && Game.getWall(row, col - 1) == false)
                {
                    endGridPosition = new gridPosition(row, col - 1);
                    endPositionx = row;
                    endPositiony = col - 1;
                    Debug.Log(endPositionx + "poss" + endPositiony);
                    bool check = Game.getWall(endPositionx, endPositiony);
                }
                else
                {
                    // With no free tile, the customer is removed before it moves and the door is
                    // marked open with openTimer 8. Destroy takes effect only at the end of the
                    // frame, so the state nodest is what keeps the route below from starting.
                    state = "nodest";
                    ObjectScript.doorOpen = true;
                    ObjectScript.openTimer = 8;
                    Destroy(gameObject);
                }
            }
            else if (counter.GetComponent<SpriteRenderer>().flipX == true)
            {
                if (s1 == false && Game.getWall(row, col - 1) == false)
                {
                    endGridPosition = new gridPosition(row, col - 1);
                    endPositionx = row;
                    endPositiony = col - 1;
                }
                else if (s2 == false && Game.getWall(row - 1, col) == false)
                {
                    endGridPosition = new gridPosition(row - 1, col);
                    endPositionx = row - 1;
                    endPositiony = col;
                }
                else if (s4 == false && Game.getWall(row, col + 1) == false)
                {
                    endGridPosition = new gridPosition(row, col + 1);
                    endPositionx = row;
                    endPositiony = col + 1;
                }
                else
                {
                    state = "nodest";
                    ObjectScript.doorOpen = true;
                    ObjectScript.openTimer = 8;
                    Destroy(gameObject);
                }
            }
            // Inside this block, only a customer whose goal was set still has state stil. It walks
            // to the counter, and the start-up countdown is switched off.
            if (state == "stil")
            {
                state = "toCounter";
                getNextMovement();
                TimerCountStart = false;
            }
        }
    }

    /// <summary>
    /// Reserves the chair and table at the front of the vacancy queues and starts a route to a
    /// standing tile beside that chair. Candidates are gathered by chair type and flipX; where a
    /// straight neighbour is a wall, the diagonal next to it is tried instead. Row bounds use
    /// gridWidth and column bounds use gridHeight, so neighbours off the grid edge are not checked.
    /// Callers check that ChairToCustomer is not empty.
    /// </summary>
    public void checkingpathforSeat()
    {
        if (ScriptVac.ChairToCustomer[0].name == "fchair")
        {
            int row = ScriptVac.ChairToCustomer[0].GetComponent<objectsScript>().oldRow;
            int col = ScriptVac.ChairToCustomer[0].GetComponent<objectsScript>().oldCol;

            // Unflipped fchair example at (10,6), with (11,6) open, (9,6) a wall, (9,7) open and
            // (10,7) open: the candidates are (11,6), (9,7) and (10,7), in that order.
            if (ScriptVac.ChairToCustomer[0].GetComponent<SpriteRenderer>().flipX == false)
            {
                if (row < (Game.gridWidth - 1))
                {
                    if (Game.getWall(row + 1, col) == true)
                    {
                        if (col < (Game.gridHeight - 1))
                        {
                            if (Game.getWall(row + 1, col + 1) == false)
                            {
                                ArrayForPlaceCountRow.Add(row + 1);
                                ArrayForPlaceCountCol.Add(col + 1);
                            }
                        }
                    }
                    else
                    {
                        ArrayForPlaceCountRow.Add(row + 1);
                        ArrayForPlaceCountCol.Add(col);
                    }
                }
                if (row != 0)
                {
                    if (Game.getWall(row - 1, col) == true)
                    {
                        if (col < (Game.gridHeight - 1))
                        {
                            if (Game.getWall(row - 1, col + 1) == false)
                            {
                                ArrayForPlaceCountRow.Add(row - 1);
                                ArrayForPlaceCountCol.Add(col + 1);
                            }
                        }
                    }
                    else
                    {
                        ArrayForPlaceCountRow.Add(row - 1);
                        ArrayForPlaceCountCol.Add(col);
                    }
                }
                if (col < (Game.gridHeight - 1))
                {
                    if (Game.getWall(row, col + 1) == false)
                    {
                        ArrayForPlaceCountRow.Add(row);
                        ArrayForPlaceCountCol.Add(col + 1);
                    }
                }
            }
            // Flipped fchair: (row+1, col), then (row, col-1), then (row, col+1), each only if it
            // is not a wall.
            if (ScriptVac.ChairToCustomer[0].GetComponent<SpriteRenderer>().flipX == true)
            {
                if (row < (Game.gridWidth - 1))
                {
                    if (Game.getWall(row + 1, col) == false)
                    {
                        ArrayForPlaceCountRow.Add(row + 1);
                        ArrayForPlaceCountCol.Add(col);
                    }
                }
                if (col != 0)
                {
                    if (Game.getWall(row, col - 1) == false)
                    {
                        ArrayForPlaceCountRow.Add(row);
                        ArrayForPlaceCountCol.Add(col - 1);

                    }
                }
                if (col < (Game.gridHeight - 1))
                {
                    if (Game.getWall(row, col + 1) == false)
                    {
                        ArrayForPlaceCountRow.Add(row);
                        ArrayForPlaceCountCol.Add(col + 1);
                    }
                }
            }
        }
        if (ScriptVac.ChairToCustomer[0].name == "bchair")
        {
            int row = ScriptVac.ChairToCustomer[0].GetComponent<objectsScript>().oldRow;
            int col = ScriptVac.ChairToCustomer[0].GetComponent<objectsScript>().oldCol;

            // Unflipped bchair: row + 1 or its col - 1 diagonal, then col - 1, then row - 1 or its
            // col - 1 diagonal. This mirrors the unflipped fchair on the column axis.
            if (ScriptVac.ChairToCustomer[0].GetComponent<SpriteRenderer>().flipX == false)
            {
                if (row < (Game.gridWidth - 1))
                {
                    if (Game.getWall(row + 1, col) == true)
                    {
                        if (col != 0)
                        {
                            if (Game.getWall(row + 1, col - 1) == false)
                            {
                                ArrayForPlaceCountRow.Add(row + 1);
                                ArrayForPlaceCountCol.Add(col - 1);
                            }
                        }
                    }
                    else
                    {
                        ArrayForPlaceCountRow.Add(row + 1);
                        ArrayForPlaceCountCol.Add(col);
                    }
                }
                if (col != 0)
                {
                    if (Game.getWall(row, col - 1) == false)
                    {
                        ArrayForPlaceCountRow.Add(row);
                        ArrayForPlaceCountCol.Add(col - 1);
                    }
                }
                if (row != 0)
                {
                    if (Game.getWall(row - 1, col) == true)
                    {
                        if (col != 0)
                        {
                            if (Game.getWall(row - 1, col - 1) == false)
                            {
                                ArrayForPlaceCountRow.Add(row - 1);
                                ArrayForPlaceCountCol.Add(col - 1);
                            }
                        }
                    }
                    else
                    {
                        ArrayForPlaceCountRow.Add(row - 1);
                        ArrayForPlaceCountCol.Add(col);
                    }
                }
            }
            // Flipped bchair: (row, col+1), then (row-1, col), then (row, col-1), each only if it
            // is not a wall.
            if (ScriptVac.ChairToCustomer[0].GetComponent<SpriteRenderer>().flipX == true)
            {
                if (col < (Game.gridHeight - 1))
                {
                    if (Game.getWall(row, col + 1) == false)
                    {
                        ArrayForPlaceCountRow.Add(row);
                        ArrayForPlaceCountCol.Add(col + 1);
                    }
                }
                if (row != 0)
                {
                    if (Game.getWall(row - 1, col) == false)
                    {
                        ArrayForPlaceCountRow.Add(row - 1);
                        ArrayForPlaceCountCol.Add(col);
                    }
                }
                if (col != 0)
                {
                    if (Game.getWall(row, col - 1) == false)
                    {
                        ArrayForPlaceCountRow.Add(row);
                        ArrayForPlaceCountCol.Add(col - 1);
                    }
                }
            }
        }
        // With no free tile beside the chair, the goal is the chair's own tile, which no path
        // enters, so findUpdatedPath goes on as for a chair that no path reaches.
        if (ArrayForPlaceCountRow.Count == 0)
        {
            ArrayForPlaceCountRow.Add(ScriptVac.ChairToCustomer[0].GetComponent<objectsScript>().oldRow);
            ArrayForPlaceCountCol.Add(ScriptVac.ChairToCustomer[0].GetComponent<objectsScript>().oldCol);
        }
        // The chair and table are taken out of the vacancy queues here, before any path is known,
        // and they go back in gotoOut, or in findUpdatedPath when no path reaches the chair. The
        // two queues are popped together, so the chair and table at the same index stay paired.
        chairName = ScriptVac.ChairToCustomer[0];
        ScriptVac.ChairToCustomer.Remove(ScriptVac.ChairToCustomer[0]);
        Tablename = ScriptVac.TableToCustomer[0];
        ScriptVac.TableToCustomer.Remove(ScriptVac.TableToCustomer[0]);
        // The first candidate becomes the goal now; the rest stay in the lists for findUpdatedPath
        // to try if this one has no path.
        endGridPosition = new gridPosition(ArrayForPlaceCountRow[0], ArrayForPlaceCountCol[0]);
        endPositionx = ArrayForPlaceCountRow[0];
        endPositiony = ArrayForPlaceCountCol[0];
        // Remove drops the first element equal to the value, and the value was read from index 0,
        // so this takes out the front pair.
        ArrayForPlaceCountRow.Remove(endPositionx);
        ArrayForPlaceCountCol.Remove(endPositiony);
        getNextMovement();
    }
    /// <summary>
    /// Advances the countdown by timerNum plus the frame time. With timerNum 1, endTimer 100 and
    /// frames of about 0.0167 s, each frame adds 1.0167: 98 frames give 99.63 and 99 frames give
    /// 100.65, so the callback fires on the 99th frame. The flag is then cleared, so each countdown
    /// fires once.
    /// </summary>
    public void gotoTimerRun()
    {
        startTimer = startTimer + timerNum + Time.deltaTime;
        if (startTimer >= endTimer)
        {
            timerReachedChecking();
            TimerCountStart = false;
        }
    }
    /// <summary>
    /// Spawns a copy of the given mood sprite at the customer's position, on the same layer and
    /// order, and adds it to CustomerAll; Update then keeps it above the customer while the state
    /// is GoBackToHome.
    /// </summary>
    void AddingSmiley(GameObject smiley)
    {
        Smileyface = Instantiate(smiley);
        AddCustScript.CustomerAll.Add(Smileyface);
        Smileyface.SetActive(true);
        Smileyface.GetComponent<SpriteRenderer>().sortingLayerName = "InsideObjs";
        Smileyface.GetComponent<SpriteRenderer>().sortingOrder = transform.gameObject.GetComponent<SpriteRenderer>().sortingOrder;
        Smileyface.transform.position = transform.position;
    }
    /// <summary>
    /// Runs the timeout action for the current state; states with no case here, such as sitting or
    /// GoingToSitPlace, ignore the call. It is also called directly from findUpdatedPath and from
    /// itself.
    /// </summary>
    public void timerReachedChecking()
    {
        switch (state)
        {
            // The countdown ran out before any route started: the door is shown open and the
            // customer is removed without walking out or changing happiness.
            case "stil":
                state = "dispatch";
                DoorSprite = WallScript.DoorName.GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite;
                if (ObjectScript.doorOpen == false)
                {
                    WallScript.DoorName.GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite = WallScript.DoorsOpen[WallScript.DoorVal];
                    ObjectScript.doorOpen = true;
                    ObjectScript.openTimer = 0;
                }
                Destroy(gameObject);
                break;
            // The customer gave up waiting. The goal becomes the entry tile and HappyCount drops
            // by 1, with 0 or below set to 0. A sad smiley is added, and the state GoBackToHome
            // makes arrival destroy the customer.
            case "waiting":
                whichstate = "Chair";
                endGridPosition = new gridPosition(startPositionx, startPositiony);
                endPositionx = startPositionx;
                endPositiony = startPositiony;
                getNextMovement();
                if (AddCustScript.HappyCount > 0)
                {
                    AddCustScript.HappyCount -= 1f;
                }
                else
                {
                    AddCustScript.HappyCount = 0f;
                }
                AddingSmiley(AddCustScript.SadMood);
                state = "GoBackToHome";
                break;
            // nill only advances to Going; the next call in that state sends the customer home as
            // in the case below.
            case "nill":
                state = "Going";
                break;
            case "Going":
                whichstate = "Chair";
                endGridPosition = new gridPosition(startPositionx, startPositiony);
                endPositionx = startPositionx;
                endPositiony = startPositiony;
                getNextMovement();
                if (AddCustScript.HappyCount > 0)
                {
                    AddCustScript.HappyCount -= 1f;
                }
                else
                {
                    AddCustScript.HappyCount = 0f;
                }
                AddingSmiley(AddCustScript.SadMood);
                state = "GoBackToHome";
                break;
            // First expiry at the counter while a free chair is listed: old candidates are
            // cleared, the state becomes waiting with a limit of 30, and the seat search runs. The
            // flag is raised only after the search returns, so the retry inside findUpdatedPath
            // can still reach this branch.
            case "CounterCheckStart":
                if (ScriptVac.ChairToCustomer.Count != 0 && CheckboolForChair == false)
                {
                    if (ArrayForPlaceCountRow.Count != 0)
                    {
                        ArrayForPlaceCountRow.Clear();
                    }
                    if (ArrayForPlaceCountCol.Count != 0)
                    {
                        ArrayForPlaceCountCol.Clear();
                    }
                    state = "waiting";
                    startTimer = 0;
                    endTimer = 30f;
                    checkingpathforSeat();

                    CheckboolForChair = true;
                }
                else
                {
                    // With no free chair, or with a search already made, the state becomes Going
                    // and the recursive call sends the customer home at once;
                    // GameScript.CustomerToinvoke is then called.
                    state = "Going";
                    timerReachedChecking();
                    AddCustScript.CustomerToinvoke();
                }
                break;
            // Either the meal is finished (Eating, limit 500) or the food never came
            // (WaitingForFood, limit 300). Eating and sitting poses are cleared and a standing
            // pose matching the chair's direction is set. gotoOut runs 0.1 s later and reads the
            // state to choose a happy or sad exit.
            case "Eating":
            case "WaitingForFood":
                boolValToFalse();

                if (chairName.name == "fchair" && chairName.GetComponent<SpriteRenderer>().flipX == false)
                {
                    customerAnimator.SetBool("front", true);
                }
                else if (chairName.name == "fchair" && chairName.GetComponent<SpriteRenderer>().flipX == true)
                {
                    customerAnimator.SetBool("frontdown", true);
                }
                else if (chairName.name == "bchair" && chairName.GetComponent<SpriteRenderer>().flipX == false)
                {
                    customerAnimator.SetBool("back", true);
                }
                else if (chairName.name == "bchair" && chairName.GetComponent<SpriteRenderer>().flipX == true)
                {
                    customerAnimator.SetBool("backdown", true);
                }
                Invoke("gotoOut", 0.1f);
                break;
        }
    }

    /// <summary>
    /// Runs when move reaches endGridPosition, with all pose flags already cleared; the case is
    /// chosen by the state under which the route started.
    /// </summary>
    public void ReachedActionChecking()
    {
        switch (state)
        {
            // At the counter, the customer waits in CounterCheckStart for a countdown whose length
            // depends on HappyCount.
            case "toCounter":
                whichstate = "counter";
                state = "CounterCheckStart";
                TimerCountStart = true;
                startTimer = 0;
                // A HappyCount of exactly 80 matches this first test and gives 80; 90 gives 50,
                // exactly 100 gives 30, and 10 gives 100. A value above 100 matches no test, so
                // endTimer keeps its previous value.
                if (AddCustScript.HappyCount >=25 && AddCustScript.HappyCount <= 80)
                {
                    endTimer = 80f;
                }
                else if (AddCustScript.HappyCount >= 80 && AddCustScript.HappyCount < 100)
                {
                    endTimer = 50f;
                }
                else if (AddCustScript.HappyCount == 100)
                {
                    endTimer = 30f;
                }
                else if (AddCustScript.HappyCount < 25)
                {
                    endTimer = 100f;
                }
                break;
            // Back at the entry tile: the door is shown open, the countdown stopped, and both the
            // customer and its smiley removed.
            case "GoBackToHome":
                DoorSprite = WallScript.DoorName.GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite;
                if (ObjectScript.doorOpen == false)
                {
                    WallScript.DoorName.GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite = WallScript.DoorsOpen[WallScript.DoorVal];
                    ObjectScript.doorOpen = true;
                    ObjectScript.openTimer = 0;
                }
                state = "dispatch";
                TimerCountStart = false;
                startTimer = 0;
                endTimer = 0;
                // Entries are set to null rather than removed, so the list keeps its length and
                // the positions of its other entries.
                for (int i = 0; i < AddCustScript.CustomerAll.Count; i++)
                {
                    if (AddCustScript.CustomerAll[i] != null && AddCustScript.CustomerAll[i] == gameObject)
                    {
                        AddCustScript.CustomerAll[i] = null;
                    }
                }
                for (int i = 0; i < AddCustScript.CustomerAll.Count; i++)
                {
                    if (AddCustScript.CustomerAll[i] != null && AddCustScript.CustomerAll[i] == Smileyface)
                    {
                        AddCustScript.CustomerAll[i] = null;
                    }
                }
                Destroy(Smileyface);
                Destroy(gameObject);
                break;
            // At the standing tile beside the chair, the customer looks for food once straight
            // away.
            case "GoingToSitPlace":
                state = "sitting";
                GameObject foodItem = ObjectScript.RandomVal();
                int number = 1;
                // Found food is put on the table at scale 1.2, its count lowered by one, and its
                // product and item kept for scoring, as in Update.
                if (foodItem != null)
                {
                    number = 2;
                    Tablename.GetComponent<objectsScript>().tableInItem.SetActive(true);
                    Tablename.GetComponent<objectsScript>().tableInItem.GetComponent<SpriteRenderer>().sprite = foodItem.GetComponent<objectsScript>().tableInItem.GetComponent<SpriteRenderer>().sprite;
                    Tablename.GetComponent<objectsScript>().tableInItem.transform.localScale = new Vector2(1.2f, 1.2f);
                    foodItem.GetComponent<objectsScript>().foodItemCount--;
                    FoodProduct = foodItem.GetComponent<objectsScript>().whichproduct;
                    FoodItem = foodItem.GetComponent<objectsScript>().cookItemNum - 1;
                    LoadDataScript.SaveKTableFood();
                }
                else
                {
                    number = 1;
                }
                // number 1 means there is no food yet: the customer sits idle facing the chair's
                // way and waits up to 300 steps, while Update keeps polling for food. number 2
                // means it eats at once.
                if (number == 1)
                {
                    if (chairName.name == "fchair" && chairName.GetComponent<SpriteRenderer>().flipX == false)
                    {
                        customerAnimator.SetBool("frontsitidle", true);
                    }
                    else if (chairName.name == "fchair" && chairName.GetComponent<SpriteRenderer>().flipX == true)
                    {
                        customerAnimator.SetBool("frontdownsitidle", true);
                    }
                    else if (chairName.name == "bchair" && chairName.GetComponent<SpriteRenderer>().flipX == false)
                    {
                        customerAnimator.SetBool("backsitidle", true);
                    }
                    else if (chairName.name == "bchair" && chairName.GetComponent<SpriteRenderer>().flipX == true)
                    {
                        customerAnimator.SetBool("backdownsitidle", true);
                    }
                    // GivingPosition is delayed 0.1 s through Invoke, so until then the sprite
                    // stays on the standing tile.
                    Invoke("GivingPosition", 0.1f);

                    TimerCountStart = true;
                    startTimer = 0;
                    endTimer = 300f;
                    state = "WaitingForFood";
                }
                else
                {
                    gettingFoodFromWait();
                    Invoke("GivingPosition", 0.1f);
                    state = "Eating";
                }
                break;
        }
    }

    /// <summary>
    /// Switches to the eating pose for the chair's type and flip and starts a 500-step countdown;
    /// when it ends, timerReachedChecking in state Eating sends the customer out happy.
    /// </summary>
    public void gettingFoodFromWait()
    {
        boolValToFalse();

        if (chairName.name == "fchair" && chairName.GetComponent<SpriteRenderer>().flipX == false)
        {
            customerAnimator.SetBool("fronteat", true);
        }
        else if (chairName.name == "fchair" && chairName.GetComponent<SpriteRenderer>().flipX == true)
        {
            customerAnimator.SetBool("frontdowneat", true);
        }
        else if (chairName.name == "bchair" && chairName.GetComponent<SpriteRenderer>().flipX == false)
        {
            customerAnimator.SetBool("backeat", true);
        }
        else if (chairName.name == "bchair" && chairName.GetComponent<SpriteRenderer>().flipX == true)
        {
            customerAnimator.SetBool("backdowneat", true);
        }
        TimerCountStart = true;
        startTimer = 0;
        endTimer = 500f;
    }

    /// <summary>
    /// Moves the sprite onto the reserved chair's tile. For a bchair, both the chair and the
    /// customer take the sort order of the tile in front (row + 1 when flipped, col + 1 otherwise);
    /// for other chairs, only the customer takes the chair tile's order. gotoOut later resets the
    /// chair's order to its own tile.
    /// </summary>
    public void GivingPosition()
    {
        int x = chairName.GetComponent<objectsScript>().oldRow;
        int y = chairName.GetComponent<objectsScript>().oldCol;
        gameObject.transform.position = getGridPosition(x, y);
        if (chairName.name == "bchair")
        {
            if (chairName.GetComponent<SpriteRenderer>().flipX == true)
            {
                chairName.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(x + 1, y);
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(x + 1, y);
            }
            else
            {
                chairName.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(x, y + 1);
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(x, y + 1);
            }
        }
        else
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(x, y);
        }
        gameObject.transform.position = new Vector2(transform.position.x, transform.position.y);
        gameObject.GetComponent<SpriteRenderer>().sortingLayerName = "InsideObjs";
        // A bchair also gets a chair-back sprite 0.1 s later.
        if (chairName.name == "bchair")
        {
            Invoke("BackChairPosition", 0.1f);
        }
    }

    /// <summary>
    /// Creates a new sprite object as the chair back and stores it in the chair's chairback field.
    /// It is offset by (+0.3, +0.5) from a flipped chair or by (-0.3, +0.42) from an unflipped one.
    /// </summary>
    public void BackChairPosition()
    {
        int x = chairName.GetComponent<objectsScript>().oldRow;
        int y = chairName.GetComponent<objectsScript>().oldCol;

        chairbackSeat = new GameObject();
        chairbackSeat.AddComponent<SpriteRenderer>();
        chairName.GetComponent<objectsScript>().chairback = chairbackSeat;
        if (chairName.GetComponent<SpriteRenderer>().flipX == true)
        {
            chairName.GetComponent<objectsScript>().chairback.transform.position = new Vector2(chairName.transform.position.x + 0.3f, chairName.transform.position.y + 0.5f);
        }
        else
        {
            chairName.GetComponent<objectsScript>().chairback.transform.position = new Vector2(chairName.transform.position.x - 0.3f, chairName.transform.position.y + 0.42f);
        }

        // Picks mycb[arrayValue] for arrayValue 0 through 59, so 12 gives mycb[12]; any other
        // value leaves the renderer with no sprite. mycb needs at least arrayValue + 1 entries.
        if (chairName.GetComponent<objectsScript>().arrayValue == 0)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[0];
        }

        if (chairName.GetComponent<objectsScript>().arrayValue == 1)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[1];
        }

        if (chairName.GetComponent<objectsScript>().arrayValue == 2)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[2];
        }

        if (chairName.GetComponent<objectsScript>().arrayValue == 3)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[3];
        }

        if (chairName.GetComponent<objectsScript>().arrayValue == 4)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[4];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 5)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[5];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 6)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[6];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 7)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[7];
        }

        if (chairName.GetComponent<objectsScript>().arrayValue == 8)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[8];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 9)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[9];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 10)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[10];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 11)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[11];
        }

        if (chairName.GetComponent<objectsScript>().arrayValue == 12)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[12];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 13)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[13];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 14)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[14];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 15)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[15];
        }

        if (chairName.GetComponent<objectsScript>().arrayValue == 16)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[16];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 17)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[17];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 18)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[18];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 19)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[19];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 20)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[20];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 21)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[21];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 22)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[22];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 23)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[23];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 24)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[24];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 25)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[25];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 26)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[26];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 27)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[27];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 28)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[28];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 29)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[29];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 30)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[30];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 31)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[31];
        }

        if (chairName.GetComponent<objectsScript>().arrayValue == 32)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[32];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 33)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[33];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 34)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[34];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 35)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[35];
        }

        if (chairName.GetComponent<objectsScript>().arrayValue == 36)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[36];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 37)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[37];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 38)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[38];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 39)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[39];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 40)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[40];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 41)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[41];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 42)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[42];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 43)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[43];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 44)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[44];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 45)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[45];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 46)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[46];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 47)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[47];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 48)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[48];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 49)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[49];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 50)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[50];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 51)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[51];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 52)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[52];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 53)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[53];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 54)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[54];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 55)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[55];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 56)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[56];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 57)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[57];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 58)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[58];
        }
        if (chairName.GetComponent<objectsScript>().arrayValue == 59)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sprite = mycb[59];
        }
        if (y != 0)
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(x, y);
        }
        else
        {
            chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(x, y);
        }
        // The back is drawn in InsideObjs at the order of the chair's tile and mirrored like the
        // chair.
        chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().sortingLayerName = "InsideObjs";
        chairName.GetComponent<objectsScript>().chairback.GetComponent<SpriteRenderer>().flipX = chairName.GetComponent<SpriteRenderer>().flipX;
    }

    /// <summary>
    /// Clears all twelve walking, sitting and eating flags, so the SetBool call that follows leaves
    /// exactly one of them set. getPath changes only the four walking flags.
    /// </summary>
    public void boolValToFalse()
    {
        customerAnimator.SetBool("front", false);
        customerAnimator.SetBool("frontdown", false);
        customerAnimator.SetBool("back", false);
        customerAnimator.SetBool("backdown", false);
        customerAnimator.SetBool("backdowneat", false);
        customerAnimator.SetBool("backeat", false);
        customerAnimator.SetBool("fronteat", false);
        customerAnimator.SetBool("frontdowneat", false);
        customerAnimator.SetBool("backdownsitidle", false);
        customerAnimator.SetBool("backsitidle", false);
        customerAnimator.SetBool("frontsitidle", false);
        customerAnimator.SetBool("frontdownsitidle", false);
    }
    /// <summary>
    /// Ends the sitting phase. The customer stands on the tile it reached, the chair and table go
    /// back on the ends of the vacancy queues, the table food is cleared, and a route to the entry
    /// tile starts. The state then decides the outcome: Eating pays out, and anything else counts
    /// as a sad exit. The state becomes GoBackToHome last, so arrival at the entry tile destroys
    /// the customer.
    /// </summary>
    public void gotoOut()
    {
        int x = chairName.GetComponent<objectsScript>().oldRow;
        int y = chairName.GetComponent<objectsScript>().oldCol;

        // reachedNodeX and reachedNodeY equal currentGridPosition here, so the new route starts
        // from the tile the sprite is put back on.
        gameObject.transform.position = getGridPosition(reachedNodeX, reachedNodeY);
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(reachedNodeX, reachedNodeY);
        gameObject.transform.position = new Vector2(transform.position.x, transform.position.y);
        endGridPosition = new gridPosition(startPositionx, startPositiony);
        endPositionx = startPositionx;
        endPositiony = startPositiony;
        // Setting the sprite to null hides the food without deactivating tableInItem.
        Tablename.GetComponent<objectsScript>().tableInItem.GetComponent<SpriteRenderer>().sprite = null;
        ScriptVac.ChairToCustomer.Add(chairName);
        ScriptVac.TableToCustomer.Add(Tablename);
        // Undoes the sort order that GivingPosition gave a bchair.
        chairName.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(x, y);
        if (chairName.name == "bchair")
        {

            Destroy(chairName.GetComponent<objectsScript>().chairback);
            chairName.GetComponent<objectsScript>().chairback = null;
        }
        // whichstate is Chair at this point, so if no path reaches the entry tile, findUpdatedPath
        // tries the other entry tiles.
        getNextMovement();
        if (state == "Eating")
        {
            // HappyCount rises by 1 while below 100; at 100 or more it is set to 100.
            if (AddCustScript.HappyCount < 100)
            {
                AddCustScript.HappyCount += 1f;
            }
            else
            {
                AddCustScript.HappyCount = 100f;
            }
            AddCustScript.GemCountGot += 1f;
            // The happy exit that brings GemCountGot from 99 to 100 starts the gem animation and
            // resets the count to 0, so this happens once every 100 happy exits.
            if (AddCustScript.GemCountGot >= 100)
            {
                AddCustScript.GemFly.SetActive(true);
                AddCustScript.GemObject.SetActive(true);
                AddCustScript.Gemposed = new Vector2(AddCustScript.GemFly.transform.position.x, AddCustScript.GemFly.transform.position.y);
                AddCustScript.GemFlying();
                AddCustScript.GemCountGot = 0f;
            }
            AddingSmiley(AddCustScript.HappyMood);
            ObjectScript.CustomerHappyMoney(Tablename);
            // The score adds the RateServe entry at index FoodItem from the food's source:
            // FoodProduct 0 reads StoveFoodItems, 1 reads OvenFoodItems and 2 reads
            // GrillFoodItems.
            if (FoodProduct == 0)
            {
                AddCustScript.scoreNum += StoveItemScript.RateServe[FoodItem];
            }
            else if (FoodProduct == 1)
            {
                AddCustScript.scoreNum += OvenItemScript.RateServe[FoodItem];
            }
            else if (FoodProduct == 2)
            {
                AddCustScript.scoreNum += GrillItemScript.RateServe[FoodItem];
            }
        }
        else
        {
            if (AddCustScript.HappyCount > 0)
            {
                AddCustScript.HappyCount -= 1f;
            }
            else
            {
                AddCustScript.HappyCount = 0f;
            }
            AddingSmiley(AddCustScript.SadMood);
        }
        state = "GoBackToHome";
    }

    /// <summary>
    /// Pops the next node, starts movement toward it, and sets one of four walking poses from the
    /// direction of the step.
    /// </summary>
    public void getPath()
    {
        // Get next path node from the list. and remove it from the list.
        nextNode = arraypath[0];
        arraypath.RemoveAt(0);
        // whichstate is counter only for the first step of the seat route, so this runs once per
        // route: the counter countdown stops, CustomerToinvoke is called, and the customer becomes
        // GoingToSitPlace on a Chair route.
        if (whichstate == "counter")
        {
            startTimer = 0;
            endTimer = 0;
            AddCustScript.CustomerToinvoke();
            TimerCountStart = false;
            state = "GoingToSitPlace";
            whichstate = "Chair";
        }
        isMoving = true;
        // Update Sprite Directions.
        if (state != "nill")
        {
            // Step direction: Y up sets back, Y down sets front, X up sets backdown and X down
            // sets frontdown. A node equal to the current tile matches none of these, and the pose
            // stays as it was.
            if ((currentGridPosition.x == nextNode.X) && (currentGridPosition.y < nextNode.Y))
            {
                customerAnimator.SetBool("front", false);
                customerAnimator.SetBool("frontdown", false);
                customerAnimator.SetBool("back", true);
                customerAnimator.SetBool("backdown", false);
            }
            else if ((currentGridPosition.x == nextNode.X) && currentGridPosition.y > nextNode.Y)
            {
                customerAnimator.SetBool("front", true);
                customerAnimator.SetBool("frontdown", false);
                customerAnimator.SetBool("back", false);
                customerAnimator.SetBool("backdown", false);
            }
            else if (currentGridPosition.y == nextNode.Y && currentGridPosition.x < nextNode.X)
            {
                customerAnimator.SetBool("front", false);
                customerAnimator.SetBool("frontdown", false);
                customerAnimator.SetBool("back", false);
                customerAnimator.SetBool("backdown", true);
            }
            else if (currentGridPosition.y == nextNode.Y && currentGridPosition.x > nextNode.X)
            {
                customerAnimator.SetBool("front", false);
                customerAnimator.SetBool("frontdown", true);
                customerAnimator.SetBool("back", false);
                customerAnimator.SetBool("backdown", false);
            }
        }
    }
    /// <summary>
    /// A class, so move updates currentGridPosition in place, while endGridPosition is replaced by
    /// a new instance each time the goal changes.
    /// </summary>
    public class gridPosition
    {
        public int x;
        public int y;

        public gridPosition() { }
        public gridPosition(int x, int y) { this.x = x; this.y = y; }
    }

    /// <summary>
    /// SpatialAStar subclass that overrides only the heuristic and the step cost; searching and
    /// grid handling come from the base class.
    /// </summary>
    public class MySolver<TPathNode, TUserContext> : SpatialAStar<TPathNode, TUserContext> where TPathNode : IPathNode<TUserContext>
    {
        public MySolver(TPathNode[,] inGrid) : base(inGrid) { }
        protected override double Heuristic(PathNode inStart, PathNode inEnd)
        {
            // Method is set to 2, so the heuristic is Min(dx, dy): from (3,5) to (7,6), dx is 4
            // and dy is 1, giving 1.
            int Method = 2;
            int x = System.Math.Abs(inStart.X - inEnd.X);
            int y = System.Math.Abs(inStart.Y - inEnd.Y);

            // variations:
            if (Method == 0) return System.Math.Sqrt(x * x + y * y); // direct line
            else if (Method == 1) return (x * x) + (y * y); // direct line ^2 (no sqrt better performance, same result)
            else if (Method == 2) return System.Math.Min(x, y); // diagonal
            else if (Method == 3) return (x * y) + (x + y);
            else return System.Math.Abs(inStart.X - inEnd.X) + System.Math.Abs(inStart.Y - inEnd.Y); // manhattan
        }
        /// <summary>
        /// A step costs its length: 1 straight and the square root of 2 diagonally. Min(dx, dy)
        /// never overestimates that, so the path found is a shortest one.
        /// </summary>
        protected override double NeighborDistance(PathNode inStart, PathNode inEnd)
        {
            return base.Heuristic(inStart, inEnd);
        }
    }

    /// <summary>
    /// Searches for a path from (currentX, currentY) to endGridPosition and starts walking it; when
    /// none exists, it reacts according to the route kind. It does nothing in design mode.
    /// </summary>
    public void findUpdatedPath(int currentX, int currentY)
    {
        if (Game.Design == false)
        {
            // A new solver is built over Game.grid on each call; the tile coordinates are passed
            // as Vector2 and the user context is null.
            MySolver<MyPathNode, object> aStar = new MySolver<MyPathNode, object>(Game.grid);
            path = aStar.Search(new Vector2(currentX, currentY), new Vector2(endGridPosition.x, endGridPosition.y), null);

            if (path != null)
            {
                // Nodes are appended, and arraypath is cleared only in move on arrival, so a new
                // route goes after any nodes still left in the list.
                foreach (MyPathNode node in path)
                {
                    arraypath.Add(node);
                }
                getPath();
            }
            else if (path == null)
            {
                // No path reaches the current seat candidate, so the next candidate from
                // checkingpathforSeat becomes the goal and the search runs again. This recurses
                // until a candidate has a path or the lists are empty.
                if (whichstate == "counter")
                {
                    if (ArrayForPlaceCountRow.Count != 0)
                    {
                        endGridPosition = new gridPosition(ArrayForPlaceCountRow[0], ArrayForPlaceCountCol[0]);
                        endPositionx = ArrayForPlaceCountRow[0];
                        endPositiony = ArrayForPlaceCountCol[0];
                        ArrayForPlaceCountRow.Remove(endPositionx);
                        ArrayForPlaceCountCol.Remove(endPositiony);
                        getNextMovement();
                    }
                    else
                    {
                        // With no candidates left, the flag is cleared so that CounterCheckStart
                        // may run a fresh seat search. That search takes the next chair in the
                        // queue, or sends the customer home when the queue is empty. The chair
                        // and table no path reached go back in the queues after it.
                        GameObject chair = chairName;
                        GameObject table = Tablename;
                        CheckboolForChair = false;
                        state = "CounterCheckStart";
                        timerReachedChecking();
                        ScriptVac.ChairToCustomer.Add(chair);
                        ScriptVac.TableToCustomer.Add(table);
                    }
                }
                else if (whichstate == "Chair" || whichstate == "toCounter")
                {
                    // Entry-tile fallback: a goal of (23,19) moves to (23,20), and (23,20) moves
                    // to (23,18). Any other goal, including (23,18), gets no further attempt.
                    if (endPositionx == 23 && endPositiony == 19)
                    {
                        endGridPosition = new gridPosition(23, 20);
                        endPositionx = 23;
                        endPositiony = 20;
                        getNextMovement();
                    }
                    else if (endPositionx == 23 && endPositiony == 20)
                    {
                        endGridPosition = new gridPosition(23, 18);
                        endPositionx = 23;
                        endPositiony = 18;
                        getNextMovement();
                    }
                }
                else
                {
                    // Any other route kind sets nill and runs its timeout action, which only
                    // advances to Going.
                    state = "nill";
                    timerReachedChecking();
                }
            }
        }
    }

    void getNextMovement()
    {
        // Every route search starts from the tile the customer last arrived at.
        findUpdatedPath(currentGridPosition.x, currentGridPosition.y);
    }
    /// <summary>
    /// One frame of walking: a step of moveSpeed world units along the straight line to the next
    /// node's tile. For a target 3 right and 4 up with moveSpeed 0.05, the step is (0.03, 0.04).
    /// Within 0.1 the node counts as reached, and the transform is not snapped onto it.
    /// </summary>
    public void move()
    {
        if(Game.Design == false)
        {
            
        endPosition = getGridPosition(nextNode.X, nextNode.Y);
        float xDif = endPosition.x - transform.position.x;
        float yDif = endPosition.y - transform.position.y;
        float angle = Mathf.Atan2(yDif, xDif);
        float distance = Mathf.Sqrt(xDif * xDif + yDif * yDif);
        if (distance > 0.1f)
        {
            transform.position = new Vector2(transform.position.x + (Mathf.Cos(angle) * moveSpeed), transform.position.y + (Mathf.Sin(angle) * moveSpeed));
        }
        else
        {
            // On arrival, the sort order and currentGridPosition take the node's tile, and
            // isMoving stays cleared until getPath sets it again.
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(nextNode.X, nextNode.Y);
            currentGridPosition.x = nextNode.X;
            currentGridPosition.y = nextNode.Y;
            isMoving = false;
            // Not yet at the goal, so the next node is taken from arraypath.
            if (currentGridPosition.x != endGridPosition.x || currentGridPosition.y != endGridPosition.y)
            {
                getPath();
            }
            else
            {
                // At the goal: the route is cleared, the tile kept for gotoOut, the poses reset,
                // and the arrival action for the state run.
                pathfind = false;
                    arraypath.Clear();
                reachedNodeX = nextNode.X;
                reachedNodeY = nextNode.Y;
                boolValToFalse();
                ReachedActionChecking();
            }
        }
        }
    }
}
