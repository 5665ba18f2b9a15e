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
        // The seeded Days 7 and Element1 2 show that a new game overwrites earlier save values.
        Assert.Equal(15, PlayerPrefs.GetInt("Deadline"));
        Assert.Equal(100, PlayerPrefs.GetInt("DayCountK"));
        Assert.Equal(0, PlayerPrefs.GetInt("Element1", -1));
        // Each array holds one stat for monkeys 0 to 2; for example, monkey 0 expects STR 10, DEF
        // 11 and HP 12.
        int[] str = { 10, 11, 12 }, def = { 11, 11, 11 }, hp = { 12, 11, 10 };
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(str[i], PlayerPrefs.GetInt("StatMonkeySTR" + i));
            Assert.Equal(def[i], PlayerPrefs.GetInt("StatMonkeyDEF" + i));
            Assert.Equal(hp[i], PlayerPrefs.GetInt("StatMonkeyHP" + i));
        }
    }

    [Fact]
    public void ContinueOpensMainWithTheSaveOnlyPastTheFirstDay()
    {
        Host host = Launch(("Days", 1));
        Press(host, "Continue");
        // A save on day 1 counts as no progress, so Continue leaves the Title scene open.
        Assert.Equal("Title", host.SceneName);

        host = Launch(("Days", 4), ("Deadline", 15), ("MonkeyCount", 4), ("Banana2", 2));
        Press(host, "Continue");

        Assert.Equal("Main", host.SceneName);
        // Days and Deadline together form "Day : 4 (15)", MonkeyCount 4 gives "1/4", and Banana2
        // gives the "X 2" banana count.
        Assert.Equal("Day : 4 (15)", host.Text("Days"));
        Assert.Equal("1/4", host.Text("Pages"));
        Assert.Equal("X 2", host.Text("FireBanana"));
    }

    [Fact]
    public void QuitGameEndsTheProgram()
    {
        Host host = Launch();

        Press(host, "QuitGame");

        Assert.False(host.Running);
    }

    [Fact]
    public void IntroTypesSixLinesChangesPicturesAndOpensMain()
    {
        string[] lines =
        {
            "ในป่าแห่งหนึ่งมีลิงกลุ่มหนึ่งอยู่ด้วยกันอย่างสงบสุข",
            "แต่อยู่มาวันหนึ่ง...",
            "กลุ่มลิงก็ถูกบุกรุกโดยกลุ่มสัตว์ร้าย",
            "ทำให้เหล่าลิงถูกยึดอาณาเขตไปจนหมด",
            "ดังนั้นเหล่าลิงจึงต้องลุกขึ้นสู้",
            "เพื่อทวงผืนแผ่นดินกลับคืนมา",
        };
        Host host = Launch();
        Press(host, "StartGame");

        for (int line = 0; line < 6; line++)
        {
            if (line > 0)
                Press(host, "Continue");
            Assert.Equal(line % 2 == 0 ? lines[line] : lines[line - 1] + "\n" + lines[line], host.Text("CutsceneText"));
            Assert.True(host.Shown("Skip"));
            Assert.True(host.Shown("Scene" + (line / 2 + 1)));
            Assert.Equal(line >= 2 && line < 4, host.Shown("Scene2"));
        }
        // By the last line the first picture has been hidden.
        Assert.False(host.Shown("Scene1"));
        Press(host, "Continue");

        Assert.Equal("Main", host.SceneName);
        Assert.Equal("Day : 1 (15)", host.Text("Days"));
        Assert.Equal("Action Count : 3", host.Text("Actions"));
        Assert.Equal("1/3", host.Text("Pages"));
        // These are monkey 0's starting stats, and the Element label stays empty.
        Assert.Equal("STR : 10\n\nDEF : 11\n\nHP : 12\t\tElement : ", host.Text("MonkeyStat"));
    }
}
