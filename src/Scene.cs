/*
 * Title-screen controls: button handlers that write a fresh save and open the intro, continue to
 * the main scene once a save has reached day 2, quit, load the title scene, and play two sound
 * effects.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class Scene : MonoBehaviour
{
    public AudioSource click;
    public AudioSource eating;
    int i;
    int days;

    void Start()
    {
        // Read once at start; Continue decides from this value.
        days = PlayerPrefs.GetInt("Days", 1);
    }

    void Update()
    {
        
    }

    /// <summary>
    /// Overwrites the save with new-game values: three monkeys with fixed starting stats, three
    /// actions, no bananas, stage 1, every monkey free and without an element.
    /// </summary>
    public void StartGame()
    {
        PlayerPrefs.SetInt("Days", 1);
        PlayerPrefs.SetInt("ActionCounts", 3);
        PlayerPrefs.SetInt("MonkeyCount", 3);
        PlayerPrefs.SetInt("Banana1", 0);
        PlayerPrefs.SetInt("Banana2", 0);
        PlayerPrefs.SetInt("Banana3", 0);
        PlayerPrefs.SetInt("Banana4", 0);
        PlayerPrefs.SetInt("StatMonkeySTR0", 10);
        PlayerPrefs.SetInt("StatMonkeySTR1", 11);
        PlayerPrefs.SetInt("StatMonkeySTR2", 12);
        PlayerPrefs.SetInt("StatMonkeyDEF0", 11);
        PlayerPrefs.SetInt("StatMonkeyDEF1", 11);
        PlayerPrefs.SetInt("StatMonkeyDEF2", 11);
        PlayerPrefs.SetInt("StatMonkeyHP0", 12);
        PlayerPrefs.SetInt("StatMonkeyHP1", 11);
        PlayerPrefs.SetInt("StatMonkeyHP2", 10);
        PlayerPrefs.SetInt("Stageprogress", 1);
        PlayerPrefs.SetInt("Deadline", 15);
        // 100 keeps MainUnit's DayCount - k == 2 check from firing until an assembly sets a real
        // start day.
        PlayerPrefs.SetInt("DayCountK", 100);
        for (i = 0; i < 10; i++)
        {
            PlayerPrefs.SetInt("Assemble" + i, 2);
        }
        for (i = 0; i < 10; i++)
        {
            PlayerPrefs.SetInt("Element" + i, 0);
        }
        PlayerPrefs.SetInt("AssembleStatus", 2);
        //Goes to prologue
        SceneManager.LoadScene("Intro");
    }

    public void QuitGame()
    {
        //Exit the game
        Application.Quit();
    }

    public void ClickEffect()
    {
        click.Play();
    }

    public void EatingEffect()
    {
        eating.Play();
    }

    public void GameOverBT()
    {
        SceneManager.LoadScene("Title");
    }

    public void Continue()
    {
        // A save still on day 1 does nothing, so Continue only works after at least one day has
        // passed.
        if (days >= 2)
        {
            SceneManager.LoadScene("Main");
        }
    }
}
