using Xunit;

public class SmokeTests
{
    [Fact]
    public void SplashLeadsToTheRestaurant()
    {
        Play.ToGame();
        Assert.Equal("GameScene", Play.Do("scene"));
    }
}
