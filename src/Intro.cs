/*
 * Plays the intro by typing the current entry of script one character every 0.1 seconds in a
 * coroutine, then showing the Skip button. Continue advances the shared index con, clears the text
 * and swaps the shown image before entries 2 and 4, and loads the "Main" scene after the sixth
 * entry. The button is hidden while a line is typing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class Intro : MonoBehaviour
{
    public Text CutsceneText;
    public Button Skip;
    public Image Scene1;
    public Image Scene2;
    public Image Scene3;
    string[] script =
    {
        "ในป่าแห่งหนึ่งมีลิงกลุ่มหนึ่งอยู่ด้วยกันอย่างสงบสุข", //0
        "แต่อยู่มาวันหนึ่ง...", //1
        "กลุ่มลิงก็ถูกบุกรุกโดยกลุ่มสัตว์ร้าย", //2
        "ทำให้เหล่าลิงถูกยึดอาณาเขตไปจนหมด", //3
        "ดังนั้นเหล่าลิงจึงต้องลุกขึ้นสู้", //4
        "เพื่อทวงผืนแผ่นดินกลับคืนมา", //5
    };
    /// <summary>
    /// Index into script of the line being typed. Continue only starts a new line while it is below
    /// 6, so the array is never read past its end.
    /// </summary>
    int con = 0;

    // Start is called before the first frame update
    void Start()
    {
        Skip.gameObject.SetActive(false);
        StartCoroutine(Cutscene());
        
    }

    IEnumerator Cutscene()
    {
        for (int i = 0; i < script[con].Length; i++)
        {
            CutsceneText.text += script[con][i];

            yield return new WaitForSeconds(0.1f);
        }
        Skip.gameObject.SetActive(true);
    }

    public void Continue()
    {
        con++;

        CutsceneText.text += "\n";

        // Clearing before entries 2 and 4 splits the six lines into three pages of two, one per
        // image.
        if (con == 2 || con == 4)
        {
            CutsceneText.text = "";
        }

        if (con == 2)
        {
            Scene1.gameObject.SetActive(false);
            Scene2.gameObject.SetActive(true);
        }

        if (con == 4)
        {
            Scene2.gameObject.SetActive(false);
            Scene3.gameObject.SetActive(true);
        }

        if (con == 6)
        {
            SceneManager.LoadScene("Main");
        }

        if (con < 6)
        {
            StartCoroutine(Cutscene());
        }
        Skip.gameObject.SetActive(false);
    }
}
