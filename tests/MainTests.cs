/*
 * Exercises the Main scene through the Host: paging the roster, feeding bananas, counting actions
 * and days up to the deadline, trips that later add copies of a monkey, and picking a team for a
 * stage. Every test starts from Continue, which is a new game moved to day 2, plus the listed save
 * changes. The tests that call Restart check that this state survives a new start of the program
 * through the PlayerPrefs file. With no changes, the new game shows three roster pages.
 */
using UnityEngine;
using Xunit;

public class MainTests : GameTest
{
    [Fact]
    public void ClickAndEatingPlayTheirSounds()
    {
        Host host = Continue();
        // Clears the sounds so far, so that only the two effects appear, in the order they were
        // pressed.
        host.Screen();

        Press(host, "ClickEffect", "EatingEffect");

        Assert.Contains("Played: click, eating", host.Screen());
    }

    [Fact]
    public void PagesStopAtBothEndsAndShowEachMonkey()
    {
        // Element1 set to 1 shows the second monkey with FireElem.
        Host host = Continue(("Element1", 1));

        // Back_Page on the first page stays at 1/3. Later, the second Next_Page from 2/3 stays at
        // 3/3.
        Press(host, "Back_Page");
        Assert.Equal("1/3", host.Text("Pages"));
        Assert.True(host.Shown("NoneElem"));

        Press(host, "Next_Page");
        Assert.Equal("2/3", host.Text("Pages"));
        Assert.StartsWith("STR : 11\n\nDEF : 11\n\nHP : 11", host.Text("MonkeyStat"));
        Assert.True(host.Shown("FireElem"));
        Assert.False(host.Shown("NoneElem"));

        Press(host, "Next_Page", "Next_Page");
        Assert.Equal("3/3", host.Text("Pages"));
    }

    [Fact]
    public void TheThirdActionOrSkipDayEndsTheDayAndTheDeadlineEndsTheGame()
    {
        Host host = Continue(("ActionCounts", 1), ("Banana1", 1));
        Assert.Equal("Day : 2 (15)", host.Text("Days"));
        Assert.Equal("Action Count : 1", host.Text("Actions"));
        Assert.Equal("X 1", host.Text("NormalBanana"));

        // Starting from one action, a feed is expected to bring the count to 3 and move the day on
        // to 3.
        Press(host, "Feeding_Check", "NormalBanana_Feed");
        Assert.Equal("Day : 3 (15)", host.Text("Days"));
        Assert.Equal("Action Count : 3", host.Text("Actions"));
        Assert.Equal("X 0", host.Text("NormalBanana"));

        Press(host, "Skip_Day");
        Assert.Equal("Day : 4 (15)", host.Text("Days"));
        Assert.Equal(4, PlayerPrefs.GetInt("Days"));

        // Day 14, with a deadline of 15, makes Skip_Day end the game.
        host = Continue(("Days", 14));
        Press(host, "Skip_Day");
        Assert.Equal("GameOver", host.SceneName);
        Press(host, "GameOverBT");
        Assert.Equal("Title", host.SceneName);

        // Launch is used here, not Continue, because Continue asserts Main; a save with no monkeys
        // goes straight to GameOver.
        host = Launch(("Days", 5), ("MonkeyCount", 0));
        Press(host, "Continue");
        Assert.Equal("GameOver", host.SceneName);
    }

    [Fact]
    public void EachBananaRaisesItsStatAndAMonkeyTakesOneElement()
    {
        Host host = Continue(("Banana1", 1), ("Banana2", 1), ("Banana3", 2), ("Banana4", 1));
        Press(host, "Feeding_Check");
        Assert.True(host.Shown("FeedMenu"));

        Press(host, "NormalBanana_Feed");
        Assert.StartsWith("STR : 11\n\nDEF : 12\n\nHP : 13", host.Text("MonkeyStat"));
        Assert.Equal("Action Count : 2", host.Text("Actions"));
        Assert.Equal("X 0", host.Text("NormalBanana"));

        // The fire banana raises STR from 11 to 15 on the same monkey that was just fed the normal
        // one.
        Press(host, "FireBanana_Feed");
        Assert.StartsWith("STR : 15\n\nDEF : 12\n\nHP : 13", host.Text("MonkeyStat"));
        Assert.True(host.Shown("FireElem"));
        Assert.Equal("X 0", host.Text("FireBanana"));

        // A second special banana for the same monkey is refused: its stats stay the same and the
        // Ice count stays at 2.
        Press(host, "IceBanana_Feed");
        Assert.Equal("You can feed just 1 special banana", host.Text("Alert"));
        Assert.StartsWith("STR : 15\n\nDEF : 12", host.Text("MonkeyStat"));
        Assert.Equal("X 2", host.Text("IceBanana"));

        Press(host, "Next_Page", "IceBanana_Feed");
        Assert.StartsWith("STR : 11\n\nDEF : 15\n\nHP : 11", host.Text("MonkeyStat"));
        Assert.True(host.Shown("IceElem"));

        Press(host, "Next_Page", "ThunderBanana_Feed");
        Assert.StartsWith("STR : 12\n\nDEF : 11\n\nHP : 14", host.Text("MonkeyStat"));
        Assert.True(host.Shown("ThunderElem"));
    }

    [Fact]
    public void ATripBringsTwoCopiesOfTheMonkeyTwoDaysLater()
    {
        // The second monkey gets STR 20 so that its copies can be recognised.
        Host host = Continue(("StatMonkeySTR1", 20));
        Press(host, "Next_Page", "Assemble_Check");
        Assert.Equal("Are you sure?", host.Text("AlertChoice"));

        // The trip costs an action and marks the monkey Busy. A Busy monkey cannot be fed, so the
        // feed menu stays hidden.
        Press(host, "Assemble_Select");
        Assert.True(host.Shown("Busy"));
        Assert.Equal("Action Count : 2", host.Text("Actions"));
        Press(host, "Feeding_Check");
        Assert.Equal("Cannot feed this monkey", host.Text("Alert"));
        Assert.False(host.Shown("FeedMenu"));

        // One skipped day is not enough; after the second one, two copies join at pages 4 and 5.
        Press(host, "Skip_Day");
        Assert.Equal("2/3", host.Text("Pages"));
        Press(host, "Skip_Day");

        Assert.Equal("New monkey now arrived !!", host.Text("Alert"));
        Assert.Equal("2/5", host.Text("Pages"));
        Assert.False(host.Shown("Busy"));
        Press(host, "Next_Page", "Next_Page");
        Assert.StartsWith("STR : 20\n\nDEF : 11\n\nHP : 11", host.Text("MonkeyStat"));
        Press(host, "Next_Page");
        Assert.Equal("5/5", host.Text("Pages"));
        Assert.StartsWith("STR : 20\n\nDEF : 11\n\nHP : 11", host.Text("MonkeyStat"));
    }

    [Fact]
    public void ATripIsRefusedWhileOneRunsOrWhenTheRosterWouldOverflow()
    {
        Host host = Continue(("AssembleStatus", 1), ("DayCountK", 2));
        Press(host, "Assemble_Check");
        Assert.Equal("Cannot use anymore", host.Text("Alert"));
        Assert.False(host.Shown("YesAssemble"));

        // A roster of 9 is also refused. host.Press is called directly because the helper asserts
        // a null answer.
        host = Continue(("MonkeyCount", 9));
        Press(host, "Assemble_Check");
        Assert.Equal("Cannot use anymore", host.Text("Alert"));
        Assert.Equal("The YesAssemble button is hidden now.", host.Press("Assemble_Select"));
    }

    [Fact]
    public void TheThirdPickSavesTheTeamAndOpensTheBattle()
    {
        Host host = Continue(("Banana3", 1));
        // The page is left on the second monkey, and the stage prompt does not reset it.
        Press(host, "Next_Page", "Feeding_Check", "IceBanana_Feed", "Stage_Select");
        Assert.Equal("Do you want to challenge this stage?", host.Text("AlertChoice"));
        Press(host, "Yes_Stage");
        Assert.Equal("Select 3 monkeys to fight!!", host.Text("Alert"));
        Assert.False(host.Shown("FeedBT"));

        // The picks fall on pages 2 and 3, then two Back_Page presses stop at page 1. The picks
        // are saved zero-based as DeadCheck 1, 2 and 0, and the Monkey01 keys copy the first pick,
        // the one fed ice.
        Press(host, "Select_Stage", "Next_Page", "Select_Stage", "Back_Page", "Back_Page", "Select_Stage");

        Assert.Equal("Combat", host.SceneName);
        Assert.Equal(1, PlayerPrefs.GetInt("DeadCheck1"));
        Assert.Equal(2, PlayerPrefs.GetInt("DeadCheck2"));
        Assert.Equal(0, PlayerPrefs.GetInt("DeadCheck3"));
        Assert.Equal(15, PlayerPrefs.GetInt("Monkey01DEF"));
        Assert.Equal(12, PlayerPrefs.GetInt("Monkey02STR"));
        Assert.Equal(12, PlayerPrefs.GetInt("Monkey03HP"));
        Assert.Equal(15, PlayerPrefs.GetInt("StatMonkeyDEF1"));
        Assert.Equal(2, PlayerPrefs.GetInt("Element1"));
        Assert.Equal(0, PlayerPrefs.GetInt("Banana3"));
    }

    [Fact]
    public void StagePickRefusesTooFewFreeMonkeysAndWrongPicks()
    {
        // With three monkeys and one of them away, the stage pick is refused, and the other stage
        // buttons are hidden too.
        Host host = Continue(("AssembleStatus", 1), ("Assemble1", 1), ("DayCountK", 2));
        Press(host, "Stage_Select");
        Assert.Equal("You should have at least 3 monkeys.", host.Text("Alert"));
        Assert.False(host.Shown("YesStage"));
        Assert.Equal("The Stage02BT button is hidden now.", host.Press("Stage_Select2"));

        host = Continue(("AssembleStatus", 1), ("Assemble1", 1), ("DayCountK", 2), ("MonkeyCount", 4));
        // Picking the same first monkey twice is refused as a repeat.
        Press(host, "Stage_Select", "Yes_Stage", "Select_Stage", "Select_Stage");
        Assert.Equal("Already selected this monkey", host.Text("Alert"));
        // The away second monkey cannot be picked.
        Press(host, "Next_Page", "Select_Stage");
        Assert.Equal("Cannot select this monkey", host.Text("Alert"));
        Press(host, "Next_Page", "Select_Stage");
        Assert.Equal("Complete", host.Text("Alert"));
        Assert.Equal("Main", host.SceneName);
    }

    [Fact]
    public void TheAwayMonkeyStaysAwayAfterARestart()
    {
        Host host = Continue(("MonkeyCount", 4));
        // MonkeyCount 4 leaves room for the trip. The second monkey leaves, and the later checks
        // happen on its page after a restart.
        Press(host, "Next_Page", "Assemble_Check", "Assemble_Select");

        host = Restart();
        Press(host, "Next_Page");
        Assert.True(host.Shown("Busy"));
        Press(host, "Feeding_Check");
        Assert.Equal("Cannot feed this monkey", host.Text("Alert"));
        Press(host, "Stage_Select", "Yes_Stage", "Select_Stage");
        Assert.Equal("Cannot select this monkey", host.Text("Alert"));
    }

    [Fact]
    public void ARestartKeepsTheNewDayAndWhatWasFed()
    {
        Host host = Continue(("ActionCounts", 1), ("Banana1", 1), ("Banana2", 1));
        Press(host, "Feeding_Check", "NormalBanana_Feed");
        Press(host, "Next_Page", "FireBanana_Feed");

        host = Restart();

        Assert.Equal("Day : 3 (15)", host.Text("Days"));
        Assert.Equal("Action Count : 2", host.Text("Actions"));
        Assert.StartsWith("STR : 11\n\nDEF : 12\n\nHP : 13", host.Text("MonkeyStat"));
        Assert.Equal("X 0", host.Text("NormalBanana"));
        Press(host, "Next_Page");
        Assert.StartsWith("STR : 15\n\nDEF : 11", host.Text("MonkeyStat"));
        Assert.True(host.Shown("FireElem"));
        Assert.Equal("X 0", host.Text("FireBanana"));
    }

    [Fact]
    public void TheNewMonkeysArriveOnceWithTheStatsOfTheOneThatWent()
    {
        // Slots 3 and 4 have elements in the save before the copies arrive there, so the test can
        // see whether the copies keep them.
        Host host = Continue(("StatMonkeySTR1", 20), ("Element3", 2), ("Element4", 1));
        Press(host, "Next_Page", "Assemble_Check", "Assemble_Select", "Skip_Day", "Skip_Day");

        host = Restart();

        Assert.Equal("1/5", host.Text("Pages"));
        Press(host, "Next_Page", "Next_Page", "Next_Page");
        // The copy on page 4 shows an empty element and NoneElem, and a fire banana is not refused
        // with the one-special alert.
        Assert.Equal("STR : 20\n\nDEF : 11\n\nHP : 11\t\tElement : ", host.Text("MonkeyStat"));
        Assert.True(host.Shown("NoneElem"));
        Press(host, "Feeding_Check", "FireBanana_Feed");
        Assert.NotEqual("You can feed just 1 special banana", host.Text("Alert"));
        Press(host, "Next_Page");
        Assert.True(host.Shown("NoneElem"));
        // The second copy, at slot 4, also has no element and has saved STR 20.
        Assert.Equal(20, PlayerPrefs.GetInt("StatMonkeySTR4"));
    }
}
