/*
 * Tracks the day, the actions left and four banana stocks. Start restores them from PlayerPrefs,
 * and every change is saved at once. Update redraws the labels each frame and moves to the next
 * day when actions run out. It loads "GameOver" when the day reaches the deadline or BGMain.j is
 * zero. Each feed method spends one banana and one action to raise the stat arrays of BGMain at
 * index BGMain.i, and Element limits each entry to one kind of special banana.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class MainText : MonoBehaviour
{
    public MainUnit BGMain;
    public int DayCount;
    public int Deadline;
    /// <summary>
    /// Skip_Day in MainButton sets this to 0, which makes the next Update end the day.
    /// </summary>
    public int ActionCount = 3; //Day end when 0

    public int NormalBananaCount;
    public int FireBananaCount;
    public int IceBananaCount;
    public int ThunderBananaCount;

    public Text Days;
    public Text Actions;
    public Text NormalBanana;
    public Text FireBanana;
    public Text IceBanana;
    public Text ThunderBanana;

    // Start is called before the first frame update
    void Start()
    {
        // The defaults apply only when no key is saved, so a fresh game starts on day 1 of a
        // 15-day deadline with 3 actions and no bananas.
        Deadline = PlayerPrefs.GetInt("Deadline", 15);

        DayCount = PlayerPrefs.GetInt("Days", 1);
        ActionCount = PlayerPrefs.GetInt("ActionCounts", 3);
        NormalBananaCount = PlayerPrefs.GetInt("Banana1", 0);
        FireBananaCount = PlayerPrefs.GetInt("Banana2", 0);
        IceBananaCount = PlayerPrefs.GetInt("Banana3", 0);
        ThunderBananaCount = PlayerPrefs.GetInt("Banana4", 0);
    }
    

    // Update is called once per frame
    void Update()
    {
        Days.text = "Day : " + DayCount + " (" + Deadline + ")";
        Actions.text = "Action Count : " + ActionCount;
        NormalBanana.text = "X " + NormalBananaCount;
        FireBanana.text = "X " + FireBananaCount;
        IceBanana.text = "X " + IceBananaCount;
        ThunderBanana.text = "X " + ThunderBananaCount;

        // The labels are drawn before this check, so "Action Count : 0" shows for one frame before
        // the reset to 3.
        if (ActionCount == 0)
        {
            DayCount++;

            PlayerPrefs.SetInt("Days", DayCount);
            ActionCount = 3;
            PlayerPrefs.SetInt("ActionCounts", ActionCount);

        }

        // This is an equality test, so with Deadline 15 the scene changes as soon as DayCount
        // becomes 15.
        if (DayCount == Deadline || BGMain.j == 0)
        {
            SceneManager.LoadScene("GameOver");
        }
    }

    /// <summary>
    /// Adds 1 to STR, DEF and HP, and does nothing when the stock is 0. The saved keys carry the
    /// index, e.g. "StatMonkeySTR2" for index 2.
    /// </summary>
    public void NormalBanana_Feed()
    {
        if (NormalBananaCount > 0)
        {
            BGMain.STR[BGMain.i] += 1;
            BGMain.DEF[BGMain.i] += 1;
            BGMain.HP[BGMain.i] += 1;

            NormalBananaCount -= 1;
            ActionCount -= 1;

            PlayerPrefs.SetInt("ActionCounts", ActionCount);
            PlayerPrefs.SetInt("StatMonkeySTR" + BGMain.i, BGMain.STR[BGMain.i]);
            PlayerPrefs.SetInt("StatMonkeyDEF" + BGMain.i, BGMain.DEF[BGMain.i]);
            PlayerPrefs.SetInt("StatMonkeyHP" + BGMain.i, BGMain.HP[BGMain.i]);
            PlayerPrefs.SetInt("Banana1", NormalBananaCount);
        }
    }

    public void FireBanana_Feed()
    {
        // Any Element other than 2 or 3 passes, so an entry already at 1 can take more fire
        // bananas, each adding 4 STR.
        if (FireBananaCount > 0 && BGMain.Element[BGMain.i] != 2 && BGMain.Element[BGMain.i] != 3)
        {
            BGMain.STR[BGMain.i] += 4;
            BGMain.Element[BGMain.i] = 1;

            FireBananaCount -= 1;
            ActionCount -= 1;

            PlayerPrefs.SetInt("ActionCounts", ActionCount);
            PlayerPrefs.SetInt("StatMonkeySTR" + BGMain.i, BGMain.STR[BGMain.i]);
            PlayerPrefs.SetInt("Element" + BGMain.i, BGMain.Element[BGMain.i]);
            PlayerPrefs.SetInt("Banana2", FireBananaCount);
        }
        else if (BGMain.Element[BGMain.i] == 2 || BGMain.Element[BGMain.i] == 3)
        {
            BGMain.AlertBox.gameObject.SetActive(true);
            BGMain.Alert.text = "You can feed just 1 special banana";
        }
    }

    /// <summary>
    /// Follows the same rule as FireBanana_Feed, with element 2 and DEF.
    /// </summary>
    public void IceBanana_Feed()
    {
        if (IceBananaCount > 0 && BGMain.Element[BGMain.i] != 1 && BGMain.Element[BGMain.i] != 3)
        {
            BGMain.DEF[BGMain.i] += 4;
            BGMain.Element[BGMain.i] = 2;

            IceBananaCount -= 1;
            ActionCount -= 1;

            PlayerPrefs.SetInt("ActionCounts", ActionCount);
            PlayerPrefs.SetInt("StatMonkeyDEF" + BGMain.i, BGMain.DEF[BGMain.i]);
            PlayerPrefs.SetInt("Element" + BGMain.i, BGMain.Element[BGMain.i]);
            PlayerPrefs.SetInt("Banana3", IceBananaCount);
        }
        else if (BGMain.Element[BGMain.i] == 1 || BGMain.Element[BGMain.i] == 3)
        {
            BGMain.AlertBox.gameObject.SetActive(true);
            BGMain.Alert.text = "You can feed just 1 special banana";
        }
    }

    /// <summary>
    /// Follows the same rule again, with element 3 and HP.
    /// </summary>
    public void ThunderBanana_Feed()
    {
        if (ThunderBananaCount > 0 && BGMain.Element[BGMain.i] != 1 && BGMain.Element[BGMain.i] != 2)
        {
            BGMain.HP[BGMain.i] += 4;
            BGMain.Element[BGMain.i] = 3;

            ThunderBananaCount -= 1;
            ActionCount -= 1;

            PlayerPrefs.SetInt("ActionCounts", ActionCount);
            PlayerPrefs.SetInt("StatMonkeyHP" + BGMain.i, BGMain.HP[BGMain.i]);
            PlayerPrefs.SetInt("Element" + BGMain.i, BGMain.Element[BGMain.i]);
            PlayerPrefs.SetInt("Banana4", ThunderBananaCount);
        }
        else if (BGMain.Element[BGMain.i] == 1 || BGMain.Element[BGMain.i] == 2)
        {
            BGMain.AlertBox.gameObject.SetActive(true);
            BGMain.Alert.text = "You can feed just 1 special banana";
        }
    }
}
