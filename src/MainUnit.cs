/*
 * Runs the roster screen: Start loads up to ten monkeys' stats, elements and assembly flags from
 * PlayerPrefs, Update redraws the current monkey's page and icons every frame, and the public
 * methods answer UI buttons. Assembly locks one monkey and spends an action; two days later Update
 * appends two monkeys that copy its stats. A stage button opens a confirm dialog, the matching Yes
 * handler switches to selection mode, and the Select handlers take three distinct monkeys, save
 * them and the whole roster to PlayerPrefs, and load a combat scene.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class MainUnit : MonoBehaviour {
    /// <summary>
    /// Shared game state; this class reads DayCount and the four banana counts from it and reads
    /// and decrements ActionCount.
    /// </summary>
    public MainText BGMain;
    /// <summary>
    /// Index of the monkey shown on the current page; Next_Page and Back_Page keep it between 0 and
    /// j - 1.
    /// </summary>
    public int i;
    /// <summary>
    /// Number of monkeys in the roster, default 3; each finished assembly adds 2, and
    /// Assemble_Check refuses once j + 2 would pass the 10 array slots.
    /// </summary>
    public int j;
    /// <summary>
    /// Day count saved when an assembly starts; Update adds the new monkeys when BGMain.DayCount -
    /// k equals 2.
    /// </summary>
    public int k;
    /// <summary>
    /// Index of the monkey being assembled, whose STR, DEF and HP the two new monkeys copy.
    /// </summary>
    public int l;
    /// <summary>
    /// Loop counter reused by every loop in the class.
    /// </summary>
    public int x=0;
    /// <summary>
    /// Roster indices of the first, second and third picks for a battle, used to reject picking the
    /// same monkey twice.
    /// </summary>
    public int Monkey01 = 0;
    public int Monkey02 = 0;
    public int Monkey03 = 0;
    /// <summary>
    /// Which pick comes next during stage selection: 1, 2 or 3; the third pick loads the combat
    /// scene.
    /// </summary>
    public int o = 1;
    public Text Pages;
    public Text MonkeyStat;
    public Text Alert;
    public Text AlertChoice;
    public Image NoneElem;
    public Image FireElem;
    public Image IceElem;
    public Image ThunderElem;
    public Image Stage02BT;
    public Image Stage03BT;
    public Image Stage04BT;
    public Image Stage05BT;
    public Image Busy;
    public Image FeedMenu;
    public  Image AlertBox;
    public Image AlertBoxChoice;
    public Button YesAssemble;
    public Button YesStage;
    public Button YesStage2;
    public Button YesStage3;
    public Button YesStage4;
    public Button YesStage5;
    public Button FeedBT;
    public Button AssembleBT;
    public Button SelectBT;
    public Button SelectBT2;
    public Button SelectBT3;
    public Button SelectBT4;
    public Button SelectBT5;
    public Button SkipDayBT;
    /// <summary>
    /// Per-slot stats for up to ten monkeys; only the first j entries belong to real monkeys.
    /// </summary>
    public int[] STR = new int[10];
    public int[] DEF = new int[10];
    public int[] HP = new int[10];
    /// <summary>
    /// Per-monkey assembly flag: 1 while that monkey is assembling, 2 when free.
    /// </summary>
    public int[] Assemble = new int[10];
    /// <summary>
    /// Per-monkey element: 0 none, 1 fire, 2 ice, 3 thunder, matching the four icons toggled in
    /// Update.
    /// </summary>
    public int[] Element = new int[10];
    /// <summary>
    /// Global assembly state: 1 while an assembly is running, 2 when none is.
    /// </summary>
    public int AssembleCheck;
    /// <summary>
    /// Highest unlocked stage; Update shows stage buttons 2 through this value.
    /// </summary>
    public int StageProgress;

    void Start()
    {
        // Defaults cover a first run with no saved keys: three monkeys, no assembly started.
        j = PlayerPrefs.GetInt("MonkeyCount", 3);
        k = PlayerPrefs.GetInt("DayCountK", 1);
        l = PlayerPrefs.GetInt("AssembleMonkeyNumber", 0);
        
        // Only the first j monkeys are loaded; the remaining slots stay at 0 until an assembly
        // fills them.
        for (x = 0; x < j; x++)
        {
            STR[x] = PlayerPrefs.GetInt("StatMonkeySTR" + x, 10);
            DEF[x] = PlayerPrefs.GetInt("StatMonkeyDEF" + x, 10);
            HP[x] = PlayerPrefs.GetInt("StatMonkeyHP" + x, 10);
        }

        // All ten flags are read whatever j is, defaulting to 2 (free).
        for(x = 0; x < 10; x++)
        {
            Assemble[x] = PlayerPrefs.GetInt("Assemble" + x, 2);
        }
        for (x = 0; x < 10; x++)
        {
            Element[x] = PlayerPrefs.GetInt("Element" + x, 0);
        }
        

        // The action count is handed to BGMain, which owns it; Assemble_Select decrements it
        // there.
        BGMain.ActionCount = PlayerPrefs.GetInt("ActionCounts", 3);
        AssembleCheck = PlayerPrefs.GetInt("AssembleStatus", 2);
        StageProgress = PlayerPrefs.GetInt("Stageprogress", 1);
        // With no assembly running, every saved Assemble flag is written back as 2; the array
        // loaded above keeps the values it read.
        if (AssembleCheck == 2)
        {
            for(x = 0; x < 10; x++)
            {
                PlayerPrefs.SetInt("Assemble" + x, 2);
            }
        }
    }
   
    void Update()
    {
        // Page label is one-based: i = 0 with j = 3 shows "1/3".
        Pages.text = (i + 1) + "/" + j;
        MonkeyStat.text = "STR : "+ STR[i] + "\n\nDEF : "+ DEF[i] + "\n\nHP : "+ HP[i] + "\t\tElement : ";

        // Exactly one element icon is shown; a value outside 0..3 leaves the icons as they were.
        if (Element[i] == 0)
        {
            NoneElem.gameObject.SetActive(true);
            FireElem.gameObject.SetActive(false);
            IceElem.gameObject.SetActive(false);
            ThunderElem.gameObject.SetActive(false);
        }
        else if (Element[i] == 1)
        {
            FireElem.gameObject.SetActive(true);
            NoneElem.gameObject.SetActive(false);
            IceElem.gameObject.SetActive(false);
            ThunderElem.gameObject.SetActive(false);
        }
        else if (Element[i] == 2)
        {
            IceElem.gameObject.SetActive(true);
            FireElem.gameObject.SetActive(false);
            NoneElem.gameObject.SetActive(false);
            ThunderElem.gameObject.SetActive(false);
        }
        else if (Element[i] == 3)
        {
            ThunderElem.gameObject.SetActive(true);
            IceElem.gameObject.SetActive(false);
            FireElem.gameObject.SetActive(false);
            NoneElem.gameObject.SetActive(false);
        }

        //When new monkey is available
        if (BGMain.DayCount - k == 2)
        {
            // Example: an assembly started on day 4 sets k = 4, so on day 6 the difference is 2
            // and this block runs. k becomes 0 in memory and 100 in the save, so after a reload
            // the test cannot pass again below day 102.
            k = 0;
            PlayerPrefs.SetInt("DayCountK", 100);
            AssembleCheck = 2;
            // Frees the assembling monkey and the global state, so Busy clears and a new assembly
            // is allowed.
            Assemble[l] = 2;
            PlayerPrefs.SetInt("AssembleStatus", AssembleCheck);
            Alert.text = "New monkey now arrived !!";
            SkipDayBT.gameObject.SetActive(false);
            AlertBox.gameObject.SetActive(true);
            // The two new monkeys go into slots j and j + 1 with monkey l's stats and no element;
            // e.g. j = 3, l = 1 fills slots 3 and 4 with monkey 1's stats.
            STR[j] = STR[l];
            STR[j+1] = STR[l];
            DEF[j] = DEF[l];
            DEF[j+1] = DEF[l];
            HP[j] = HP[l];
            HP[j+1] = HP[l];
            Element[j] = 0;
            Element[j+1] = 0;
            // Saves only the two new slots; the count is saved right after so Start will load
            // them.
            for (x = j; x < j + 2; x++)
            {
                PlayerPrefs.SetInt("StatMonkeySTR" + x, STR[x]);
                PlayerPrefs.SetInt("StatMonkeyDEF" + x, DEF[x]);
                PlayerPrefs.SetInt("StatMonkeyHP" + x, HP[x]);
                PlayerPrefs.SetInt("Element" + x, Element[x]);
            }
            j = j + 2;
            PlayerPrefs.SetInt("MonkeyCount", j);
        }
        // Buttons are only turned on here, never off, so unlocked stages stay visible.
        if (StageProgress == 2)
        {
            Stage02BT.gameObject.SetActive(true);
        }
        else if (StageProgress == 3)
        {
            Stage02BT.gameObject.SetActive(true);
            Stage03BT.gameObject.SetActive(true);
        }
        else if (StageProgress == 4)
        {
            Stage02BT.gameObject.SetActive(true);
            Stage03BT.gameObject.SetActive(true);
            Stage04BT.gameObject.SetActive(true);
        }
        else if (StageProgress == 5)
        {
            Stage02BT.gameObject.SetActive(true);
            Stage03BT.gameObject.SetActive(true);
            Stage04BT.gameObject.SetActive(true);
            Stage05BT.gameObject.SetActive(true);
        }
        //check the monkey
        if (Assemble[i] == 2 || AssembleCheck == 2)
        {
            // Busy is hidden when this monkey is free or when no assembly is running at all.
            Busy.gameObject.SetActive(false);
        }
        else
        {
            // Reached only when an assembly is running and this monkey's flag is not 2.
            Busy.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Advances one page, stopping at the last monkey (index j - 1).
    /// </summary>
    public void Next_Page()
    {
        if (i != j - 1)
            i++;
    }
    
    /// <summary>
    /// Goes back one page, stopping at index 0.
    /// </summary>
    public void Back_Page()
    {
        if (i != 0)
            i--;
    }

    /// <summary>
    /// Starts assembly with the monkey on the current page, but only when none is running. Marks it
    /// busy, spends one action, records today in k for the two-day check in Update, and saves the
    /// status, start day, monkey index and action count.
    /// </summary>
    public void Assemble_Select()
    {
        if (AssembleCheck == 2)
        {
            l = i;
            Assemble[i] = 1;
            PlayerPrefs.SetInt("Assemble" + i, 1);
            Busy.gameObject.SetActive(true);
            BGMain.ActionCount--;
            k = BGMain.DayCount;
            AssembleCheck = 1;
            PlayerPrefs.SetInt("AssembleStatus", AssembleCheck);
            PlayerPrefs.SetInt("DayCountK", k);
            PlayerPrefs.SetInt("AssembleMonkeyNumber", l);
            PlayerPrefs.SetInt("ActionCounts", BGMain.ActionCount);
        }
    }

    /// <summary>
    /// Refuses when an assembly is already running or the roster cannot take two more monkeys (e.g.
    /// j = 9 gives 11 &gt; 10). Otherwise opens the confirm dialog with the assemble Yes button
    /// shown and the stage Yes button hidden.
    /// </summary>
    public void Assemble_Check()
    {
        if(AssembleCheck == 1 || j + 2 > 10)
        {
            Alert.text = "Cannot use anymore";
            AlertBox.gameObject.SetActive(true);
        }
        else
        {
            AlertChoice.text = "Are you sure?";
            AlertBoxChoice.gameObject.SetActive(true);
            YesAssemble.gameObject.SetActive(true);
            YesStage.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Only the monkey currently assembling is blocked; any other opens the feed menu.
    /// </summary>
    public void Feeding_Check()
    {
        if(Assemble[i] == 1 && AssembleCheck == 1)
        {
            Alert.text = "Cannot feed this monkey";
            AlertBox.gameObject.SetActive(true);
        }
        else
        {
            FeedMenu.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Handles a pick for stage 1. Each call records the current monkey as the next of three picks;
    /// the third distinct pick saves everything the battle needs and loads the "Combat" scene.
    /// </summary>
    public void Select_Stage()
    {
        if (Assemble[i] == 1 && AssembleCheck == 1)
        {
            Alert.text = "Cannot select this monkey";
            AlertBox.gameObject.SetActive(true);
        }
        else 
        {
            // The first pick has no duplicate check; later picks compare against the earlier
            // indices.
            if (o == 1)
            {
                Monkey01 = i;
                PlayerPrefs.SetInt("DeadCheck1", Monkey01);
                PlayerPrefs.SetInt("Monkey01STR", STR[i]);
                PlayerPrefs.SetInt("Monkey01DEF", DEF[i]);
                PlayerPrefs.SetInt("Monkey01HP", HP[i]);
                o++;
                Alert.text = "Complete";
                AlertBox.gameObject.SetActive(true);
            }
            else if (o == 2 && i != Monkey01)
            {
                // Reached only when o is 2 and this monkey differs from the first pick.
                Monkey02 = i;
                PlayerPrefs.SetInt("DeadCheck2", Monkey02);
                PlayerPrefs.SetInt("Monkey02STR", STR[i]);
                PlayerPrefs.SetInt("Monkey02DEF", DEF[i]);
                PlayerPrefs.SetInt("Monkey02HP", HP[i]);
                o++;
                Alert.text = "Complete";
                AlertBox.gameObject.SetActive(true);
            }
            else if (o == 3 && i != Monkey01 && i != Monkey02)
            {
                // Reached only when o is 3 and this monkey differs from both earlier picks.
                Monkey03 = i;
                PlayerPrefs.SetInt("DeadCheck3", Monkey03);
                PlayerPrefs.SetInt("Monkey03STR", STR[i]);
                PlayerPrefs.SetInt("Monkey03DEF", DEF[i]);
                PlayerPrefs.SetInt("Monkey03HP", HP[i]);
                // All ten element slots are saved, not just the first j.
                for (x = 0; x < 10; x++)
                {
                    PlayerPrefs.SetInt("Element" + x, Element[x]);
                }
                // Banana counts are copied from BGMain into the save so the combat scene can read
                // them.
                PlayerPrefs.SetInt("Banana1", BGMain.NormalBananaCount);
                PlayerPrefs.SetInt("Banana2", BGMain.FireBananaCount);
                PlayerPrefs.SetInt("Banana3", BGMain.IceBananaCount);
                PlayerPrefs.SetInt("Banana4", BGMain.ThunderBananaCount);
                // Each feed saves its monkey's stats too; the whole roster is saved again here
                // before the battle reads it.
                for (x = 0; x < j; x++)
                {
                    PlayerPrefs.SetInt("StatMonkeySTR" + x, STR[x]);
                    PlayerPrefs.SetInt("StatMonkeyDEF" + x, DEF[x]);
                    PlayerPrefs.SetInt("StatMonkeyHP" + x, HP[x]);
                }
                SceneManager.LoadScene("Combat");
            }
            else
            {
                // Also reached when the current monkey matches an earlier pick; o stays unchanged,
                // so picking another monkey continues.
                Alert.text = "Already selected this monkey";
                AlertBox.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Opens the confirm dialog for stage 1 if enough monkeys are usable. AssembleCheck - 2 is 0
    /// when idle and -1 while assembling, so the busy monkey is not counted: j = 3 while assembling
    /// gives 2 and is refused.
    /// </summary>
    public void Stage_Select()
    {
        if ((j + (AssembleCheck - 2)) >= 3)
        {
            AlertChoice.text = "Do you want to challenge this stage?";
            AlertBoxChoice.gameObject.SetActive(true);
            YesAssemble.gameObject.SetActive(false);
            YesStage.gameObject.SetActive(true);
        }
        else
        {
            Alert.text = "You should have at least 3 monkeys.";
            AlertBox.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Same check as Stage_Select, but the dialog shows the stage 2 Yes button.
    /// </summary>
    public void Stage_Select2()
    {
        if ((j + (AssembleCheck - 2)) >= 3)
        {
            AlertChoice.text = "Do you want to challenge this stage?";
            AlertBoxChoice.gameObject.SetActive(true);
            YesAssemble.gameObject.SetActive(false);
            YesStage2.gameObject.SetActive(true);
        }
        else
        {
            Alert.text = "You should have at least 3 monkeys.";
            AlertBox.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Same check as Stage_Select, but the dialog shows the stage 3 Yes button.
    /// </summary>
    public void Stage_Select3()
    {
        if ((j + (AssembleCheck - 2)) >= 3)
        {
            AlertChoice.text = "Do you want to challenge this stage?";
            AlertBoxChoice.gameObject.SetActive(true);
            YesAssemble.gameObject.SetActive(false);
            YesStage3.gameObject.SetActive(true);
        }
        else
        {
            Alert.text = "You should have at least 3 monkeys.";
            AlertBox.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Same check as Stage_Select, but the dialog shows the stage 4 Yes button.
    /// </summary>
    public void Stage_Select4()
    {
        if ((j + (AssembleCheck - 2)) >= 3)
        {
            AlertChoice.text = "Do you want to challenge this stage?";
            AlertBoxChoice.gameObject.SetActive(true);
            YesAssemble.gameObject.SetActive(false);
            YesStage4.gameObject.SetActive(true);
        }
        else
        {
            Alert.text = "You should have at least 3 monkeys.";
            AlertBox.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Same check as Stage_Select, but the dialog shows the stage 5 Yes button.
    /// </summary>
    public void Stage_Select5()
    {
        if ((j + (AssembleCheck - 2)) >= 3)
        {
            AlertChoice.text = "Do you want to challenge this stage?";
            AlertBoxChoice.gameObject.SetActive(true);
            YesAssemble.gameObject.SetActive(false);
            YesStage5.gameObject.SetActive(true);
        }
        else
        {
            Alert.text = "You should have at least 3 monkeys.";
            AlertBox.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Switches to selection mode for stage 1: feed and assemble buttons are hidden and the stage 1
    /// select button is shown.
    /// </summary>
    public void Yes_Stage()
    {
        Alert.text = "Select 3 monkeys to fight!!";
        AlertBox.gameObject.SetActive(true);
        FeedBT.gameObject.SetActive(false);
        AssembleBT.gameObject.SetActive(false);
        SelectBT.gameObject.SetActive(true);
    }
    /// <summary>
    /// Selection mode for stage 2, showing its select button.
    /// </summary>
    public void Yes_Stage2()
    {
        Alert.text = "Select 3 monkeys to fight!!";
        AlertBox.gameObject.SetActive(true);
        FeedBT.gameObject.SetActive(false);
        AssembleBT.gameObject.SetActive(false);
        SelectBT2.gameObject.SetActive(true);
    }
    /// <summary>
    /// Selection mode for stage 3, showing its select button.
    /// </summary>
    public void Yes_Stage3()
    {
        Alert.text = "Select 3 monkeys to fight!!";
        AlertBox.gameObject.SetActive(true);
        FeedBT.gameObject.SetActive(false);
        AssembleBT.gameObject.SetActive(false);
        SelectBT3.gameObject.SetActive(true);
    }
    /// <summary>
    /// Selection mode for stage 4, showing its select button.
    /// </summary>
    public void Yes_Stage4()
    {
        Alert.text = "Select 3 monkeys to fight!!";
        AlertBox.gameObject.SetActive(true);
        FeedBT.gameObject.SetActive(false);
        AssembleBT.gameObject.SetActive(false);
        SelectBT4.gameObject.SetActive(true);
    }
    /// <summary>
    /// Selection mode for stage 5, showing its select button.
    /// </summary>
    public void Yes_Stage5()
    {
        Alert.text = "Select 3 monkeys to fight!!";
        AlertBox.gameObject.SetActive(true);
        FeedBT.gameObject.SetActive(false);
        AssembleBT.gameObject.SetActive(false);
        SelectBT5.gameObject.SetActive(true);
    }

    /// <summary>
    /// Same three-pick flow as Select_Stage, ending in the "Combat2" scene.
    /// </summary>
    public void Select_Stage02()
    {
        if (Assemble[i] == 1 && AssembleCheck == 1)
        {
            Alert.text = "Cannot select this monkey";
            AlertBox.gameObject.SetActive(true);
        }
        else
        {
            if (o == 1)
            {
                Monkey01 = i;
                PlayerPrefs.SetInt("DeadCheck1", Monkey01);
                PlayerPrefs.SetInt("Monkey01STR", STR[i]);
                PlayerPrefs.SetInt("Monkey01DEF", DEF[i]);
                PlayerPrefs.SetInt("Monkey01HP", HP[i]);
                o++;
                Alert.text = "Complete";
                AlertBox.gameObject.SetActive(true);
            }
            else if (o == 2 && i != Monkey01)
            {
                Monkey02 = i;
                PlayerPrefs.SetInt("DeadCheck2", Monkey02);
                PlayerPrefs.SetInt("Monkey02STR", STR[i]);
                PlayerPrefs.SetInt("Monkey02DEF", DEF[i]);
                PlayerPrefs.SetInt("Monkey02HP", HP[i]);
                o++;
                Alert.text = "Complete";
                AlertBox.gameObject.SetActive(true);
            }
            else if (o == 3 && i != Monkey01 && i != Monkey02)
            {
                Monkey03 = i;
                PlayerPrefs.SetInt("DeadCheck3", Monkey03);
                PlayerPrefs.SetInt("Monkey03STR", STR[i]);
                PlayerPrefs.SetInt("Monkey03DEF", DEF[i]);
                PlayerPrefs.SetInt("Monkey03HP", HP[i]);
                for (x = 0; x < 10; x++)
                {
                    PlayerPrefs.SetInt("Element" + x, Element[x]);
                }
                PlayerPrefs.SetInt("Banana1", BGMain.NormalBananaCount);
                PlayerPrefs.SetInt("Banana2", BGMain.FireBananaCount);
                PlayerPrefs.SetInt("Banana3", BGMain.IceBananaCount);
                PlayerPrefs.SetInt("Banana4", BGMain.ThunderBananaCount);
                for (x = 0; x < j; x++)
                {
                    PlayerPrefs.SetInt("StatMonkeySTR" + x, STR[x]);
                    PlayerPrefs.SetInt("StatMonkeyDEF" + x, DEF[x]);
                    PlayerPrefs.SetInt("StatMonkeyHP" + x, HP[x]);
                }
                SceneManager.LoadScene("Combat2");
            }
            else
            {
                Alert.text = "Already selected this monkey";
                AlertBox.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same three-pick flow as Select_Stage, ending in the "Combat3" scene.
    /// </summary>
    public void Select_Stage03()
    {
        if (Assemble[i] == 1 && AssembleCheck == 1)
        { 
            Alert.text = "Cannot select this monkey";
            AlertBox.gameObject.SetActive(true);
        }
        else
        {
            if (o == 1)
            {
                Monkey01 = i;
                PlayerPrefs.SetInt("DeadCheck1", Monkey01);
                PlayerPrefs.SetInt("Monkey01STR", STR[i]);
                PlayerPrefs.SetInt("Monkey01DEF", DEF[i]);
                PlayerPrefs.SetInt("Monkey01HP", HP[i]);
                o++;
                Alert.text = "Complete";
                AlertBox.gameObject.SetActive(true);
            }
            else if (o == 2 && i != Monkey01)
            {
                Monkey02 = i;
                PlayerPrefs.SetInt("DeadCheck2", Monkey02);
                PlayerPrefs.SetInt("Monkey02STR", STR[i]);
                PlayerPrefs.SetInt("Monkey02DEF", DEF[i]);
                PlayerPrefs.SetInt("Monkey02HP", HP[i]);
                o++;
                Alert.text = "Complete";
                AlertBox.gameObject.SetActive(true);
            }
            else if (o == 3 && i != Monkey01 && i != Monkey02)
            {
                Monkey03 = i;
                PlayerPrefs.SetInt("DeadCheck3", Monkey03);
                PlayerPrefs.SetInt("Monkey03STR", STR[i]);
                PlayerPrefs.SetInt("Monkey03DEF", DEF[i]);
                PlayerPrefs.SetInt("Monkey03HP", HP[i]);
                for (x = 0; x < 10; x++)
                {
                    PlayerPrefs.SetInt("Element" + x, Element[x]);
                }
                PlayerPrefs.SetInt("Banana1", BGMain.NormalBananaCount);
                PlayerPrefs.SetInt("Banana2", BGMain.FireBananaCount);
                PlayerPrefs.SetInt("Banana3", BGMain.IceBananaCount);
                PlayerPrefs.SetInt("Banana4", BGMain.ThunderBananaCount);
                for (x = 0; x < j; x++)
                {
                    PlayerPrefs.SetInt("StatMonkeySTR" + x, STR[x]);
                    PlayerPrefs.SetInt("StatMonkeyDEF" + x, DEF[x]);
                    PlayerPrefs.SetInt("StatMonkeyHP" + x, HP[x]);
                }
                SceneManager.LoadScene("Combat3");
            }
            else
            {
                Alert.text = "Already selected this monkey";
                AlertBox.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same three-pick flow as Select_Stage, ending in the "Combat4" scene.
    /// </summary>
    public void Select_Stage04()
    {
        if (Assemble[i] == 1 && AssembleCheck == 1)
        {
            Alert.text = "Cannot select this monkey";
            AlertBox.gameObject.SetActive(true);
        }
        else
        {
            if (o == 1)
            {
                Monkey01 = i;
                PlayerPrefs.SetInt("DeadCheck1", Monkey01);
                PlayerPrefs.SetInt("Monkey01STR", STR[i]);
                PlayerPrefs.SetInt("Monkey01DEF", DEF[i]);
                PlayerPrefs.SetInt("Monkey01HP", HP[i]);
                o++;
                Alert.text = "Complete";
                AlertBox.gameObject.SetActive(true);
            }
            else if (o == 2 && i != Monkey01)
            {
                Monkey02 = i;
                PlayerPrefs.SetInt("DeadCheck2", Monkey02);
                PlayerPrefs.SetInt("Monkey02STR", STR[i]);
                PlayerPrefs.SetInt("Monkey02DEF", DEF[i]);
                PlayerPrefs.SetInt("Monkey02HP", HP[i]);
                o++;
                Alert.text = "Complete";
                AlertBox.gameObject.SetActive(true);
            }
            else if (o == 3 && i != Monkey01 && i != Monkey02)
            {
                Monkey03 = i;
                PlayerPrefs.SetInt("DeadCheck3", Monkey03);
                PlayerPrefs.SetInt("Monkey03STR", STR[i]);
                PlayerPrefs.SetInt("Monkey03DEF", DEF[i]);
                PlayerPrefs.SetInt("Monkey03HP", HP[i]);
                for (x = 0; x < 10; x++)
                {
                    PlayerPrefs.SetInt("Element" + x, Element[x]);
                }
                PlayerPrefs.SetInt("Banana1", BGMain.NormalBananaCount);
                PlayerPrefs.SetInt("Banana2", BGMain.FireBananaCount);
                PlayerPrefs.SetInt("Banana3", BGMain.IceBananaCount);
                PlayerPrefs.SetInt("Banana4", BGMain.ThunderBananaCount);
                for (x = 0; x < j; x++)
                {
                    PlayerPrefs.SetInt("StatMonkeySTR" + x, STR[x]);
                    PlayerPrefs.SetInt("StatMonkeyDEF" + x, DEF[x]);
                    PlayerPrefs.SetInt("StatMonkeyHP" + x, HP[x]);
                }
                SceneManager.LoadScene("Combat4");
            }
            else
            {
                Alert.text = "Already selected this monkey";
                AlertBox.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same three-pick flow as Select_Stage, ending in the "Combat5" scene.
    /// </summary>
    public void Select_Stage05()
    {
        if (Assemble[i] == 1 && AssembleCheck == 1)
        {
            Alert.text = "Cannot select this monkey";
            AlertBox.gameObject.SetActive(true);
        }
        else
        {
            if (o == 1)
            {
                Monkey01 = i;
                PlayerPrefs.SetInt("DeadCheck1", Monkey01);
                PlayerPrefs.SetInt("Monkey01STR", STR[i]);
                PlayerPrefs.SetInt("Monkey01DEF", DEF[i]);
                PlayerPrefs.SetInt("Monkey01HP", HP[i]);
                o++;
                Alert.text = "Complete";
                AlertBox.gameObject.SetActive(true);
            }
            else if (o == 2 && i != Monkey01)
            {
                Monkey02 = i;
                PlayerPrefs.SetInt("DeadCheck2", Monkey02);
                PlayerPrefs.SetInt("Monkey02STR", STR[i]);
                PlayerPrefs.SetInt("Monkey02DEF", DEF[i]);
                PlayerPrefs.SetInt("Monkey02HP", HP[i]);
                o++;
                Alert.text = "Complete";
                AlertBox.gameObject.SetActive(true);
            }
            else if (o == 3 && i != Monkey01 && i != Monkey02)
            {
                Monkey03 = i;
                PlayerPrefs.SetInt("DeadCheck3", Monkey03);
                PlayerPrefs.SetInt("Monkey03STR", STR[i]);
                PlayerPrefs.SetInt("Monkey03DEF", DEF[i]);
                PlayerPrefs.SetInt("Monkey03HP", HP[i]);
                for (x = 0; x < 10; x++)
                {
                    PlayerPrefs.SetInt("Element" + x, Element[x]);
                }
                PlayerPrefs.SetInt("Banana1", BGMain.NormalBananaCount);
                PlayerPrefs.SetInt("Banana2", BGMain.FireBananaCount);
                PlayerPrefs.SetInt("Banana3", BGMain.IceBananaCount);
                PlayerPrefs.SetInt("Banana4", BGMain.ThunderBananaCount);
                for (x = 0; x < j; x++)
                {
                    PlayerPrefs.SetInt("StatMonkeySTR" + x, STR[x]);
                    PlayerPrefs.SetInt("StatMonkeyDEF" + x, DEF[x]);
                    PlayerPrefs.SetInt("StatMonkeyHP" + x, HP[x]);
                }
                SceneManager.LoadScene("Combat5");
            }
            else
            {
                Alert.text = "Already selected this monkey";
                AlertBox.gameObject.SetActive(true);
            }
        }
    }
}
