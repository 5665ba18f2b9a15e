using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Drives one battle of three monkeys against three lizards. Turn state lives in fields, so the
/// attack coroutines and the stage-end methods share it.
/// </summary>
public class Combat : MonoBehaviour
{
    // sound effects
    public AudioSource ATKsound;
    public AudioSource fireattacksound;
    public AudioSource iceattacksound;
    public AudioSource thunderattacksound;
    public AudioSource Winsound;
    public AudioSource losesound;

    // buttons
    public Button ATKBT;
    public Button SPATKBT;
    public Button SettingUI;

    // lizards image
    public Image Lizard1;
    public Image Lizard2;
    public Image Lizard3;

    // monkeys image
    public Image Monkey1;
    public Image Monkey2;
    public Image Monkey3;

    // shows win or lose
    public Image WinUI;
    public Image loseUI;

    // alert box
    public Image AlertBox;

    // alert box text
    public Text AlertText;

    // Sliders
    public Slider LizardHP1;
    public Slider LizardHP2;
    public Slider LizardHP3;

    // Slider image
    public Image LizardHP1Bar;
    public Image LizardHP2Bar;
    public Image LizardHP3Bar;

    // Sliders
    public Slider MonkeyHP1;
    public Slider MonkeyHP2;
    public Slider MonkeyHP3;

    // Slider image
    public Image MonkeyHP1Bar;
    public Image MonkeyHP2Bar;
    public Image MonkeyHP3Bar;

    // monkey data
    private int Monkey1STR;
    private int Monkey2STR;
    private int Monkey3STR;

    private int Monkey1DEF;
    private int Monkey2DEF;
    private int Monkey3DEF;

    private int Monkey1HP;
    private int Monkey2HP;
    private int Monkey3HP;

    /// <summary>
    /// Roster arrays for the whole saved team, indexed by roster slot. Only the first MonkeyCount
    /// slots are loaded in Start and written back at stage end, so a roster of more than ten
    /// monkeys would run past the end of these arrays.
    /// </summary>
    public int[] STR = new int[10];
    public int[] DEF = new int[10];
    public int[] HP = new int[10];
    public int[] Element = new int[10];
    /// <summary>
    /// Filled nowhere in this class; the stage-end code writes the "Assemble" keys straight to
    /// PlayerPrefs instead.
    /// </summary>
    public int[] Assemble = new int[10];

    // lizard data
    private int[] LizardSTR = new int[3];
    private int[] LizardDEF = new int[3];
    private int[] LizardHP = new int[3];
    
    // fight order
    private int Enemyorder; // enemy order
    /// <summary>
    /// Whose turn it is among the three monkeys, 1 to 3. Monkey 3's action hands the turn to the
    /// lizards and resets this to 1.
    /// </summary>
    private int MKorder = 1; // monkey attack order

    // loop counters and the roster size
    private int x;
    private int i;
    private int MonkeyCount;

    // Day
    private int Day;

    // action
    private int Action;

    // SP use count
    private int SPusecount1 = 2;
    private int SPusecount2 = 2;
    private int SPusecount3 = 2;

    // banana
    private int banana;

    // deadcheckers
    private int deadcheck1;
    private int deadcheck2;
    private int deadcheck3;

    // assemble monkey number
    private int AssembleMonkeyNumber;

    // stage progress
    private int Stageprogress;

    // Attack animations
    public Animator attack1;
    public Animator attack2;
    public Animator attack3;

    // Special attack animations
    public Image fireattack;
    public Image iceattack;
    public Image thunderattack;

    // enemy attack animations
    public Animator enemyattack1;
    public Animator enemyattack2;
    public Animator enemyattack3;

    // Start is called before the first frame update
    void Start()
    {
        // Lizard stats
        // STR
        LizardSTR[0] = 16;
        LizardSTR[1] = 13;
        LizardSTR[2] = 13;

        // DEF
        LizardDEF[0] = 8;
        LizardDEF[1] = 7;
        LizardDEF[2] = 7;

        // HP
        LizardHP[0] = 14;
        LizardHP[1] = 14;
        LizardHP[2] = 16;

        // HP sliders values
        LizardHP1.maxValue = LizardHP[0];
        LizardHP1.value = LizardHP[0];
        LizardHP2.maxValue = LizardHP[1];
        LizardHP2.value = LizardHP[1];
        LizardHP3.maxValue = LizardHP[2];
        LizardHP3.value = LizardHP[2];

        // extracting stats
        Monkey1STR = PlayerPrefs.GetInt("Monkey01STR", 0);
        Monkey2STR = PlayerPrefs.GetInt("Monkey02STR", 0);
        Monkey3STR = PlayerPrefs.GetInt("Monkey03STR", 0);
        Monkey1DEF = PlayerPrefs.GetInt("Monkey01DEF", 0);
        Monkey2DEF = PlayerPrefs.GetInt("Monkey02DEF", 0);
        Monkey3DEF = PlayerPrefs.GetInt("Monkey03DEF", 0);
        Monkey1HP = PlayerPrefs.GetInt("Monkey01HP", 0);
        Monkey2HP = PlayerPrefs.GetInt("Monkey02HP", 0);
        Monkey3HP = PlayerPrefs.GetInt("Monkey03HP", 0);

        // HP sliders values
        MonkeyHP1.maxValue = Monkey1HP;
        MonkeyHP1.value = Monkey1HP;
        MonkeyHP2.maxValue = Monkey2HP;
        MonkeyHP2.value = Monkey2HP;
        MonkeyHP3.maxValue = Monkey3HP;
        MonkeyHP3.value = Monkey3HP;

        // day Load
        Day = PlayerPrefs.GetInt("Days", 1);

        // action load
        Action = PlayerPrefs.GetInt("ActionCounts", 3);

        // banana load
        banana = PlayerPrefs.GetInt("Banana1", 0);

        // Monkey count load
        MonkeyCount = PlayerPrefs.GetInt("MonkeyCount", 3);

        // Monkey stats load
        for (x = 0; x < MonkeyCount; x++)
        {
            STR[x] = PlayerPrefs.GetInt("StatMonkeySTR" + x, 10);
            DEF[x] = PlayerPrefs.GetInt("StatMonkeyDEF" + x, 10);
            HP[x] = PlayerPrefs.GetInt("StatMonkeyHP" + x, 10);
        }

        // Element type
        for (x = 0; x < 10; x ++)
        {
            Element[x] = PlayerPrefs.GetInt("Element" + x, 0);
        }

        // deadcheckers
        deadcheck1 = PlayerPrefs.GetInt("DeadCheck1", 10);
        deadcheck2 = PlayerPrefs.GetInt("DeadCheck2", 10);
        deadcheck3 = PlayerPrefs.GetInt("DeadCheck3", 10);

        // assemble monkey number
        AssembleMonkeyNumber = PlayerPrefs.GetInt("AssembleMonkeyNumber", 1);

        // stage progess
        Stageprogress = PlayerPrefs.GetInt("Stageprogress", 1);
    }

    // Update is called once per frame
    void Update()
    {



    }

    // attack button
    public void AttackBT()
    {
        StartCoroutine(AttackTurn());
    }

    // normal attack coroutine
    IEnumerator AttackTurn()
    {
        // attacks
        if(MKorder == 1 && Monkey1HP > 0)
        {
            // buttons hide
            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);

            // Sound effect
            ATKsound.Play();

            // Attack Monkey
            attack1.Play("MonkeyATK");

            // Attack Lizard
            // when the lizard 1 is alive
            if (LizardHP[0] > 0) 
            {
                // monkey STR <= lizard DEF
                if (Monkey1STR <= LizardDEF[0])
                {
                    LizardHP[0]--;
                }
                else
                {
                    // lizard HP = lizard HP - (monkey STR - lizard DEF)
                    LizardHP[0] = LizardHP[0] - (Monkey1STR - LizardDEF[0]);

                    // HP slider value down
                    if (LizardHP[0] > 0)
                    {
                        LizardHP1.value = LizardHP[0];
                    }
                    else if (LizardHP[0] <= 0)
                    {
                        // Lizards and sliders hide
                        Lizard1.gameObject.SetActive(false);
                        LizardHP1Bar.gameObject.SetActive(false);
                    }
                }

            }
            // when the lizard 2 is alive
            else if (LizardHP[1] > 0)
            {
                // monkey STR <= lizard DEF
                if (Monkey1STR <= LizardDEF[1])
                {
                    LizardHP[1]--;
                }
                else
                {


                    //lizard HP = lizard HP - (monkey STR - lizard DEF)
                    LizardHP[1] = LizardHP[1] - (Monkey1STR - LizardDEF[1]);

                    // HP slider value down
                    if (LizardHP[1] > 0)
                    {
                        LizardHP2.value = LizardHP[1];
                    }
                    else if (LizardHP[1] <= 0)
                    {
                        // Lizards and sliders hide
                        Lizard2.gameObject.SetActive(false);
                        LizardHP2Bar.gameObject.SetActive(false);
                    }
                }

            }
            // when the lizard 3 is alive
            else if (LizardHP[2] > 0)
            {
                // monkey STR <= lizard DEF
                if (Monkey1STR <= LizardDEF[2])
                {
                    LizardHP[2]--;
                }
                else
                {
                    //lizard HP = lizard HP - (monkey STR - lizard DEF)
                    LizardHP[2] = LizardHP[2] - (Monkey1STR - LizardDEF[2]);

                    // HP slider value down
                    if (LizardHP[2] > 0)
                    {
                        LizardHP3.value = LizardHP[2];
                    }
                    else if (LizardHP[2] <= 0)
                    {
                        // Lizards and sliders hide
                        Lizard3.gameObject.SetActive(false);
                        LizardHP3Bar.gameObject.SetActive(false);
                    }
                }

            }

            // The turn moves on before the wait. The skip logic and the special attack both read
            // MKorder, so they already see the next monkey.
            MKorder++;
            yield return new WaitForSeconds(1);

            // buttons show
            ATKBT.gameObject.SetActive(true);
            SPATKBT.gameObject.SetActive(true);
            SettingUI.gameObject.SetActive(true);
        }
        else if (MKorder == 2 && Monkey2HP > 0)
        {
            // buttons hide
            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);

            // Sound effect
            ATKsound.Play();

            // Attack Monkey
            attack2.Play("MonkeyATK");

            // Attack Lizard
            // when the lizard 1 is alive
            if (LizardHP[0] > 0)
            {
                if(Monkey2STR <= LizardDEF[0])
                {
                    LizardHP[0]--;
                }
                else
                {
                    //lizard HP = lizard HP - (monkey STR - lizard DEF)
                    LizardHP[0] = LizardHP[0] - (Monkey2STR - LizardDEF[0]);

                    // HP slider value down
                    if (LizardHP[0] > 0)
                    {
                        LizardHP1.value = LizardHP[0];
                    }
                    else if (LizardHP[0] <= 0)
                    {
                        // Lizards and sliders hide
                        Lizard1.gameObject.SetActive(false);
                        LizardHP1Bar.gameObject.SetActive(false);
                    }
                }

            }
            // when the lizard 2 is alive
            else if (LizardHP[1] > 0)
            {
                if(Monkey2STR <= LizardDEF[1])
                {
                    LizardHP[1]--;
                }
                else
                {
                    //lizard HP = lizard HP - (monkey STR - lizard DEF)
                    LizardHP[1] = LizardHP[1] - (Monkey2STR - LizardDEF[1]);

                    // HP slider value down
                    if (LizardHP[1] > 0)
                    {
                        LizardHP2.value = LizardHP[1];
                    }
                    else if (LizardHP[1] <= 0)
                    {
                        // Lizards and sliders hide
                        Lizard2.gameObject.SetActive(false);
                        LizardHP2Bar.gameObject.SetActive(false);
                    }
                }
                
            }
            // when the lizard 3 is alive
            else if (LizardHP[2] > 0)
            {
                if (Monkey2STR <= LizardDEF[2])
                {
                    LizardHP[2]--;
                }
                else
                {
                    //lizard HP = lizard HP - (monkey STR - lizard DEF)
                    LizardHP[2] = LizardHP[2] - (Monkey2STR - LizardDEF[2]);

                    // HP slider value down
                    if (LizardHP[2] > 0)
                    {
                        LizardHP3.value = LizardHP[2];
                    }
                    else if (LizardHP[2] <= 0)
                    {
                        // Lizards and sliders hide
                        Lizard3.gameObject.SetActive(false);
                        LizardHP3Bar.gameObject.SetActive(false);
                    }
                }
                
            }

            // Monkey 2 hands the turn to monkey 3 without starting the enemy turn. The lizards act
            // only after the third monkey.
            MKorder++;
            yield return new WaitForSeconds(1);

            // buttons show
            ATKBT.gameObject.SetActive(true);
            SPATKBT.gameObject.SetActive(true);
            SettingUI.gameObject.SetActive(true);
        }
        else if(MKorder == 3 && Monkey3HP > 0)
        {

            // buttons hide
            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);

            // Sound effect
            ATKsound.Play();

            // Attack Monkey
            attack3.Play("MonkeyATK");

            // Attack Lizard
            // when the lizard 1 is alive
            if (LizardHP[0] > 0)
            {
                if(Monkey3STR <= LizardDEF[0])
                {
                    LizardHP[0]--;
                }
                else
                {
                    //lizard HP = lizard HP - (monkey STR - lizard DEF)
                    LizardHP[0] = LizardHP[0] - (Monkey3STR - LizardDEF[0]);

                    // HP slider value down
                    if (LizardHP[0] > 0)
                    {
                        LizardHP1.value = LizardHP[0];
                    }
                    else if (LizardHP[0] <= 0)
                    {
                        // Lizards and sliders hide
                        Lizard1.gameObject.SetActive(false);
                        LizardHP1Bar.gameObject.SetActive(false);
                    }
                }
                
            }
            // when the lizard 2 is alive
            else if (LizardHP[1] > 0)
            {
                if(Monkey3STR <= LizardDEF[1])
                {
                    LizardHP[1]--;
                }
                else
                {
                    //lizard HP = lizard HP - (monkey STR - lizard DEF)
                    LizardHP[1] = LizardHP[1] - (Monkey3STR - LizardDEF[1]);

                    // HP slider value down
                    if (LizardHP[1] > 0)
                    {
                        LizardHP2.value = LizardHP[1];
                    }
                    else if (LizardHP[1] <= 0)
                    {
                        // Lizards and sliders hide
                        Lizard2.gameObject.SetActive(false);
                        LizardHP2Bar.gameObject.SetActive(false);
                    }
                }
                
            }
            // when the lizard 3 is alive
            else if (LizardHP[2] > 0)
            {
                if(Monkey3STR <= LizardDEF[2])
                {
                    LizardHP[2]--;
                }
                else
                {
                    //lizard HP = lizard HP - (monkey STR - lizard DEF)
                    LizardHP[2] = LizardHP[2] - (Monkey3STR - LizardDEF[2]);

                    // HP slider value down
                    if (LizardHP[2] > 0)
                    {
                        LizardHP3.value = LizardHP[2];
                    }
                    else if (LizardHP[2] <= 0)
                    {
                        // Lizards and sliders hide
                        Lizard3.gameObject.SetActive(false);
                        LizardHP3Bar.gameObject.SetActive(false);
                    }
                }
                

            }


            if (LizardHP[2] > 0)
            {
                // enemy turn
                StartCoroutine(enemy_turn());
            }

            // Turn order goes back to monkey 1 for the next round. The buttons are not shown again
            // here; enemy_turn shows them when it ends without a loss.
            MKorder = 1;
            yield return new WaitForSeconds(1);

        }
        else if (MKorder == 3)
        {
            // A fallen monkey 3 still ends the round: buttons hide, the order goes back to
            // monkey 1 and the enemy turn follows.
            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);
            MKorder = 1;
            StartCoroutine(enemy_turn());
        }
        else
        {
            // The retried coroutine starts at once, before this one runs its own win check below.
            MKorder++;
            // attack
            StartCoroutine(AttackTurn());
        }

        // Monkey clear check
        if (LizardHP[2] <= 0)
        {
            // Show win ui
            WinUI.gameObject.SetActive(true);

            // Win Sound
            Winsound.Play();

            // buttons hide
            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);
        }



    }

    // enemy turn coroutine
    IEnumerator enemy_turn()
    {
        // lizard attack
        for (Enemyorder = 0; Enemyorder <= 2; Enemyorder++)
        {
            // lizards alive check
            if (LizardHP[Enemyorder] > 0)
            {
                // The wait comes before each lizard's attack, so strikes land one per second after
                // the monkey's action.
                yield return new WaitForSeconds(1);

                // attack animation
                if(Enemyorder == 0 && LizardHP[Enemyorder] > 0) 
                {
                    enemyattack1.Play("EnemyAttack");
                    ATKsound.Play();
                }
                else if(Enemyorder == 1 && LizardHP[Enemyorder] > 0)
                {
                    enemyattack2.Play("EnemyAttack");
                    ATKsound.Play();
                }
                else
                {
                    enemyattack3.Play("EnemyAttack");
                    ATKsound.Play();
                }

                // when the monkey 1 is alive
                if (Monkey1HP > 0)
                {
                    // lizard str <= monkey def
                    if (LizardSTR[Enemyorder] <= Monkey1DEF)
                    {
                        Monkey1HP--;
                        // Unlike the lizard side, a 1-damage hit also moves the slider.
                        MonkeyHP1.value = Monkey1HP;
                    }
                    else
                    {
                        // monkey HP - (lizard STR - monkey DEF)
                        Monkey1HP = Monkey1HP - (LizardSTR[Enemyorder] - Monkey1DEF);

                        // HP slider value down
                        if (Monkey1HP > 0)
                        {
                            MonkeyHP1.value = Monkey1HP;
                        }
                        else
                        {
                            // Monkeys and sliders hide
                            Monkey1.gameObject.SetActive(false);
                            MonkeyHP1Bar.gameObject.SetActive(false);
                        }
                    }

                    

                }
                // when the monkey 2 is alive
                else if (Monkey2HP > 0)
                {
                    if (LizardSTR[Enemyorder] <= Monkey2DEF)
                    {
                        Monkey2HP--;
                        MonkeyHP2.value = Monkey2HP;

                    }
                    else
                    {
                        // monkey HP - (lizard STR - monkey DEF)
                        Monkey2HP = Monkey2HP - (LizardSTR[Enemyorder] - Monkey2DEF);

                        // HP slider value down
                        if (Monkey2HP > 0)
                        {
                            MonkeyHP2.value = Monkey2HP;
                        }
                        else
                        {
                            // Monkeys and sliders hide
                            Monkey2.gameObject.SetActive(false);
                            MonkeyHP2Bar.gameObject.SetActive(false);
                        }

                    }


                }
                // when the monkey 3 is alive
                else if (Monkey3HP > 0)
                {
                    if (LizardSTR[Enemyorder] <= Monkey3DEF)
                    {
                        Monkey3HP--;
                        MonkeyHP3.value = Monkey3HP;
                    }
                    else
                    {
                        // monkey HP - (lizard STR - monkey DEF)
                        Monkey3HP = Monkey3HP - (LizardSTR[Enemyorder] - Monkey3DEF);

                        // HP slider value down
                        if (Monkey3HP > 0)
                        {
                            MonkeyHP3.value = Monkey3HP;
                        }
                        else
                        {
                            // Monkeys and sliders hide
                            Monkey3.gameObject.SetActive(false);
                            MonkeyHP3Bar.gameObject.SetActive(false);
                        }
                    }


                }
            }

        }

        // Monkey fail check
        if (Monkey3HP <= 0)
        {
            // lose sound
            losesound.Play();

            // The buttons stay hidden after a loss. The lose screen is expected to call
            // Lose_Stage.
            loseUI.gameObject.SetActive(true);
        }
        else
        {
            // buttons show
            ATKBT.gameObject.SetActive(true);
            SPATKBT.gameObject.SetActive(true);
            SettingUI.gameObject.SetActive(true);
        }




    }

    // special attack button
    public void SP_AttackBT()
    {
        StartCoroutine(SPAttackturn());
    }

    // special attack coroutine
    IEnumerator SPAttackturn()
    {
        // The element is looked up through the monkey's roster slot, not its battle position.
        // deadcheck1 must therefore be a valid Element index (0 to 9) before this is pressed.
        if (MKorder == 1 && Monkey1HP > 0 && Element[deadcheck1] != 0 && SPusecount1 > 0)
        {
            // The turn and the use count are spent before the animation. The effect then resolves
            // after the wait.
            MKorder++;
            SPusecount1--;

            // Fire Type
            if(Element[deadcheck1] == 1)
            {
                // buttons hide
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);

                // Sound Effect
                fireattacksound.Play();

                // Attack animation show
                fireattack.gameObject.SetActive(true);
                // The damage is applied after the effect image has been shown for one second.
                yield return new WaitForSeconds(1);

                // when the lizard 1 is alive
                if (LizardHP[0] > 0)
                {
                    // Doubled STR against DEF follows the same rule as a normal hit: at least 1
                    // damage. Only hits above DEF spread to the other lizards.
                    if (2 * Monkey1STR <= LizardDEF[0])
                    {
                        LizardHP[0]--;
                    }
                    else
                    {
                        // lizard 1 hp down
                        LizardHP[0] = LizardHP[0] - (2 * Monkey1STR - LizardDEF[0]);

                        // lizard 2 and lizard 3 hp down
                        LizardHP[1]--;
                        LizardHP[2]--;

                        // lizard 2 and 3 slider down
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];

                        // HP slider value down
                        if (LizardHP[0] > 0)
                        {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }

                }
                // when the lizard 2 is alive
                else if (LizardHP[1] > 0)
                {
                    if (2 * Monkey1STR <= LizardDEF[1])
                    {
                        LizardHP[1]--;
                    }
                    else
                    {
                        // lizard 2 hp down
                        LizardHP[1] = LizardHP[1] - (2 * Monkey1STR - LizardDEF[1]);

                        // lizard 3 hp down
                        LizardHP[2]--;

                        // lizard 3 slider down
                        LizardHP3.value = LizardHP[2];

                        // HP slider value down
                        if (LizardHP[1] > 0)
                        {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }

                }
                // when the lizard 3 is alive
                else if (LizardHP[2] > 0)
                {
                    if (2 * Monkey1STR <= LizardDEF[2])
                    {
                        LizardHP[2]--;
                    }
                    else
                    {
                        //lizard HP = lizard HP - (monkey STR - lizard DEF)
                        LizardHP[2] = LizardHP[2] - (2 * Monkey1STR - LizardDEF[2]);

                        // HP slider value down
                        if (LizardHP[2] > 0)
                        {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }

                }

                // attack ani hide
                fireattack.gameObject.SetActive(false);


            }
            // Ice Type
            else if (Element[deadcheck1] == 2)
            {
                // buttons hide
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);

                // Sound Effect
                iceattacksound.Play();

                // Attack animation show
                iceattack.gameObject.SetActive(true);
                // Ice waits two seconds before resolving, where fire and thunder wait one.
                yield return new WaitForSeconds(2);

                // when the lizard 1 is alive
                if (LizardHP[0] > 0)
                {
                    if (2 * Monkey1STR <= LizardDEF[0])
                    {
                        LizardHP[0]--;
                    }
                    else
                    {
                        // lizard 1 hp down
                        LizardHP[0] = LizardHP[0] - (2 * Monkey1STR - LizardDEF[0]);

                        // lizard 2 and lizard 3 hp down
                        LizardHP[1]--;
                        LizardHP[2]--;

                        // lizard 2 and 3 slider down
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];

                        // HP slider value down
                        if (LizardHP[0] > 0)
                        {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }

                }
                // when the lizard 2 is alive
                else if (LizardHP[1] > 0)
                {
                    if (2 * Monkey1STR <= LizardDEF[1])
                    {
                        LizardHP[1]--;
                    }
                    else
                    {
                        // lizard 2 hp down
                        LizardHP[1] = LizardHP[1] - (2 * Monkey1STR - LizardDEF[1]);

                        // lizard 3 hp down
                        LizardHP[2]--;

                        // lizard 3 slider down
                        LizardHP3.value = LizardHP[2];

                        // HP slider value down
                        if (LizardHP[1] > 0)
                        {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }

                }
                // when the lizard 3 is alive
                else if (LizardHP[2] > 0)
                {
                    if (2 * Monkey1STR <= LizardDEF[2])
                    {
                        LizardHP[2]--;
                    }
                    else
                    {
                        //lizard HP = lizard HP - (monkey STR - lizard DEF)
                        LizardHP[2] = LizardHP[2] - (2 * Monkey1STR - LizardDEF[2]);

                        // HP slider value down
                        if (LizardHP[2] > 0)
                        {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }

                }

                // attack ani hide
                iceattack.gameObject.SetActive(false);
            }
            // Thunder Type
            else if (Element[deadcheck1] == 3)
            {
                // buttons hide
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);

                // Sound Effect
                thunderattacksound.Play();

                // Attack animation show
                thunderattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(1);

                // when the lizard 1 is alive
                if (LizardHP[0] > 0)
                {
                    if (2 * Monkey1STR <= LizardDEF[0])
                    {
                        LizardHP[0]--;
                    }
                    else
                    {
                        // lizard 1 hp down
                        LizardHP[0] = LizardHP[0] - (2 * Monkey1STR - LizardDEF[0]);

                        // lizard 2 and lizard 3 hp down
                        LizardHP[1]--;
                        LizardHP[2]--;

                        // lizard 2 and 3 slider down
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];

                        // HP slider value down
                        if (LizardHP[0] > 0)
                        {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }

                }
                // when the lizard 2 is alive
                else if (LizardHP[1] > 0)
                {
                    if (2 * Monkey1STR <= LizardDEF[1])
                    {
                        LizardHP[1]--;
                    }
                    else
                    {
                        // lizard 2 hp down
                        LizardHP[1] = LizardHP[1] - (2 * Monkey1STR - LizardDEF[1]);

                        // lizard 3 hp down
                        LizardHP[2]--;

                        // lizard 3 slider down
                        LizardHP3.value = LizardHP[2];

                        // HP slider value down
                        if (LizardHP[1] > 0)
                        {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }

                }
                // when the lizard 3 is alive
                else if (LizardHP[2] > 0)
                {
                    if (2 * Monkey1STR <= LizardDEF[2])
                    {
                        LizardHP[2]--;
                    }
                    else
                    {
                        //lizard HP = lizard HP - (monkey STR - lizard DEF)
                        LizardHP[2] = LizardHP[2] - (2 * Monkey1STR - LizardDEF[2]);

                        // HP slider value down
                        if (LizardHP[2] > 0)
                        {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }

                }

                // attack ani hide
                thunderattack.gameObject.SetActive(false);

            }

            // buttons show
            ATKBT.gameObject.SetActive(true);
            SPATKBT.gameObject.SetActive(true);
            SettingUI.gameObject.SetActive(true);
        }
        else if (MKorder == 2 && Monkey2HP > 0 && Element[deadcheck2] != 0 && SPusecount2 > 0)
        {
            // Monkey 2 uses its own counter and roster slot, deadcheck2.
            MKorder++;
            SPusecount2--;

            // Fire Type
            if (Element[deadcheck2] == 1)
            {
                // buttons hide
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);

                // Sound Effect
                fireattacksound.Play();

                // Attack animation show
                fireattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(1);

                // when the lizard 1 is alive
                if (LizardHP[0] > 0)
                {
                    if(2 * Monkey2STR <= LizardDEF[0])
                    {
                        LizardHP[0]--;
                    }
                    else
                    {
                        // lizard 1 hp down
                        LizardHP[0] = LizardHP[0] - (2 * Monkey2STR - LizardDEF[0]);

                        // lizard 2 and lizard 3 hp down
                        LizardHP[1]--;
                        LizardHP[2]--;

                        // lizard 2 and 3 slider down
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];

                        // HP slider value down
                        if (LizardHP[0] > 0)
                        {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                    

                }
                // when the lizard 2 is alive
                else if (LizardHP[1] > 0)
                {
                    if(2 * Monkey2STR <= LizardDEF[1])
                    {
                        LizardHP[1]--;
                    }
                    else
                    {
                        // lizard 2 hp down
                        LizardHP[1] = LizardHP[1] - (2 * Monkey2STR - LizardDEF[1]);

                        // lizard 3 hp down
                        LizardHP[2]--;

                        // lizard 3 slider down
                        LizardHP3.value = LizardHP[2];

                        // HP slider value down
                        if (LizardHP[1] > 0)
                        {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                    
                }
                // when the lizard 3 is alive
                else if (LizardHP[2] > 0)
                {
                    if(2 * Monkey2STR <= LizardDEF[2])
                    {
                        LizardHP[2]--;
                    }
                    else
                    {
                        //lizard HP = lizard HP - (monkey STR - lizard DEF)
                        LizardHP[2] = LizardHP[2] - (2 * Monkey2STR - LizardDEF[2]);

                        // HP slider value down
                        if (LizardHP[2] > 0)
                        {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                    

                }

                // attack ani hide
                fireattack.gameObject.SetActive(false);
            }

            // Ice Type
            else if (Element[deadcheck2] == 2)
            {
                // buttons hide
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);

                // Sound Effect
                iceattacksound.Play();

                // Attack animation show
                iceattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(2);

                // when the lizard 1 is alive
                if (LizardHP[0] > 0)
                {
                    if (2 * Monkey2STR <= LizardDEF[0])
                    {
                        LizardHP[0]--;
                    }
                    else
                    {
                        // lizard 1 hp down
                        LizardHP[0] = LizardHP[0] - (2 * Monkey2STR - LizardDEF[0]);

                        // lizard 2 and lizard 3 hp down
                        LizardHP[1]--;
                        LizardHP[2]--;

                        // lizard 2 and 3 slider down
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];

                        // HP slider value down
                        if (LizardHP[0] > 0)
                        {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }

                }
                // when the lizard 2 is alive
                else if (LizardHP[1] > 0)
                {
                    if (2 * Monkey2STR <= LizardDEF[1])
                    {
                        LizardHP[1]--;
                    }
                    else
                    {
                        // lizard 2 hp down
                        LizardHP[1] = LizardHP[1] - (2 * Monkey2STR - LizardDEF[1]);

                        // lizard 3 hp down
                        LizardHP[2]--;

                        // lizard 3 slider down
                        LizardHP3.value = LizardHP[2];

                        // HP slider value down
                        if (LizardHP[1] > 0)
                        {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }

                }
                // when the lizard 3 is alive
                else if (LizardHP[2] > 0)
                {
                    if (2 * Monkey2STR <= LizardDEF[2])
                    {
                        LizardHP[2]--;
                    }
                    else
                    {
                        //lizard HP = lizard HP - (monkey STR - lizard DEF)
                        LizardHP[2] = LizardHP[2] - (2 * Monkey2STR - LizardDEF[2]);

                        // HP slider value down
                        if (LizardHP[2] > 0)
                        {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }

                }

                // attack ani hide
                iceattack.gameObject.SetActive(false);
            }
            // Thunder Type
            else if (Element[deadcheck2] == 3)
            {
                // buttons hide
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);

                // Sound Effect
                thunderattacksound.Play();

                // Attack animation show
                thunderattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(1);

                // when the lizard 1 is alive
                if (LizardHP[0] > 0)
                {
                    if (2 * Monkey2STR <= LizardDEF[0])
                    {
                        LizardHP[0]--;
                    }
                    else
                    {
                        // lizard 1 hp down
                        LizardHP[0] = LizardHP[0] - (2 * Monkey2STR - LizardDEF[0]);

                        // lizard 2 and lizard 3 hp down
                        LizardHP[1]--;
                        LizardHP[2]--;

                        // lizard 2 and 3 slider down
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];

                        // HP slider value down
                        if (LizardHP[0] > 0)
                        {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }

                }
                // when the lizard 2 is alive
                else if (LizardHP[1] > 0)
                {
                    if (2 * Monkey2STR <= LizardDEF[1])
                    {
                        LizardHP[1]--;
                    }
                    else
                    {
                        // lizard 2 hp down
                        LizardHP[1] = LizardHP[1] - (2 * Monkey2STR - LizardDEF[1]);

                        // lizard 3 hp down
                        LizardHP[2]--;

                        // lizard 3 slider down
                        LizardHP3.value = LizardHP[2];

                        // HP slider value down
                        if (LizardHP[1] > 0)
                        {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }

                }
                // when the lizard 3 is alive
                else if (LizardHP[2] > 0)
                {
                    if (2 * Monkey2STR <= LizardDEF[2])
                    {
                        LizardHP[2]--;
                    }
                    else
                    {
                        //lizard HP = lizard HP - (monkey STR - lizard DEF)
                        LizardHP[2] = LizardHP[2] - (2 * Monkey2STR - LizardDEF[2]);

                        // HP slider value down
                        if (LizardHP[2] > 0)
                        {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }

                }

                // attack ani hide
                thunderattack.gameObject.SetActive(false);

            }

            // buttons show
            ATKBT.gameObject.SetActive(true);
            SPATKBT.gameObject.SetActive(true);
            SettingUI.gameObject.SetActive(true);
        }
        else if(MKorder == 3 && Monkey3HP > 0 && Element[deadcheck3] != 0 && SPusecount3 > 0)
        {
            // Monkey 3's special ends the round: the turn resets to 1, and the enemy turn below
            // follows the effect.
            MKorder = 1;
            SPusecount3--;

            // Fire Type
            if (Element[deadcheck3] == 1)
            {
                // buttons hide
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);

                // Sound Effect
                fireattacksound.Play();

                // Attack animation show
                fireattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(1);
                // when the lizard 1 is alive
                if (LizardHP[0] > 0)
                {
                    if(2 * Monkey3STR <= LizardDEF[0])
                    {
                        LizardHP[0]--;
                    }
                    else
                    {
                        // lizard 1 hp down
                        LizardHP[0] = LizardHP[0] - (2 * Monkey3STR - LizardDEF[0]);

                        // lizard 2 and lizard 3 hp down
                        LizardHP[1]--;
                        LizardHP[2]--;

                        // lizard 2 and 3 slider down
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];

                        // HP slider value down
                        if (LizardHP[0] > 0)
                        {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                    

                }
                // when the lizard 2 is alive
                else if (LizardHP[1] > 0)
                {
                    if(2 * Monkey3STR <= LizardDEF[1])
                    {
                        LizardHP[1]--;
                    }
                    else
                    {
                        // lizard 2 hp down
                        LizardHP[1] = LizardHP[1] - (2 * Monkey3STR - LizardDEF[1]);

                        // lizard 3 hp down
                        LizardHP[2]--;

                        // lizard 3 slider down
                        LizardHP3.value = LizardHP[2];

                        // HP slider value down
                        if (LizardHP[1] > 0)
                        {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                    
                }
                // when the lizard 3 is alive
                else if (LizardHP[2] > 0)
                {
                    if(2 * Monkey3STR <= LizardDEF[2])
                    {
                        LizardHP[2]--;
                    }
                    else
                    {
                        //lizard HP = lizard HP - (monkey STR - lizard DEF)
                        LizardHP[2] = LizardHP[2] - (2 * Monkey3STR - LizardDEF[2]);

                        // HP slider value down
                        if (LizardHP[2] > 0)
                        {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                    

                }

                // attack ani hide
                fireattack.gameObject.SetActive(false);

            }
            // Ice Type
            else if (Element[deadcheck3] == 2)
            {
                // buttons hide
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);

                // Sound Effect
                iceattacksound.Play();

                // Attack animation show
                iceattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(2);

                // when the lizard 1 is alive
                if (LizardHP[0] > 0)
                {
                    if (2 * Monkey3STR <= LizardDEF[0])
                    {
                        LizardHP[0]--;
                    }
                    else
                    {
                        // lizard 1 hp down
                        LizardHP[0] = LizardHP[0] - (2 * Monkey3STR - LizardDEF[0]);

                        // lizard 2 and lizard 3 hp down
                        LizardHP[1]--;
                        LizardHP[2]--;

                        // lizard 2 and 3 slider down
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];

                        // HP slider value down
                        if (LizardHP[0] > 0)
                        {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }

                }
                // when the lizard 2 is alive
                else if (LizardHP[1] > 0)
                {
                    if (2 * Monkey3STR <= LizardDEF[1])
                    {
                        LizardHP[1]--;
                    }
                    else
                    {
                        // lizard 2 hp down
                        LizardHP[1] = LizardHP[1] - (2 * Monkey3STR - LizardDEF[1]);

                        // lizard 3 hp down
                        LizardHP[2]--;

                        // lizard 3 slider down
                        LizardHP3.value = LizardHP[2];

                        // HP slider value down
                        if (LizardHP[1] > 0)
                        {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }

                }
                // when the lizard 3 is alive
                else if (LizardHP[2] > 0)
                {
                    if (2 * Monkey3STR <= LizardDEF[2])
                    {
                        LizardHP[2]--;
                    }
                    else
                    {
                        //lizard HP = lizard HP - (monkey STR - lizard DEF)
                        LizardHP[2] = LizardHP[2] - (2 * Monkey3STR - LizardDEF[2]);

                        // HP slider value down
                        if (LizardHP[2] > 0)
                        {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }

                }

                // attack ani hide
                iceattack.gameObject.SetActive(false);
            }
            // Thunder Type
            else if (Element[deadcheck3] == 3)
            {
                // buttons hide
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);

                // Sound Effect
                thunderattacksound.Play();

                // Attack animation show
                thunderattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(1);

                // when the lizard 1 is alive
                if (LizardHP[0] > 0)
                {
                    if (2 * Monkey3STR <= LizardDEF[0])
                    {
                        LizardHP[0]--;
                    }
                    else
                    {
                        // lizard 1 hp down
                        LizardHP[0] = LizardHP[0] - (2 * Monkey3STR - LizardDEF[0]);

                        // lizard 2 and lizard 3 hp down
                        LizardHP[1]--;
                        LizardHP[2]--;

                        // lizard 2 and 3 slider down
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];

                        // HP slider value down
                        if (LizardHP[0] > 0)
                        {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }

                }
                // when the lizard 2 is alive
                else if (LizardHP[1] > 0)
                {
                    if (2 * Monkey3STR <= LizardDEF[1])
                    {
                        LizardHP[1]--;
                    }
                    else
                    {
                        // lizard 2 hp down
                        LizardHP[1] = LizardHP[1] - (2 * Monkey3STR - LizardDEF[1]);

                        // lizard 3 hp down
                        LizardHP[2]--;

                        // lizard 3 slider down
                        LizardHP3.value = LizardHP[2];

                        // HP slider value down
                        if (LizardHP[1] > 0)
                        {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }

                }
                // when the lizard 3 is alive
                else if (LizardHP[2] > 0)
                {
                    if (2 * Monkey3STR <= LizardDEF[2])
                    {
                        LizardHP[2]--;
                    }
                    else
                    {
                        //lizard HP = lizard HP - (monkey STR - lizard DEF)
                        LizardHP[2] = LizardHP[2] - (2 * Monkey3STR - LizardDEF[2]);

                        // HP slider value down
                        if (LizardHP[2] > 0)
                        {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0)
                        {
                            // Lizards and sliders hide
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }

                }

                // attack ani hide
                thunderattack.gameObject.SetActive(false);
            }

            // enemy turn
            StartCoroutine(enemy_turn());
        }
        else if((SPusecount1 == 0 && MKorder == 1) || (SPusecount2 == 0 && MKorder == 2) || (SPusecount3 == 0 && MKorder == 3))
        {
            // Alert Active
            AlertBox.gameObject.SetActive(true);

            // Alert text
            AlertText.text = "Cannot use now";
        }
        else if ((MKorder == 1 && Element[deadcheck1] == 0) || (MKorder == 2 && Element[deadcheck2] == 0) || (MKorder == 3 && Element[deadcheck3] == 0))
        {
            // Alert active
            AlertBox.gameObject.SetActive(true);

            // Alert text
            AlertText.text = "This monkey cannot use special attack";
        }
        else if (MKorder == 3)
        {
            // A fallen monkey 3 has no special; AttackTurn ends its round.
            StartCoroutine(AttackTurn());
        }
        else
        {
            MKorder++;
            // attack
            StartCoroutine(SPAttackturn());
        }


        // Monkey clear check
        if (LizardHP[2] <= 0)
        {
            // Show win ui
            WinUI.gameObject.SetActive(true);

            // Win Sound
            Winsound.Play();

            // buttons hide
            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);
        }
    }

    // after being clear
    public void Clear_Stage()
    {
        // banana
        banana = banana + 3;
        PlayerPrefs.SetInt("Banana1", banana);

        // day adding
        Day++;

        //action adding
        Action = 3;
        PlayerPrefs.SetInt("Days", Day);
        PlayerPrefs.SetInt("ActionCounts", Action);

        // remove monkeys with hp <= 0
        for (i = 1; i < 4; i++)
        {
            // Removing monkey 1 shifts every later roster entry down by one, so the slots of
            // monkeys 2 and 3 that lie after it are one lower.
            if(Monkey1HP <= 0 && i == 1)
            {

                //sorting and deleting
                for(x = deadcheck1; x < MonkeyCount - 1; x++)
                {
                    STR[x] = STR[x + 1];
                    DEF[x] = DEF[x + 1];
                    HP[x] = HP[x + 1];
                    Element[x] = Element[x + 1];
                }

                // minus MonkeyCount
                MonkeyCount--;
                if (deadcheck2 > deadcheck1)
                {
                    deadcheck2--;
                }
                if (deadcheck3 > deadcheck1)
                {
                    deadcheck3--;
                }

                // assemble value change
                if(AssembleMonkeyNumber > deadcheck1)
                {
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 2);
                    AssembleMonkeyNumber--;
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber", AssembleMonkeyNumber);
                }
            }
            else if(Monkey2HP <= 0 && i == 2)
            {
                //sorting and deleting
                for (x = deadcheck2; x < MonkeyCount - 1; x++)
                {
                    STR[x] = STR[x + 1];
                    DEF[x] = DEF[x + 1];
                    HP[x] = HP[x + 1];
                    Element[x] = Element[x + 1];
                }

                // minus MonkeyCount
                MonkeyCount--;
                // Only monkey 3's slot is left to adjust, where it lies after monkey 2's.
                if (deadcheck3 > deadcheck2)
                {
                    deadcheck3--;
                }

                // assemble value change
                if (AssembleMonkeyNumber > deadcheck2)
                {
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 2);
                    AssembleMonkeyNumber--;
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber", AssembleMonkeyNumber);
                }
            }
            else if(Monkey3HP <= 0 && i == 3)
            {
                //sorting and deleting
                for (x = deadcheck3; x < MonkeyCount - 1; x++)
                {
                    STR[x] = STR[x + 1];
                    DEF[x] = DEF[x + 1];
                    HP[x] = HP[x + 1];
                    Element[x] = Element[x + 1];
                }

                // minus MonkeyCount
                MonkeyCount--;

                // assemble value change
                if (AssembleMonkeyNumber > deadcheck3)
                {
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 2);
                    AssembleMonkeyNumber--;
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber", AssembleMonkeyNumber);
                }
            }

        }

        // The count is saved before the stats so the main scene reads exactly MonkeyCount entries.
        // Keys for slots MonkeyCount and above still hold their old values.
        PlayerPrefs.SetInt("MonkeyCount", MonkeyCount);


        // save stats
        for(i = 0; i < MonkeyCount; i ++)
        {
            PlayerPrefs.SetInt("StatMonkeySTR" + i, STR[i]);
            PlayerPrefs.SetInt("StatMonkeyDEF" + i, DEF[i]);
            PlayerPrefs.SetInt("StatMonkeyHP" + i, HP[i]);
            PlayerPrefs.SetInt("Element" + i, Element[i]);
        }

        // change game progress 
        if(Stageprogress == 1)
        {
            Stageprogress++;
            PlayerPrefs.SetInt("Stageprogress", Stageprogress);
        }
        

        // gotomain
        SceneManager.LoadScene("Main");
        
    }

    // after being lose
    public void Lose_Stage()
    {

        // day adding
        Day++;

        //action adding
        Action = 3;
        PlayerPrefs.SetInt("Days", Day);
        PlayerPrefs.SetInt("ActionCounts", Action);

        // remove monkeys with hp <= 0
        for (i = 1; i < 4; i++)
        {
            if (Monkey1HP <= 0 && i == 1)
            {

                //sorting and deleting
                for (x = deadcheck1; x < MonkeyCount - 1; x++)
                {
                    STR[x] = STR[x + 1];
                    DEF[x] = DEF[x + 1];
                    HP[x] = HP[x + 1];
                    Element[x] = Element[x + 1];
                }

                // minus MonkeyCount
                MonkeyCount--;
                if (deadcheck2 > deadcheck1)
                {
                    deadcheck2--;
                }
                if (deadcheck3 > deadcheck1)
                {
                    deadcheck3--;
                }

                // assemble value change
                if (AssembleMonkeyNumber > deadcheck1)
                {
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 2);
                    AssembleMonkeyNumber--;
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber", AssembleMonkeyNumber);
                }
            }
            else if (Monkey2HP <= 0 && i == 2)
            {
                //sorting and deleting
                for (x = deadcheck2; x < MonkeyCount - 1; x++)
                {
                    STR[x] = STR[x + 1];
                    DEF[x] = DEF[x + 1];
                    HP[x] = HP[x + 1];
                    Element[x] = Element[x + 1];
                }

                // minus MonkeyCount
                MonkeyCount--;
                if (deadcheck3 > deadcheck2)
                {
                    deadcheck3--;
                }

                // assemble value change
                if (AssembleMonkeyNumber > deadcheck2)
                {
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 2);
                    AssembleMonkeyNumber--;
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber", AssembleMonkeyNumber);
                }
            }
            else if (Monkey3HP <= 0 && i == 3)
            {
                //sorting and deleting
                for (x = deadcheck3; x < MonkeyCount - 1; x++)
                {
                    STR[x] = STR[x + 1];
                    DEF[x] = DEF[x + 1];
                    HP[x] = HP[x + 1];
                    Element[x] = Element[x + 1];
                }

                // minus MonkeyCount
                MonkeyCount--;

                // assemble value change
                if (AssembleMonkeyNumber > deadcheck3)
                {
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 2);
                    AssembleMonkeyNumber--;
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber", AssembleMonkeyNumber);
                }
            }

        }

        // The same save order as in Clear_Stage: the count first, then stats for slots 0 to
        // MonkeyCount − 1.
        PlayerPrefs.SetInt("MonkeyCount", MonkeyCount);


        // save stats
        for (i = 0; i < MonkeyCount; i++)
        {
            PlayerPrefs.SetInt("StatMonkeySTR" + i, STR[i]);
            PlayerPrefs.SetInt("StatMonkeyDEF" + i, DEF[i]);
            PlayerPrefs.SetInt("StatMonkeyHP" + i, HP[i]);
            PlayerPrefs.SetInt("Element" + i, Element[i]);
        }

        // gotomain
        SceneManager.LoadScene("Main");
    }




}
