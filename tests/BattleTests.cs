/*
 * Drives whole battles through the Host. Each test writes a save of monkeys and stage progress,
 * continues to Main, opens a stage and picks three roster slots by paging, then presses attack
 * handlers on the battle scene. After the win or lose button, the assertions read PlayerPrefs and
 * Main's texts: bananas paid, day, deadline, progress, which monkeys were removed, and how
 * specials move the lizards' HP sliders. All the helpers store monkey number i under keys ending
 * in i.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BattleTests : GameTest
{
    /// <summary>
    /// The five stage numbers, so that a theory runs once for each stage.
    /// </summary>
    public static readonly TheoryData<int> Stages = new() { 1, 2, 3, 4, 5 };

    /// <summary>
    /// The tuples are (STR, DEF, HP, element). Three Strong fighters are expected to win in three
    /// attacks, while a Weak one has 1 HP and no STR or DEF.
    /// </summary>
    static readonly (int, int, int, int) Strong = (500, 100, 100, 0), Weak = (0, 0, 1, 0);

    /// <summary>
    /// Continues a save holding the given monkeys (STR, DEF, HP, element) with the stage open,
    /// picks the given roster slots for it on Main and returns the host on the battle.
    /// </summary>
    static Host Battle(int stage, int[] picks, params (int str, int def, int hp, int element)[] monkeys)
        => Battle(stage, picks, new (string, int)[0], monkeys);

    /// <summary>The same, with more keys in the save.</summary>
    static Host Battle(int stage, int[] picks, (string, int)[] more, params (int str, int def, int hp, int element)[] monkeys)
    {
        // The extra keys come first and Continue writes them in list order, so any of them that
        // repeats MonkeyCount, Stageprogress or Deadline is overwritten by the value here.
        var save = new List<(string, int)>(more) { ("MonkeyCount", monkeys.Length), ("Stageprogress", stage), ("Deadline", 50) };
        // Monkey i is stored under four keys ending in i; for example, monkey 2's HP goes under
        // StatMonkeyHP2.
        for (int i = 0; i < monkeys.Length; i++)
        {
            save.Add(("StatMonkeySTR" + i, monkeys[i].str));
            save.Add(("StatMonkeyDEF" + i, monkeys[i].def));
            save.Add(("StatMonkeyHP" + i, monkeys[i].hp));
            save.Add(("Element" + i, monkeys[i].element));
        }
        Host host = Continue(save.ToArray());
        // Stage 1's handlers carry no number (Stage_Select, Yes_Stage), while stage 3 uses
        // Stage_Select3 and Yes_Stage3.
        string number = stage == 1 ? "" : stage.ToString();
        Press(host, "Stage_Select" + number, "Yes_Stage" + number);
        // page follows the zero-based page shown across all the picks, so each pick only pages by
        // its distance from the last one. Picks {2, 1, 0} press Next_Page twice and select, then
        // Back_Page and select, then Back_Page and select.
        int page = 0;
        foreach (int pick in picks)
        {
            for (; page < pick; page++)
                Press(host, "Next_Page");
            for (; page > pick; page--)
                Press(host, "Back_Page");
            // The pick handlers also differ: Select_Stage for stage 1, but Select_Stage04 for
            // stage 4.
            Press(host, stage == 1 ? "Select_Stage" : "Select_Stage0" + stage);
        }
        // The third pick must already have opened the battle, for example Combat3 for stage 3.
        Assert.Equal("Combat" + number, host.SceneName);
        return host;
    }

    /// <summary>Attacks until the win or the lose screen shows.</summary>
    static void Fight(Host host)
    {
        // Both end screens are checked before every press because ATKBT is hidden once the fight
        // ends, and Press fails on a hidden button. The cap of 30 stops a fight that never ends.
        for (int turn = 0; turn < 30 && !host.Shown("WinUI") && !host.Shown("loseUI"); turn++)
            Press(host, "AttackBT");
    }

    /// <summary>Ten monkeys: slot i has HP 30 + i and element i % 3 + 1, but for the given ones.</summary>
    static (int, int, int, int)[] Roster(params (int slot, (int, int, int, int) monkey)[] picked)
    {
        // Default slots make each monkey recognisable later; for example, slot 4 is (10, 10, 34,
        // 2), since 4 % 3 + 1 = 2.
        var monkeys = new (int, int, int, int)[10];
        for (int i = 0; i < 10; i++)
            monkeys[i] = (10, 10, 30 + i, i % 3 + 1);
        foreach (var (slot, monkey) in picked)
            monkeys[slot] = monkey;
        return monkeys;
    }

    static void AssertRoster(params int[] slots)
    {
        // The saved roster must hold exactly the given original slots, in that order, matched by
        // the HP and element that Roster gave them. For example, AssertRoster(3, …) expects HP 33
        // and element 1 at index 0.
        Assert.Equal(slots.Length, PlayerPrefs.GetInt("MonkeyCount"));
        for (int i = 0; i < slots.Length; i++)
        {
            Assert.Equal(30 + slots[i], PlayerPrefs.GetInt("StatMonkeyHP" + i));
            Assert.Equal(slots[i] % 3 + 1, PlayerPrefs.GetInt("Element" + i));
        }
    }

    /// <summary>
    /// Columns: stage, the bonus banana key expected at 1 (or null), and Stageprogress and Deadline
    /// after the win.
    /// </summary>
    [Theory]
    [InlineData(1, null, 2, 50)]
    [InlineData(2, "Banana2", 3, 25)]
    [InlineData(3, "Banana3", 4, 32)]
    [InlineData(4, "Banana4", 5, 40)]
    [InlineData(5, "Banana4", 5, 50)]
    public void AWonStagePaysItsBananasAndMovesTheGameOn(int stage, string bonus, int progress, int deadline)
    {
        Host host = Battle(stage, new[] { 0, 1, 2 }, Strong, Strong, Strong);
        // Screen clears the sounds played so far, so the later look shows only what the win
        // played.
        host.Screen();

        Press(host, "AttackBT", "AttackBT", "AttackBT");

        Assert.True(host.Shown("WinUI"));
        Assert.False(host.Shown("ATKBT"));
        Assert.Contains("Winsound", host.Screen());
        Press(host, "Clear_Stage");
        Assert.Equal(stage == 1 ? 3 : 2, PlayerPrefs.GetInt("Banana1"));
        if (bonus != null)
            Assert.Equal(1, PlayerPrefs.GetInt(bonus));
        // Continue left the save on day 2, and the win moves it on to day 3.
        Assert.Equal(3, PlayerPrefs.GetInt("Days"));
        Assert.Equal(progress, PlayerPrefs.GetInt("Stageprogress"));
        Assert.Equal(deadline, PlayerPrefs.GetInt("Deadline"));
        // Stages 1 to 4 return to Main with the new day and deadline. Stage 5 ends on ClearGame,
        // and its GameOverBT leads back to Title.
        if (stage < 5)
        {
            Assert.Equal("Main", host.SceneName);
            Assert.Equal("Day : 3 (" + deadline + ")", host.Text("Days"));
            return;
        }
        Assert.Equal("ClearGame", host.SceneName);
        Press(host, "GameOverBT");
        Assert.Equal("Title", host.SceneName);
    }

    [Fact]
    public void ALostStageMovesTheDayOnAndRemovesTheFallen()
    {
        // The fourth monkey is not picked, so after the loss it should be the only one left.
        Host host = Battle(1, new[] { 0, 1, 2 }, Weak, Weak, Weak, (40, 41, 42, 0));

        Press(host, "AttackBT", "AttackBT", "AttackBT");

        Assert.True(host.Shown("loseUI"));
        Assert.Contains("losesound", host.Screen());
        Press(host, "Lose_Stage");
        Assert.Equal("Main", host.SceneName);
        Assert.Equal("Day : 3 (50)", host.Text("Days"));
        // One page, with the fourth monkey's stats first, shows that all three fallen were
        // removed; Banana1 staying 0 shows a loss pays nothing.
        Assert.Equal("1/1", host.Text("Pages"));
        Assert.StartsWith("STR : 40\n\nDEF : 41\n\nHP : 42", host.Text("MonkeyStat"));
        Assert.Equal(0, PlayerPrefs.GetInt("Banana1"));
    }

    [Theory]
    [MemberData(nameof(Stages))]
    public void AWinRemovesTheFallenPickedOutOfOrderFromAFullRoster(int stage)
    {
        // Slots are picked in reverse order: slot 0 is strong and survives, while slots 1 and 2
        // are Weak and fall.
        Host host = Battle(stage, new[] { 2, 1, 0 }, Roster((0, (500, 100, 30, 1)), (1, Weak), (2, Weak)));
        Fight(host);

        Press(host, "Clear_Stage");

        Assert.Equal(stage < 5 ? "Main" : "ClearGame", host.SceneName);
        // The survivors keep their original order and close the gap left by slots 1 and 2.
        AssertRoster(0, 3, 4, 5, 6, 7, 8, 9);
    }

    [Theory]
    [MemberData(nameof(Stages))]
    public void ALossRemovesTheFallenPickedOutOfOrderFromAFullRoster(int stage)
    {
        // All three Weak fighters are picked out of order, and all of them fall.
        Host host = Battle(stage, new[] { 0, 2, 1 }, Roster((0, Weak), (1, Weak), (2, Weak)));
        Fight(host);
        Assert.True(host.Shown("loseUI"));

        Press(host, "Lose_Stage");

        Assert.Equal("Main", host.SceneName);
        AssertRoster(3, 4, 5, 6, 7, 8, 9);
    }

    [Theory]
    [MemberData(nameof(Stages))]
    public void TheMonkeyOnATripStaysMarkedWhenTheFightersBesideItFall(int stage)
    {
        (string, int)[] trip = { ("AssembleStatus", 1), ("AssembleMonkeyNumber", 2), ("Assemble2", 1), ("DayCountK", 2) };
        // Slots 0 and 3 are Weak and are picked along with slot 4. Slot 2 carries the trip marks
        // from the save. On the first pass slot 4 is Strong and the fight is won.
        var monkeys = new[] { Weak, (21, 10, 10, 0), (22, 10, 10, 0), Weak, Strong };
        foreach (string end in new[] { "Clear_Stage", "Lose_Stage" })
        {
            Host host = Battle(stage, new[] { 0, 3, 4 }, trip, monkeys);
            Fight(host);
            Press(host, end);

            host = Restart();
            Assert.Equal(1, PlayerPrefs.GetInt("AssembleMonkeyNumber"));
            // Next_Page is pressed after each slot's checks. Once slots 0 and 3 are gone, slot 2
            // has moved down to index 1, so the trip number and the Busy mark are expected to
            // follow it there.
            for (int slot = 0; slot < PlayerPrefs.GetInt("MonkeyCount"); slot++, Press(host, "Next_Page"))
            {
                Assert.StartsWith("STR : " + (slot == 0 ? 21 : slot == 1 ? 22 : 500), host.Text("MonkeyStat"));
                Assert.Equal(slot == 1, host.Shown("Busy"));
                Assert.Equal(slot == 1 ? 1 : 2, PlayerPrefs.GetInt("Assemble" + slot));
            }
            // The second pass makes slot 4 Weak, so the same picks lose and Lose_Stage is pressed.
            monkeys[4] = Weak;
        }
    }

    [Theory]
    [MemberData(nameof(Stages))]
    public void AFallenThirdMonkeyStillEndsTheRoundAndTheLizardsStrikeBack(int stage)
    {
        foreach (string third in new[] { "AttackBT", "SP_AttackBT" })
        {
            // The third fighter starts with HP 0. Whether it attacks or uses a special, the test
            // expects the first monkey's HP to drop and the lose screen to show.
            Host host = Battle(stage, new[] { 0, 1, 2 }, (10, 100, 100, 0), (10, 100, 100, 0), (10, 10, 0, 1));

            Press(host, "AttackBT", "AttackBT", third);

            Assert.True(host.Slider("MonkeyHP1").value < 100);
            Assert.True(host.Shown("loseUI"));
            Assert.False(host.Shown("ATKBT"));
        }
    }

    [Fact]
    public void StageOneKeepsTheElementOfTheFighterWhoSurvives()
    {
        // Only the third fighter, whose element is 3, should survive. Its element moves to index
        // 0, and Main shows ThunderElem for it.
        Host host = Battle(1, new[] { 0, 1, 2 }, (0, 0, 1, 1), (0, 0, 1, 2), (500, 100, 100, 3));
        Fight(host);

        Press(host, "Clear_Stage");

        Assert.Equal(1, PlayerPrefs.GetInt("MonkeyCount"));
        Assert.Equal(3, PlayerPrefs.GetInt("Element0"));
        Assert.True(host.Shown("ThunderElem"));
    }

    [Fact]
    public void StageOneRefusesASpecialOnlyForTheMonkeyWhoseTurnItIs()
    {
        Host host = Battle(1, new[] { 0, 1, 2 }, (0, 0, 1, 1), (1, 100, 100, 1), (1, 100, 100, 2));
        Press(host, "AttackBT", "AttackBT", "SP_AttackBT", "AttackBT", "SP_AttackBT");
        Assert.False(host.Shown("Monkey1"));
        // Clears the sounds so far, so that only the next special's sound shows.
        host.Screen();

        Press(host, "SP_AttackBT");

        Assert.False(host.Shown("AlertBox"));
        Assert.Contains("fireattacksound", host.Screen());
        Press(host, "SP_AttackBT");
        Assert.True(host.Shown("AlertBox"));
        Assert.Equal("Cannot use now", host.Text("AlertText"));
    }

    [Fact]
    public void StageTwoThunderOfTheSecondFighterUsesTheSiblingsMultiplier()
    {
        // The second fighter has element 3 and is the one to use the special, after one plain
        // attack.
        Host host = Battle(2, new[] { 0, 1, 2 }, Strong, (12, 100, 100, 3), Strong);

        Press(host, "AttackBT", "SP_AttackBT");

        Assert.Equal(17, host.Slider("LizardHP2").value);
        Assert.Equal(20, host.Slider("LizardHP3").value);
    }

    [Fact]
    public void StageFourSpecialsHitAsTheSiblingsDo()
    {
        // Three setups, each with a different fighter using a special; only the resulting lizard
        // HP values are checked.
        Host host = Battle(4, new[] { 0, 1, 2 }, (18, 100, 100, 1), Strong, (0, 100, 100, 0));
        Press(host, "AttackBT", "AttackBT", "AttackBT");

        Press(host, "SP_AttackBT");

        Assert.Equal(49, host.Slider("LizardHP2").value);
        Assert.Equal(51, host.Slider("LizardHP3").value);

        host = Battle(4, new[] { 0, 1, 2 }, Strong, (10, 100, 100, 1), Strong);

        Press(host, "AttackBT", "SP_AttackBT");

        Assert.Equal(51, host.Slider("LizardHP2").value);

        host = Battle(4, new[] { 0, 1, 2 }, (0, 100, 100, 0), (10, 100, 100, 3), Strong);

        Press(host, "AttackBT", "SP_AttackBT");

        Assert.Equal(58, host.Slider("LizardHP1").value);
    }

    [Fact]
    public void StageFiveSpecialsHitLizardTwoAsTheSiblingsDo()
    {
        Host host = Battle(5, new[] { 0, 1, 2 }, (10, 100, 100, 2), Strong, (40, 100, 100, 3));

        // The third fighter, which has element 3, uses a special first, and the first fighter,
        // which has element 2, uses one after it.
        Press(host, "AttackBT", "AttackBT", "SP_AttackBT");
        Assert.Equal(110, host.Slider("LizardHP2").value);
        Assert.Equal(119, host.Slider("LizardHP3").value);

        Press(host, "SP_AttackBT");
        Assert.Equal(109, host.Slider("LizardHP2").value);
    }
}
