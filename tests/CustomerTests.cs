using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// Job 13: customers come in at the door, walk to the counter and a chair, eat, pay and leave.
public class CustomerTests
{
    static string First(string member) => Play.Do("get Customer(Clone) MOvement." + member);

    // Frames until the object appears, at most max.
    static GameObject RunUntil(string name, int max)
    {
        for (int i = 0; i < max && Player.Find(name) == null; i++) Play.Do("frames 1");
        return Player.Find(name);
    }

    // Plates on the first kitchen table, as CookingProcess serves a stove dish.
    static objectsScript Serve(int plates)
    {
        var kt = Player.Find("fktable").GetComponent<objectsScript>();
        kt.tableInItem.GetComponent<SpriteRenderer>().sprite = Player.Find("CookingProcessItems").GetComponent<StoveFoodItems>().Food4[0];
        kt.foodItemCount = plates;
        kt.whichproduct = 0;
        kt.cookItemNum = 1;
        return kt;
    }

    [Fact]
    public void FedCustomerTakesAPlatePaysAndLeavesHappy()
    {
        Play.ToGame();
        float coins = Game.scoreNum;
        Play.Do("wait 2");
        Assert.Equal("CounterCheckStart", First("state"));
        var at = Player.Find("Customer(Clone)").GetComponent<MOvement>().currentGridPosition;
        Assert.Equal((23, 22), (at.x, at.y)); // beside the counter at (23,23)
        for (int i = 0; i < 500 && First("state") != "WaitingForFood"; i++) Play.Do("frames 1");
        var kt = Serve(4);
        Play.Do("frames 1");
        Assert.Equal("Eating", First("state"));
        Assert.Equal(3, kt.foodItemCount);
        var cust = Player.Find("Customer(Clone)");
        Play.Do("frames 3");
        Assert.Equal(Player.Find("21,18").transform.position, cust.transform.position); // on fchair 21,18
        var coin = RunUntil("CustomerCoin(Clone)", 1500);
        Assert.NotNull(coin);
        Assert.Equal(coins + 2, Game.scoreNum); // RateServe of stove dish 1
        Assert.Equal(1, Game.HappyCount);
        Assert.NotNull(Player.Find("HappyMood(Clone)"));
        Assert.Null(Player.Find("SadMood(Clone)"));
        Play.Do("wait 1.1");
        Assert.False(coin); // MoneyScript took it away
        Assert.False(cust); // out at the door
    }

    [Fact]
    public void WithoutFoodOrWithoutAWayCustomersLeaveSad()
    {
        Play.ToGame();
        Game.HappyCount = 3;
        float coins = Game.scoreNum;
        Assert.NotNull(RunUntil("SadMood(Clone)", 1500));
        Assert.Equal(2, Game.HappyCount);
        Assert.Equal(coins, Game.scoreNum);
        Assert.Equal("GoBackToHome", First("state"));

        // The counter is reached along x = 23, but row 22 walls off every chair.
        Play.ToGame();
        Game.HappyCount = 3;
        var tm = Player.Find("World").GetComponent<TileManager>();
        for (int y = 14; y < 25; y++) tm.addWall(22, y);
        Assert.NotNull(RunUntil("SadMood(Clone)", 300));
        Assert.Equal(2, Game.HappyCount);
        Assert.Equal("GoBackToHome", First("state"));
        Play.Do("wait 2");
        Assert.Null(Player.Find("SadMood(Clone)")); // out at the door, icon and all
        Assert.Equal(4, Player.Find("World").GetComponent<VacancyScript>().ChairToCustomer.Count); // no chair is lost

        // A chair with no free tile beside it is passed over for the next one, and stays in the queue.
        Play.ToGame();
        foreach (var (r, c) in new[] { (22, 18), (22, 19), (20, 18), (20, 19), (21, 19) }) Tiles.addWall(r, c);
        string log = string.Join("", Enumerable.Range(0, 500).TakeWhile(_ => First("state") != "WaitingForFood").Select(_ => Play.Do("frames 1")));
        Assert.DoesNotContain("Exception", log);
        Play.Do("frames 4");
        Assert.Equal(Player.Find("18,18").transform.position, Player.Find("Customer(Clone)").transform.position);
        Assert.Contains(Player.Find("World").GetComponent<VacancyScript>().ChairToCustomer, ch => ch.GetComponent<objectsScript>() is { oldRow: 21, oldCol: 18 });
    }

    [Fact]
    public void DesignModeSendsCustomersAwayAndClosingBringsThemBack()
    {
        Play.ToGame();
        Game.levelIndices = 8;
        Play.Do("wait 5", "click World DesignbuttonProcess.DesignClick");
        Assert.All(Game.CustomerAll, c => Assert.False(c));
        Play.Do("wait 3");
        Assert.Null(Player.Find("Customer(Clone)"));
        Play.Do("click World DesignbuttonProcess.CloseDesignScene", "wait 2");
        Assert.Single(Game.CustomerAll, c => c);
        Assert.Equal("CounterCheckStart", First("state"));
    }

    [Fact]
    public void PathGoesRoundWallsAndIsNoneWhenTheGoalIsWalledIn()
    {
        var grid = new MyPathNode[6, 5];
        for (int x = 0; x < 6; x++)
            for (int y = 0; y < 5; y++)
                grid[x, y] = new MyPathNode { X = x, Y = y, IsWall = x == 2 && y < 4 };
        var path = new MOvement.MySolver<MyPathNode, object>(grid).Search(new Vector2(0, 0), new Vector2(4, 0), null).ToList();
        Assert.Same(grid[0, 0], path.First());
        Assert.Same(grid[4, 0], path.Last());
        Assert.Contains(grid[2, 4], path); // through the only gap
        for (int i = 1; i < path.Count; i++)
        {
            Assert.False(path[i].IsWall);
            Assert.Equal(1, System.Math.Max(System.Math.Abs(path[i].X - path[i - 1].X), System.Math.Abs(path[i].Y - path[i - 1].Y)));
        }
        // Straight and diagonal steps cost their length, so an open grid gives a shortest path.
        grid[2, 0].IsWall = grid[2, 1].IsWall = grid[2, 2].IsWall = grid[2, 3].IsWall = false;
        Assert.Equal(6, new MOvement.MySolver<MyPathNode, object>(grid).Search(new Vector2(0, 0), new Vector2(5, 3), null).Count);
        grid[3, 0].IsWall = grid[3, 1].IsWall = grid[4, 1].IsWall = grid[5, 1].IsWall = true;
        Assert.Null(new MOvement.MySolver<MyPathNode, object>(grid).Search(new Vector2(0, 0), new Vector2(4, 0), null));
    }

    [Fact]
    public void EachChairIsPairedWithTheTableItFaces()
    {
        Play.ToGame();
        var vac = Player.Find("World").GetComponent<VacancyScript>();
        string Cell(GameObject o) => o.GetComponent<objectsScript>().oldRow + "," + o.GetComponent<objectsScript>().oldCol;
        string Pairs() => string.Join(" ", vac.ChairToCustomer.Select((c, i) => c.name + Cell(c) + ">" + Cell(vac.TableToCustomer[i])));
        // front chairs face (row, col - 1) and come first, back chairs face (row, col + 1)
        Assert.Equal("fchair21,18>21,17 fchair18,18>18,17 bchair21,15>21,16 bchair18,15>18,16", Pairs());
        Assert.Same(vac.TableToCustomer[0], vac.ChairToCustomer[0].GetComponent<objectsScript>().tableName);

        // a flipped front chair faces (row - 1, col), where there is no table
        Game.levelIndices = 8;
        Play.Do("click World DesignbuttonProcess.DesignClick");
        vac.ChairToCustomer[0].GetComponent<SpriteRenderer>().flipX = true;
        Play.Do("click World DesignbuttonProcess.CloseDesignScene");
        Assert.Equal("fchair18,18>18,17 bchair21,15>21,16 bchair18,15>18,16", Pairs());
        Assert.Equal("21,17", Cell(Player.Find("otherObjects").GetComponent<ObjectsAdding>().AllObjectTable.Single()));
    }

    [Fact]
    public void HappinessSetsTheCounterWaitAndStaysWithin0And100()
    {
        foreach (var (happy, wait) in new[] { (0f, "100"), (80f, "80"), (90f, "50"), (100f, "30") })
        {
            Play.ToGame();
            Game.HappyCount = happy;
            Play.Do("wait 1.5");
            Assert.Equal(wait, First("endTimer"));
        }
        // the last game: a fed customer leaves HappyCount at 100 (customers who find no chair
        // leave sad meanwhile, so it is set back to 100 each frame until the happy face shows)
        Serve(4);
        for (int i = 0; i < 1500 && Player.Find("HappyMood(Clone)") == null; i++)
        {
            Game.HappyCount = 100;
            Play.Do("frames 1");
        }
        Assert.NotNull(Player.Find("HappyMood(Clone)"));
        Assert.Equal(100, Game.HappyCount);

        Play.ToGame();
        Assert.NotNull(RunUntil("SadMood(Clone)", 1500));
        Assert.Equal(0, Game.HappyCount);
    }
}
