using UnityEngine;
using Xunit;

public class TitleTests : GameTest
{
    [Fact]
    public void NewGameWritesTheStartingSaveAndOpensIntro()
    {
        Host host = Launch(("Days", 7), ("Element1", 2));

        Press(host, "StartGame");

        Assert.Equal("Intro", host.SceneName);
        Assert.Equal(3, PlayerPrefs.GetInt("MonkeyCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("Days"));
        Assert.Equal(3, PlayerPrefs.GetInt("ActionCounts"));
        for (int i = 1; i <= 4; i++)
            Assert.Equal(0, PlayerPrefs.GetInt("Banana" + i, -1));
        Assert.Equal(1, PlayerPrefs.GetInt("Stageprogress"));
        Assert.Equal(15, PlayerPrefs.GetInt("Deadline"));
        Assert.Equal(100, PlayerPrefs.GetInt("DayCountK"));
        Assert.Equal(0, PlayerPrefs.GetInt("Element1", -1));
        int[] str = { 10, 11, 12 }, def = { 11, 11, 11 }, hp = { 12, 11, 10 };
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(str[i], PlayerPrefs.GetInt("StatMonkeySTR" + i));
            Assert.Equal(def[i], PlayerPrefs.GetInt("StatMonkeyDEF" + i));
            Assert.Equal(hp[i], PlayerPrefs.GetInt("StatMonkeyHP" + i));
        }
    }
}
