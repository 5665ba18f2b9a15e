using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Combat2 : MonoBehaviour
{
    /// <summary>
    /// Each AudioSource is played once per matching event: normal hits, the three elemental
    /// effects, and the end screens.
    /// </summary>
    public AudioSource ATKsound;
    public AudioSource fireattacksound;
    public AudioSource iceattacksound;
    public AudioSource thunderattacksound;
    public AudioSource Winsound;
    public AudioSource losesound;
    /// <summary>
    /// The attack, special attack and settings buttons are always hidden and shown together, which
    /// locks input while an action resolves.
    /// </summary>
    public Button ATKBT;
    public Button SPATKBT;
    public Button SettingUI;
    public Slider LizardHP1;
    public Image LizardHP1Bar;
    public Slider LizardHP2;
    public Image LizardHP2Bar;
    public Slider LizardHP3;
    public Image LizardHP3Bar;
    public Slider MonkeyHP1; 
    public Image MonkeyHP1Bar;
    public Slider MonkeyHP2;
    public Image MonkeyHP2Bar;
    public Slider MonkeyHP3; 
    public Image MonkeyHP3Bar;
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
    /// Lizard stats are indexed 0 to 2, matching Lizard1 to Lizard3. An HP of 0 or below means that
    /// lizard is down.
    /// </summary>
    private int[] LizardSTR= new int[3];
    private int[] LizardDEF = new int[3];
    private int[] LizardHP = new int[3];
    /// <summary>
    /// These are the roster arrays with ten slots. The first MonkeyCount entries are loaded from
    /// and saved to PlayerPrefs, and Element is always handled in full.
    /// </summary>
    public int[] STR = new int[10];
    public int[] DEF = new int[10];
    public int[] HP = new int[10];
    public int[] Element= new int[10];
    public Image Lizard1;
    public Image Lizard2;
    public Image Lizard3;
    public Image Monkey1;
    public Image Monkey2;
    public Image Monkey3;
    public Image WinUI;
    public Image loseUI;
    public Image AlertBox;
    public Text AlertText;
    /// <summary>
    /// The Deadline value is read here but only written in Clear_Stage.
    /// </summary>
    private int deadline;
    private int AssembleCheck;
    private int Enemyorder;
    private int Day;
    private int Action;
    private int banana1;
    private int banana2;
    private int i;
    /// <summary>
    /// The roster size, read in Start. The clear and lose handlers shrink it as monkeys fall.
    /// </summary>
    private int MonkeyCount;
    private int x;
    /// <summary>
    /// Each deadcheck value is an index into the roster arrays for battle slot 1, 2 or 3, and the
    /// Element lookups use these indices.
    /// </summary>
    private int deadcheck1;
    private int deadcheck2;
    private int deadcheck3;
    private int AssembleMonkeyNumber;
    private int Stageprogress;
    public int[] Assemble= new int[10];
    /// <summary>
    /// MKorder is the battle slot (1 to 3) whose turn it is. It wraps to 1 after the third monkey
    /// acts.
    /// </summary>
    private int MKorder = 1;
    /// <summary>
    /// Each monkey may use its special attack twice per battle.
    /// </summary>
    private int SPusecount1 = 2;
    private int SPusecount2 = 2;
    private int SPusecount3 = 2;
    public Animator attack1;
    public Animator attack2;
    public Animator attack3;
    public Image fireattack;
    public Image iceattack;
    public Image thunderattack;
    public Animator enemyattack1;
    public Animator enemyattack2;
    public Animator enemyattack3;
    /// <summary>
    /// This is a double so that the 0.5 and 1.25 multipliers keep their fractions until the final
    /// cast to int.
    /// </summary>
    private double damagetake;
    
    void Start()
    {
        // The enemy stats are fixed per battle and do not come from the save data.
        LizardSTR[0]=21;
        LizardSTR[1]=21;
        LizardSTR[2]=22;
        LizardDEF[0]=14;
        LizardDEF[1]=12;
        LizardDEF[2]=12;
        LizardHP[0]=20;
        LizardHP[1]=20;
        LizardHP[2]=21;
        // maxValue is set before value, so the full HP value is not clamped by a smaller default
        // maximum.
        LizardHP1.maxValue = LizardHP[0];
        LizardHP1.value = LizardHP[0];
        LizardHP2.maxValue = LizardHP[1];
        LizardHP2.value = LizardHP[1];
        LizardHP3.maxValue = LizardHP[2];
        LizardHP3.value = LizardHP[2];
        // The battle stats for the three fielded monkeys come from separate keys. A missing key
        // gives 0, which leaves that monkey dead from the start.
        Monkey1STR = PlayerPrefs.GetInt("Monkey01STR",0);
        Monkey2STR = PlayerPrefs.GetInt("Monkey02STR",0);
        Monkey3STR = PlayerPrefs.GetInt("Monkey03STR",0);
        Monkey1DEF = PlayerPrefs.GetInt("Monkey01DEF",0);
        Monkey2DEF = PlayerPrefs.GetInt("Monkey02DEF",0);
        Monkey3DEF = PlayerPrefs.GetInt("Monkey03DEF",0);
        Monkey1HP = PlayerPrefs.GetInt("Monkey01HP",0);
        Monkey2HP = PlayerPrefs.GetInt("Monkey02HP",0);
        Monkey3HP = PlayerPrefs.GetInt("Monkey03HP",0);
        MonkeyHP1.maxValue = Monkey1HP;
        MonkeyHP1.value = Monkey1HP;
        MonkeyHP2.maxValue = Monkey2HP;
        MonkeyHP2.value = Monkey2HP;
        MonkeyHP3.maxValue = Monkey3HP;
        MonkeyHP3.value = Monkey3HP;
        // Missing keys start the save on day 1, with 3 actions and 3 monkeys.
        Day=PlayerPrefs.GetInt("Days",1);
        Action=PlayerPrefs.GetInt("ActionCounts",3);
        banana1 = PlayerPrefs.GetInt("Banana1",0);
        banana2 = PlayerPrefs.GetInt("Banana2",0);
        MonkeyCount = PlayerPrefs.GetInt("MonkeyCount",3);
        // Only the first MonkeyCount roster entries are read. A missing stat key defaults to 10.
        for(x=0;x<MonkeyCount;x++)
        {
            STR[x] = PlayerPrefs.GetInt("StatMonkeySTR"+x,10);
            DEF[x] = PlayerPrefs.GetInt("StatMonkeyDEF"+x,10);
            HP[x] = PlayerPrefs.GetInt("StatMonkeyHP"+x,10);
        }
        // Elements are read for all ten slots, whatever the roster size, and a missing entry means
        // no element (0).
        for(x=0;x<10;x++)
        {
            Element[x] = PlayerPrefs.GetInt("Element"+x,0);
        }
        deadcheck1 = PlayerPrefs.GetInt("DeadCheck1",10);
        deadcheck2 = PlayerPrefs.GetInt("DeadCheck2",10);
        deadcheck3 = PlayerPrefs.GetInt("DeadCheck3",10);
        AssembleMonkeyNumber = PlayerPrefs.GetInt("AssembleMonkeyNumber",1);
        AssembleCheck = PlayerPrefs.GetInt("AssembleStatus",1);
        Stageprogress = PlayerPrefs.GetInt("Stageprogress",1);
        deadline = PlayerPrefs.GetInt("Deadline",24);
    }


    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// This button handler only starts the normal-attack coroutine, so each press begins a separate
    /// coroutine.
    /// </summary>
    public void AttackBT()
    {
        StartCoroutine(AttackTurn());
    }
    IEnumerator AttackTurn()
    {
        // A normal attack acts only for the monkey whose turn it is, and only if that monkey is
        // still alive. Monkey HP comes from saved stats, so a missing key gives 0 HP and the
        // monkey is always skipped.
        if (MKorder == 1 && Monkey1HP > 0) // turn 1 condition Check Monkey have HP?
            {
				// The buttons are hidden during the attack so that a second press cannot start
				// another coroutine before MKorder advances.
				ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                ATKsound.Play();
                attack1.Play("MonkeyATK");
                // Attacks always go to the first living lizard in order 1, 2, 3, so the lizards
                // fall strictly front to back.
                if (LizardHP[0]>0) // turn 1 do attack when Check Lizard1 LifePoint > 0
                {
                    // If STR does not exceed DEF, the hit still removes 1 HP. Otherwise it removes
                    // STR - DEF. For example, STR 25 against Lizard1's DEF 14 deals 11, so HP 20
                    // becomes 9.
                    if (Monkey1STR <= LizardDEF[0]) // turn 1 do attack when Check Lizard1 DEF > monkey STR
                    {
                        // The chip-damage branch leaves the slider unchanged.
                        LizardHP[0]-=1;
                    }
                    else  // turn1 do attack when Check Lizard1 DEF < monkey STR
                    {
                        LizardHP[0] -= Monkey1STR-LizardDEF[0];
                            if (LizardHP[0] > 0) // turn 1 do attack when Check Lizard1 life after attack above 0
                            {
                                LizardHP1.value=LizardHP[0];
                            }
                            else if(LizardHP[0]<=0) // turn 1 do attack when Check Lizard1 life after attack below 0
                            {
                                // A lizard at 0 HP or below is hidden together with its bar. Its
                                // HP value stays at or below zero, so the > 0 checks skip it from
                                // then on.
                                Lizard1.gameObject.SetActive(false);
                                LizardHP1Bar.gameObject.SetActive(false);     
                            }
                    }
                }
                else if(LizardHP[1]>0) // turn 1 do attack when Check Lizard2 LifePoint > 0
                {
                    if (Monkey1STR <= LizardDEF[1])// turn 1 do attack when Check Lizard2 DEF > monkey STR
                    {
                        LizardHP[1]-=1;
                    }
                    else // turn1 do attack when Check Lizard2 DEF < monkey STR
                    {
                        LizardHP[1] -= Monkey1STR-LizardDEF[1];
                            if (LizardHP[1] > 0) // turn 1 do attack when Check Lizard2 life after attack above 0
                            {
                                LizardHP2.value=LizardHP[1];
                            }
                            else if(LizardHP[1]<=0) // turn 1 do attack when Check Lizard2 life after attack below 0
                            {
                                Lizard2.gameObject.SetActive(false);
                                LizardHP2Bar.gameObject.SetActive(false);     
                            }
                    }
                }
                else if(LizardHP[2]>0)// turn 1 do attack when Check Lizard3 LifePoint > 0
                {
                    if (Monkey1STR <= LizardDEF[2])// turn 1 do attack when Check Lizard3 DEF > monkey STR
                    {
                        LizardHP[2]-=1;
                    }
                    else // turn1 do attack when Check Lizard3 DEF < monkey STR
                    {
                        LizardHP[2] -= Monkey1STR-LizardDEF[2];
                            if (LizardHP[2] > 0) // turn 1 do attack when Check Lizard3 life after attack above 0
                            {
                                LizardHP3.value=LizardHP[2];
                            }
                            else if(LizardHP[2]<=0) // turn 1 do attack when Check Lizard3 life after attack below 0
                            {
                                Lizard3.gameObject.SetActive(false);
                                LizardHP3Bar.gameObject.SetActive(false);
                            }
                    }
                }
                // MKorder moves on before the wait, so the next press belongs to the next monkey.
                MKorder ++;
                yield return new WaitForSeconds(1); // turn 1 Monkey1 end turn
                ATKBT.gameObject.SetActive(true);
                SPATKBT.gameObject.SetActive(true);
                SettingUI.gameObject.SetActive(true);
            }
        else if(MKorder == 2 && Monkey2HP > 0 ) // turn 2 condition Check Monkey have HP?
            {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                ATKsound.Play();
                attack2.Play("MonkeyATK");
                if (LizardHP[0]>0)// turn 2 do attack when Check Lizard1 LifePoint > 0
                {
                    if (Monkey2STR <= LizardDEF[0])// turn 2 do attack when Check Lizard1 DEF > monkey STR
                    {
                        LizardHP[0]-=1;
                    }
                    else// turn 2 do attack when Check Lizard1 DEF < monkey STR
                    {
                        LizardHP[0] -= Monkey2STR-LizardDEF[0];
                            if (LizardHP[0] > 0)// turn 2 do attack when Check Lizard1 life after attack above 0
                            {
                                LizardHP1.value=LizardHP[0];
                            }
                            else if(LizardHP[0]<=0)// turn 2 do attack when Check Lizard1 life after attack below 0
                            {
                                Lizard1.gameObject.SetActive(false);
                                LizardHP1Bar.gameObject.SetActive(false);     
                            }
                    }
                }
                else if(LizardHP[1]>0)// turn 2 do attack when Check Lizard2 LifePoint > 0
                {
                    if (Monkey2STR <= LizardDEF[1])// turn 2 do attack when Check Lizard2 DEF > monkey STR
                    {
                        LizardHP[1]-=1;
                    }
                    else// turn 2 do attack when Check Lizard2 DEF < monkey STR
                    {
                            LizardHP[1] -= Monkey2STR-LizardDEF[1];
                            if (LizardHP[1] > 0)// turn 2 do attack when Check Lizard2 life after attack above 0
                            {
                                LizardHP2.value=LizardHP[1];
                            }
                            else if(LizardHP[1]<=0)// turn 2 do attack when Check Lizard2 life after attack below 0
                            {
                                Lizard2.gameObject.SetActive(false);
                                LizardHP2Bar.gameObject.SetActive(false);
                            }
                    }
                }
                else if(LizardHP[2]>0)// turn 2 do attack when Check Lizard3 LifePoint > 0
                {
                    if (Monkey2STR <= LizardDEF[2])// turn 2 do attack when Check Lizard3 DEF > monkey STR
                    {
                        LizardHP[2]-=1;
                    }
                    else// turn 2 do attack when Check Lizard3 DEF < monkey STR
                    {
                        LizardHP[2] -= Monkey2STR-LizardDEF[2];
                            if (LizardHP[2] > 0)// turn 2 do attack when Check Lizard3 life after attack above 0
                            {
                                LizardHP3.value=LizardHP[2];
                            }
                            else if(LizardHP[2]<=0)// turn 2 do attack when Check Lizard3 life after attack below 0
                            {
                                Lizard3.gameObject.SetActive(false);
                                LizardHP3Bar.gameObject.SetActive(false);     
                            }
                    }
                }
                MKorder ++;
                yield return new WaitForSeconds(1); // turn 2 Monkey2 end turn
                ATKBT.gameObject.SetActive(true);
                SPATKBT.gameObject.SetActive(true);
                SettingUI.gameObject.SetActive(true);
            }
        else if(MKorder == 3 && Monkey3HP > 0) // turn 3 condition Check Monkey have HP?
            {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                ATKsound.Play();
                attack3.Play("MonkeyATK");
                if (LizardHP[0]>0)// turn 3 do attack when Check Lizard1 LifePoint > 0
                {
                    if (Monkey3STR <= LizardDEF[0])// turn 3 do attack when Check Lizard1 DEF > monkey STR
                    {
                        LizardHP[0]-=1;
                    }
                    else// turn 3 do attack when Check Lizard1 DEF < monkey STR
                    {
                        LizardHP[0] -= Monkey3STR-LizardDEF[0];
                            if (LizardHP[0] > 0)// turn 3 do attack when Check Lizard1 life after attack above 0
                            {
                                LizardHP1.value=LizardHP[0];
                            }
                            else if(LizardHP[0]<=0)// turn 3 do attack when Check Lizard1 life after attack below 0
                            {
                                Lizard1.gameObject.SetActive(false);
                                LizardHP1Bar.gameObject.SetActive(false);     
                            }
                    }
                }
                else if(LizardHP[1]>0)// turn 3 do attack when Check Lizard2 LifePoint > 0
                {
                    if (Monkey3STR <= LizardDEF[1])// turn 3 do attack when Check Lizard2 DEF > monkey STR
                    {
                        LizardHP[1]-=1;
                    }
                    else// turn 3 do attack when Check Lizard2 DEF < monkey STR
                    {
                        LizardHP[1] -= Monkey3STR-LizardDEF[1];
                            if (LizardHP[1] > 0)// turn 3 do attack when Check Lizard2 life after attack above 0
                            {
                                LizardHP2.value=LizardHP[1];
                            }
                            else if(LizardHP[1]<=0)// turn 3 do attack when Check Lizard2 life after attack below 0
                            {
                                Lizard2.gameObject.SetActive(false);
                                LizardHP2Bar.gameObject.SetActive(false);     
                            }
                    }
                }
                else if(LizardHP[2]>0)// turn 3 do attack when Check Lizard3 LifePoint > 0
                {
                    if (Monkey3STR <= LizardDEF[2])// turn 3 do attack when Check Lizard3 DEF > monkey STR
                    {
                        LizardHP[2]-=1;
                    }
                    else// turn 3 do attack when Check Lizard3 DEF < monkey STR
                    {
                        LizardHP[2] -= Monkey3STR-LizardDEF[2];
                            if (LizardHP[2] > 0)// turn 3 do attack when Check Lizard3 life after attack above 0
                            {
                                LizardHP3.value=LizardHP[2];
                            }
                            else if(LizardHP[2]<=0)// turn 3 do attack when Check Lizard3 life after attack below 0
                            {
                                Lizard3.gameObject.SetActive(false);
                                LizardHP3Bar.gameObject.SetActive(false);     
                            }
                    }
                }
                // The enemy turn runs only while Lizard3 lives, because the front-to-back
                // targeting makes it the last survivor.
                if(LizardHP[2]>0)
                    {
                        StartCoroutine(enemy_turn());   //enemy turn
                    }
                // The third monkey ends the round and the turn order wraps back to the first
                // monkey. The enemy turn re-enables the buttons, so they are not turned on here.
                MKorder = 1;
                yield return new WaitForSeconds(1); // Monkey3 end turn and Start Lizard turn
            }
        else if(MKorder == 3) // If Monkey3 die, end the turn and Start Lizard turn
            {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                MKorder = 1;
                StartCoroutine(enemy_turn());
            }
        else // If Monkey die skip to the next Monkey turn.
            {
                // A dead monkey's turn is skipped by advancing MKorder and starting a fresh
                // coroutine for the next monkey.
                MKorder ++;
                StartCoroutine(AttackTurn());
            }
        // Victory is tested only on Lizard3, which is the last lizard the targeting reaches. The
        // buttons are hidden so the fight cannot continue behind the win screen.
        if (LizardHP[2] <= 0) // Check Lizard3 LifePoint <= 0, Game'll Be over 
            {
                WinUI.gameObject.SetActive(true);
                Winsound.Play();
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
            }
    }
    /// <summary>
    /// Every living lizard attacks once, in order 1 to 3. Each attack comes one second after the
    /// previous one, and each targets the first living monkey.
    /// </summary>
    IEnumerator enemy_turn() //Lizard turn
    {
            // Enemyorder is a field and serves as the loop counter across the yields, so a second
            // enemy_turn running at the same time would share it.
            for (Enemyorder=0; Enemyorder<= 2; Enemyorder++) // Logic all of Enemy
            {
                if(LizardHP[Enemyorder]>0)
                {
                    yield return new WaitForSeconds(1);
                    if (Enemyorder == 0 && LizardHP[Enemyorder]>0)  // This ( Enemyorder = 0 ) So this enemy is  Lizard 1
                    {
                            enemyattack1.Play("EnemyAttack");
                            ATKsound.Play();
                    }
                    else if(Enemyorder == 1 && LizardHP[Enemyorder]>0) // This ( Enemyorder = 1 ) So this enemy is  Lizard 2
                    {
                            enemyattack2.Play("EnemyAttack");
                            ATKsound.Play();
                    }
                    // Last case is Enemyorder = 2 ( it's Lizard3 )
                    else
                    {
                            enemyattack3.Play("EnemyAttack");
                            ATKsound.Play();
                    }
                    // Monkeys are hit front to back, so the third monkey is always the last one
                    // standing.
                    if (Monkey1HP > 0) // Enemy Attack Monkey 1 if Monkey1 is still alive
                    {
                        // This is the same rule as the player's attack: 1 HP when STR is no more
                        // than DEF, otherwise STR - DEF. For example, Lizard3's STR 22 against DEF
                        // 15 deals 7.
                        if (LizardSTR[Enemyorder] <= Monkey1DEF) // Enemy Attack Monkey 1 if LizardSTR Same or lower than Monkey1DEF
                        {
                            Monkey1HP--;
                            MonkeyHP1.value=Monkey1HP;
                        }
                        else
                        {
                            Monkey1HP -= LizardSTR[Enemyorder]-Monkey1DEF;
                            if (Monkey1HP > 0) // Enemy Attack Monkey 1 still Alive after Getting attack
                            {
                                MonkeyHP1.value=Monkey1HP;
                            }
                            else // Enemy Attack Monkey 1 lose your life!
                            {
                                // A downed monkey is hidden together with its bar. Its HP stays at
                                // or below 0, so later turns skip it.
                                Monkey1.gameObject.SetActive(false);
                                MonkeyHP1Bar.gameObject.SetActive(false);
                            }
                        }
                    }
                    else if (Monkey2HP > 0) // Enemy Attack Monkey 2 if Monkey2 is still alive
                    {
                        if (LizardSTR[Enemyorder] <= Monkey2DEF)// Enemy Attack Monkey 2 if LizardSTR Same or lower than Monkey2DEF
                        {
                            Monkey2HP--;
                            MonkeyHP2.value=Monkey2HP;
                        }
                        else
                        {
                            Monkey2HP -= LizardSTR[Enemyorder]-Monkey2DEF;
                            if (Monkey2HP > 0)// Enemy Attack Monkey 2 still Alive after Getting attack
                            {
                                MonkeyHP2.value=Monkey2HP;
                            }
                            else// Enemy Attack Monkey 2 lose your life!
                            {
                                Monkey2.gameObject.SetActive(false);
                                MonkeyHP2Bar.gameObject.SetActive(false);
                            }
                        }
                    }
                    else if (Monkey3HP > 0)// Enemy Attack Monkey 3 if Monkey3 is still alive
                    {
                        if (LizardSTR[Enemyorder] <= Monkey3DEF)// Enemy Attack Monkey 3 if LizardSTR Same or lower than Monkey3DEF
                        {
                            Monkey3HP--;
                            MonkeyHP3.value=Monkey3HP;
                        }
                        else
                        {
                            Monkey3HP -= LizardSTR[Enemyorder]-Monkey3DEF;
                            if (Monkey3HP > 0)// Enemy Attack Monkey 3 still Alive after Getting attack
                            {
                                MonkeyHP3.value=Monkey3HP;
                            }
                            else// Enemy Attack Monkey 3 lose your life!
                            {
                                Monkey3.gameObject.SetActive(false);
                                MonkeyHP3Bar.gameObject.SetActive(false);
                            }
                        }
                    }
                }
            }
         // Because monkeys fall in order, the third monkey reaching 0 means the whole team is down
         // and the battle is lost. Otherwise the player gets the controls back.
         if (Monkey3HP <= 0)// If Monkey 3 HP <= 0 all Monkeys are down, final case is losing game
            {
                losesound.Play();
                loseUI.gameObject.SetActive(true);
            }  
            else // Enable AttackButton and making them ready to next step
            {
                ATKBT.gameObject.SetActive(true);
                SPATKBT.gameObject.SetActive(true);
                SettingUI.gameObject.SetActive(true);
            }
    }
    /// <summary>
    /// This button handler only starts the special-attack coroutine, so each press begins a
    /// separate coroutine.
    /// </summary>
    public void SP_AttackBT()
    {
        StartCoroutine(SPAttackturn());
    }
    IEnumerator SPAttackturn()
    {
        // A special attack is allowed only for the monkey whose turn it is, while it is alive, has
        // a nonzero element in Element[deadcheckN] and still has uses left. MKorder and the use
        // count change before the first yield, so a second press during the effect already sees
        // the next monkey.
        if(MKorder == 1 && Monkey1HP > 0 && Element[deadcheck1]!=0 && SPusecount1 > 0) // Check Monkey 1 Element and Make Attack when Element is not 0
        {
            MKorder++;
            SPusecount1--;
            if(Element[deadcheck1]==1)
            {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                fireattacksound.Play();
                fireattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(1);
                if (LizardHP[0]>0) // Alive Lizard1 Attack Code
                {
                    damagetake = LizardHP[0];
                    // When the scaled strength cannot beat DEF, only 1 HP of chip damage is dealt
                    // and nothing splashes.
                    if(0.5*Monkey1STR <= LizardDEF[0]) // Check Damage
                    {
                        LizardHP[0]--;
                        LizardHP1.value=LizardHP[0];
                    }
                    else // Big banana Bomb to every Lizard
                    {
                        // Fire multiplies STR by 0.5 and keeps the fraction in the double
                        // damagetake. For example, STR 31 against DEF 14 deals 15.5 - 14 = 1.5,
                        // and Lizard1 drops from 20 to 18.5, stored as 18.
                        damagetake = damagetake-(0.5*Monkey1STR-LizardDEF[0]);
                        // When the hit beats the target's DEF, every lizard behind the target also
                        // loses exactly 1 HP. The target's own HP is assigned afterwards, so the
                        // splash never touches it.
                        LizardHP[1]--;
                        LizardHP[2]--;
                        LizardHP2.value=LizardHP[1];
                        LizardHP3.value=LizardHP[2];
                        // The (int) cast truncates toward zero. A remainder of 18.5 becomes 18,
                        // and -0.5 becomes 0, which still counts as a kill under the <= 0 test
                        // below.
                        LizardHP[0] = (int)damagetake;
                        if(LizardHP[0]>0) // Attack Lizard1 and Lizard1 still Alive
                        {
                            LizardHP1.value=LizardHP[0];
                        }
                        else if(LizardHP[0]<=0) // Attack Lizard1 and Lizard1 lose your life!
                        {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[1]>0) // Alive Lizard2 Attack Code
                {
                    damagetake = LizardHP[1];
                    if(0.5*Monkey1STR <= LizardDEF[1]) 
                    {
                        LizardHP[1]--;
                        LizardHP2.value=LizardHP[1];
                    }
                    else // Big banana Bomb to every Lizard
                    {
                        // Hitting Lizard2 splashes only onto Lizard3, because the lizards in front
                        // of it are already down.
                        damagetake = damagetake-(0.5*Monkey1STR-LizardDEF[1]);
                        LizardHP[2]--;
                        LizardHP3.value=LizardHP[2];
                        LizardHP[1] = (int)damagetake;
                        if(LizardHP[1]>0) // Attack Lizard2 and Lizard2 still Alive
                        {
                            LizardHP2.value=LizardHP[1];
                        }
                        else if(LizardHP[1]<=0) // Attack Lizard2 and Lizard2 lose your life!
                        {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[2]>0) // Alive Lizard3 Attack Code
                {
                    damagetake = LizardHP[2];
                    if(0.5*Monkey1STR <= LizardDEF[2]) 
                        {
                            LizardHP[2]--;
                            LizardHP3.value=LizardHP[2];
                        }
                        else // Big banana Bomb to every Lizard
                        {
                            // Lizard3 is the last target, so this hit has no splash.
                            damagetake = damagetake-(0.5*Monkey1STR-LizardDEF[2]);
                            LizardHP[2] = (int)damagetake;
                            if(LizardHP[2]>0) // Attack Lizard3 and Lizard3 still Alive
                            {
                                LizardHP3.value=LizardHP[2];
                            }
                            else if(LizardHP[2]<=0) // Attack Lizard3 and Lizard3 lose your life!
                            {
                                Lizard3.gameObject.SetActive(false);
                                LizardHP3Bar.gameObject.SetActive(false);
                            }
                        }
                }
                fireattack.gameObject.SetActive(false);
            }
            else if(Element[deadcheck1]==2)
            {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                iceattacksound.Play();
                iceattack.gameObject.SetActive(true);
                // Ice holds its effect for two seconds, while fire and thunder hold for one.
                yield return new WaitForSeconds(2);
                if (LizardHP[0]>0) // Alive Lizard1 Attack Code
                {
                    damagetake = LizardHP[0];
                    // Ice scales STR by 1.25 against the first lizard. For example, STR 16 gives
                    // 20 - 14 = 6 damage, so Lizard1 drops from 20 to 14, and Lizards 2 and 3 lose
                    // 1 each.
                    if(1.25*Monkey1STR <= LizardDEF[0]) // Check Damage
                        {
                            LizardHP[0]--;
                            LizardHP1.value=LizardHP[0];
                        }
                        else
                        {
                            damagetake = damagetake-(1.25*Monkey1STR-LizardDEF[0]);
                            LizardHP[1]--;
                            LizardHP[2]--;
                            LizardHP2.value=LizardHP[1];
                            LizardHP3.value=LizardHP[2];
                            LizardHP[0] = (int)damagetake;
                            if(LizardHP[0]>0) // Attack Lizard1 and Lizard1 still Alive
                            {
                                LizardHP1.value=LizardHP[0];
                            }
                            else if(LizardHP[0]<=0) // Attack Lizard1 and Lizard1 lose your life!
                            {
                                Lizard1.gameObject.SetActive(false);
                                LizardHP1Bar.gameObject.SetActive(false);
                            }
                        } 
                }
                else if(LizardHP[1]>0) // Alive Lizard2 Attack Code
                {
                    // Against Lizard2 and Lizard3, ice uses 2 times STR and integer arithmetic, so
                    // there is no truncation step. For example, STR 10 against DEF 12 deals 8.
                    if(2*Monkey1STR <= LizardDEF[1]) // Check Damage
                    {
                        // This chip branch leaves the slider unchanged, so the bar shows the old
                        // value until a later update.
                        LizardHP[1]--;
                    }
                    else
                    {
                        LizardHP[1] = LizardHP[1]-(2*Monkey1STR-LizardDEF[1]);
                        LizardHP[2]--;
                        LizardHP3.value=LizardHP[2];
                        if(LizardHP[1]>0) // Attack Lizard2 and Lizard2 still Alive
                        {
                            LizardHP2.value=LizardHP[1];
                        }
                        else if(LizardHP[1]<=0) // Attack Lizard2 and Lizard2 lose your life!
                        {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[2]>0) // Alive Lizard3 Attack Code
                {
                    if(2*Monkey1STR <= LizardDEF[2]) // Check Damage
                    {
                        LizardHP[2]--;
                    }
                    else
                    {
                        LizardHP[2] = LizardHP[2]-(2*Monkey1STR-LizardDEF[2]);
                        if(LizardHP[2]>0) // Attack Lizard3 and Lizard3 still Alive
                        {
                            LizardHP3.value=LizardHP[2];
                        }
                        else if(LizardHP[2]<=0) // Attack Lizard3 and Lizard3 lose your life!
                        {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                iceattack.gameObject.SetActive(false);
            }
            else if(Element[deadcheck1]==3)
            {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                thunderattacksound.Play();
                thunderattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(1);
                if (LizardHP[0]>0) // Alive Lizard1 Attack Code
                {
                    damagetake = LizardHP[0];
                    // For this monkey, thunder uses 2 times STR on Lizard1 and 1.25 times STR on
                    // Lizard2 and Lizard3.
                    if(2*Monkey1STR <= LizardDEF[0]) // Check Damage
                    {
                        LizardHP[0]--;
                        LizardHP1.value=LizardHP[0];
                    }
                    else
                    {
                        damagetake = damagetake-(2*Monkey1STR-LizardDEF[0]);
                        LizardHP[1]--;
                        LizardHP[2]--;
                        LizardHP2.value=LizardHP[1];
                        LizardHP3.value=LizardHP[2];
                        LizardHP[0] = (int)damagetake;
                        if(LizardHP[0]>0) // Attack Lizard1 and Lizard1 still Alive
                        {
                            LizardHP1.value=LizardHP[0];
                        }
                        else if(LizardHP[0]<=0) // Attack Lizard1 and Lizard1 lose your life!
                        {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[1]>0) // Alive Lizard2 Attack Code
                {
                    damagetake = LizardHP[1];
                    // Thunder on Lizard2 uses the 1.25 multiplier. For example, STR 20 deals 25 -
                    // 12 = 13, so HP 20 becomes 7.
                    if(1.25*Monkey1STR <= LizardDEF[1]) // Check Damage
                    {
                        LizardHP[1]--;
                        LizardHP2.value=LizardHP[1];
                    }
                    else
                    {
                        damagetake = damagetake-(1.25*Monkey1STR-LizardDEF[1]);
                        LizardHP[2]--;
                        LizardHP3.value=LizardHP[2];
                        LizardHP[1] = (int)damagetake;
                        if(LizardHP[1]>0) // Attack Lizard2 and Lizard2 still Alive
                        {
                            LizardHP2.value=LizardHP[1];
                        }
                        else if(LizardHP[1]<=0) // Attack Lizard2 and Lizard2 lose your life!
                        {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[2]>0) // Alive Lizard3 Attack Code
                {
                    damagetake = LizardHP[2];
                    if(1.25*Monkey1STR <= LizardDEF[2]) // Check Damage
                    {
                        LizardHP[2]--;
                        LizardHP3.value=LizardHP[2];
                    }
                    else
                    {
                        damagetake = damagetake-(1.25*Monkey1STR-LizardDEF[2]);
                        LizardHP[2] = (int)damagetake;
                        if(LizardHP[2]>0) // Attack Lizard3 and Lizard3 still Alive
                        {
                            LizardHP3.value=LizardHP[2];
                        }
                        else if(LizardHP[2]<=0) // Attack Lizard3 and Lizard3 lose your life!
                        {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                thunderattack.gameObject.SetActive(false);
            }
            // The buttons come back only after the effect has finished, so a new attack cannot be
            // queued during the animation wait.
            ATKBT.gameObject.SetActive(true);
            SPATKBT.gameObject.SetActive(true);
            SettingUI.gameObject.SetActive(true);
        }
        else if(MKorder == 2 && Monkey2HP > 0 && Element[deadcheck2]!=0 && SPusecount2 > 0 ) // Check Monkey 2 Element and Make Attack when Element is not 0
        {
            MKorder++;
            SPusecount2--;
            if(Element[deadcheck2]==1)
            {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                fireattacksound.Play();
                fireattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(1);
                if (LizardHP[0]>0) // Alive Lizard1 Attack Code
                {
                    damagetake = LizardHP[0];
                    if(0.5*Monkey2STR <= LizardDEF[0]) // Check Damage
                    {
                        LizardHP[0]--;
                        LizardHP1.value=LizardHP[0];
                    }
                    else // Big banana Bomb to every Lizards
                    {
                        damagetake = damagetake-(0.5*Monkey2STR-LizardDEF[0]);
                        LizardHP[1]--;
                        LizardHP[2]--;
                        LizardHP2.value=LizardHP[1];
                        LizardHP3.value=LizardHP[2];
                        LizardHP[0] = (int)damagetake;
                        if(LizardHP[0]>0) // Attack Lizard1 and Lizard1 still Alive
                        {
                            LizardHP1.value=LizardHP[0];
                        }
                        else if(LizardHP[0]<=0) // Attack Lizard1 and Lizard1 lose your life!
                        {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[1]>0) // Alive Lizard2 Attack Code
                {
                    damagetake = LizardHP[1];
                    if(0.5*Monkey2STR <= LizardDEF[1]) 
                    {
                        LizardHP[1]--;
                        LizardHP2.value=LizardHP[1];
                    }
                    else // Big banana Bomb to every Lizards
                    {
                        damagetake = damagetake-(0.5*Monkey2STR-LizardDEF[1]);
                        LizardHP[2]--;
                        LizardHP3.value=LizardHP[2];
                        LizardHP[1] = (int)damagetake;
                        if(LizardHP[1]>0) // Attack Lizard2 and Lizard2 still Alive
                        {
                            LizardHP2.value=LizardHP[1];
                        }
                        else if(LizardHP[1]<=0) // Attack Lizard2 and Lizard2 lose your life!
                        {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[2]>0) // Alive Lizard3 Attack Code
                {
                    damagetake = LizardHP[2];
                    if(0.5*Monkey2STR <= LizardDEF[2]) 
                    {
                        LizardHP[2]--;
                        LizardHP3.value=LizardHP[2];
                    }
                    else // Big banana Bomb to every Lizards
                    {
                        damagetake = damagetake-(0.5*Monkey2STR-LizardDEF[2]);
                        LizardHP[2] = (int)damagetake;
                        if(LizardHP[2]>0) // Attack Lizard3 and Lizard3 still Alive
                        {
                            LizardHP3.value=LizardHP[2];
                        }
                        else if(LizardHP[2]<=0) // Attack Lizard3 and Lizard3 lose your life!
                        {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                fireattack.gameObject.SetActive(false);
            }
            else if(Element[deadcheck2]==2)
            {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                iceattacksound.Play();
                iceattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(2);
                if (LizardHP[0]>0) // Alive Lizard1 Attack Code
                {
                    damagetake = LizardHP[0];
                    if(1.25*Monkey2STR <= LizardDEF[0]) // Check Damage
                        {
                            LizardHP[0]--;
                            LizardHP1.value=LizardHP[0];
                        }
                        else
                        {
                            damagetake = damagetake-(1.25*Monkey2STR-LizardDEF[0]);
                            LizardHP[1]--;
                            LizardHP[2]--;
                            LizardHP2.value=LizardHP[1];
                            LizardHP3.value=LizardHP[2];
                            LizardHP[0] = (int)damagetake;
                            if(LizardHP[0]>0)// Attack Lizard1 and Lizard1 still Alive
                            {
                                LizardHP1.value=LizardHP[0];
                            }
                            else if(LizardHP[0]<=0)// Attack Lizard1 and Lizard1 lose your life!
                            {
                                Lizard1.gameObject.SetActive(false);
                                LizardHP1Bar.gameObject.SetActive(false);
                            }
                        } 
                }
                else if(LizardHP[1]>0) // Alive Lizard2 Attack Code
                {
                    if(2*Monkey2STR <= LizardDEF[1]) // Check Damage
                    {
                        LizardHP[1]--;
                    }
                    else
                    {
                        LizardHP[1] = LizardHP[1]-(2*Monkey2STR-LizardDEF[1]);
                        LizardHP[2]--;
                        LizardHP3.value=LizardHP[2];
                        if(LizardHP[1]>0) // Attack Lizard2 and Lizard2 still Alive
                        {
                            LizardHP2.value=LizardHP[1];
                        }
                        else if(LizardHP[1]<=0) // Attack Lizard2 and Lizard2 lose your life!
                        {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[2]>0) // Alive Lizard3 Attack Code
                {
                    if(2*Monkey2STR <= LizardDEF[2]) // Check Damage
                    {
                        LizardHP[2]--;
                    }
                    else
                    {
                        LizardHP[2] = LizardHP[2]-(2*Monkey2STR-LizardDEF[2]);
                        if(LizardHP[2]>0)// Attack Lizard3 and Lizard3 still Alive
                        {
                            LizardHP3.value=LizardHP[2];
                        }
                        else if(LizardHP[2]<=0)// Attack Lizard3 and Lizard3 lose your life!
                        {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                iceattack.gameObject.SetActive(false);
            }
            else if(Element[deadcheck2]==3)
            {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                thunderattacksound.Play();
                thunderattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(1);
                if (LizardHP[0]>0) // Alive Lizard1 Attack Code
                {
                    damagetake = LizardHP[0];
                    // For the second monkey, thunder uses 2 times STR against every lizard.
                    if(2*Monkey2STR <= LizardDEF[0]) // Check Damage
                    {
                        LizardHP[0]--;
                        LizardHP1.value=LizardHP[0];
                    }
                    else
                    {
                        damagetake = damagetake-(2*Monkey2STR-LizardDEF[0]);
                        LizardHP[1]--;
                        LizardHP[2]--;
                        LizardHP2.value=LizardHP[1];
                        LizardHP3.value=LizardHP[2];
                        LizardHP[0] = (int)damagetake;
                        if(LizardHP[0]>0) // Attack Lizard1 and Lizard1 still Alive
                        {
                            LizardHP1.value=LizardHP[0];
                        }
                        else if(LizardHP[0]<=0) // Attack Lizard1 and Lizard1 lose your life!
                        {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[1]>0) // Alive Lizard2 Attack Code
                {
                    damagetake = LizardHP[1];
                    if(1.25*Monkey2STR <= LizardDEF[1]) // Check Damage
                    {
                        LizardHP[1]--;
                        LizardHP2.value=LizardHP[1];
                    }
                    else
                    {
                        damagetake = damagetake-(1.25*Monkey2STR-LizardDEF[1]);
                        LizardHP[2]--;
                        LizardHP3.value=LizardHP[2];
                        LizardHP[1] = (int)damagetake;
                        if(LizardHP[1]>0) // Attack Lizard2 and Lizard2 still Alive
                        {
                            LizardHP2.value=LizardHP[1];
                        }
                        else if(LizardHP[1]<=0) // Attack Lizard2 and Lizard2 lose your life!
                        {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[2]>0) // Alive Lizard3 Attack Code
                {
                    damagetake = LizardHP[2];
                    if(1.25*Monkey2STR <= LizardDEF[2]) // Check Damage
                    {
                        LizardHP[2]--;
                        LizardHP3.value=LizardHP[2];
                    }
                    else
                    {
                        damagetake = damagetake-(1.25*Monkey2STR-LizardDEF[2]);
                        LizardHP[2] = (int)damagetake;
                        if(LizardHP[2]>0) // Attack Lizard3 and Lizard3 still Alive
                        {
                            LizardHP3.value=LizardHP[2];
                        }
                        else if(LizardHP[2]<=0) // Attack Lizard3 and Lizard3 lose your life!
                        {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                thunderattack.gameObject.SetActive(false);
            }
            ATKBT.gameObject.SetActive(true);
            SPATKBT.gameObject.SetActive(true);
            SettingUI.gameObject.SetActive(true);
        }
        else if(MKorder == 3 && Monkey3HP > 0 && Element[deadcheck3]!=0 && SPusecount3 > 0) // Check Monkey 3 Element and Make Attack when Element is not 0
        {
            // The third monkey closes the round, so the turn order wraps back to the first monkey.
            MKorder = 1;
            SPusecount3--;
            if(Element[deadcheck3]==1)
            {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                fireattacksound.Play();
                fireattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(1);
                if (LizardHP[0]>0) // Alive Lizard1 Attack Code
                {
                    damagetake = LizardHP[0];
                    if(0.5*Monkey3STR <= LizardDEF[0]) // Check Damage
                    {
                        LizardHP[0]--;
                        LizardHP1.value=LizardHP[0];
                    }
                    else // Big banana Bomb to every Lizards
                    {
                        damagetake = damagetake-(0.5*Monkey3STR-LizardDEF[0]);
                        LizardHP[1]--;
                        LizardHP[2]--;
                        LizardHP2.value=LizardHP[1];
                        LizardHP3.value=LizardHP[2];
                        LizardHP[0] = (int)damagetake;
                        if(LizardHP[0]>0) // Attack Lizard1 and Lizard1 still Alive
                        {
                            LizardHP1.value=LizardHP[0];
                        }
                        else if(LizardHP[0]<=0) // Attack Lizard1 and Lizard1 lose your life!
                        {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[1]>0) // Alive Lizard2 Attack Code
                {
                    damagetake = LizardHP[1];
                    if(0.5*Monkey3STR <= LizardDEF[1]) 
                    {
                        LizardHP[1]--;
                        LizardHP2.value=LizardHP[1];
                    }
                    else // Big banana Bomb to every Lizards
                    {
                        damagetake = damagetake-(0.5*Monkey3STR-LizardDEF[1]);
                        LizardHP[2]--;
                        LizardHP3.value=LizardHP[2];
                        LizardHP[1] = (int)damagetake;
                        if(LizardHP[1]>0) // Attack Lizard2 and Lizard2 still Alive
                        {
                            LizardHP2.value=LizardHP[1];
                        }
                        else if(LizardHP[1]<=0) // Attack Lizard2 and Lizard2 lose your life!
                        {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[2]>0) // Alive Lizard3 Attack Code
                {
                    damagetake = LizardHP[2];
                    {
                        if(0.5*Monkey3STR <= LizardDEF[2]) 
                        {
                            LizardHP[2]--;
                            LizardHP3.value=LizardHP[2];
                        }
                        else // Big banana Bomb to every Lizards
                        {
                            damagetake = damagetake-(0.5*Monkey3STR-LizardDEF[2]);
                            LizardHP[2] = (int)damagetake;
                            if(LizardHP[2]>0) // Attack Lizard3 and Lizard3 still Alive
                            {
                                LizardHP3.value=LizardHP[2];
                            }
                            else if(LizardHP[2]<=0) // Attack Lizard3 and Lizard3 lose your life!
                              {
                                Lizard3.gameObject.SetActive(false);
                                LizardHP3Bar.gameObject.SetActive(false);
                            }
                        }
                    }
                }
                fireattack.gameObject.SetActive(false);
            }
            else if(Element[deadcheck3]==2)
            {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                iceattacksound.Play();
                iceattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(2);
                if (LizardHP[0]>0) // Alive Lizard1 Attack Code
                {
                    damagetake = LizardHP[0];
                    if(1.25*Monkey3STR <= LizardDEF[0]) // Check Damage
                    {
                        LizardHP[0]--;
                        LizardHP1.value=LizardHP[0];
                    }
                    else
                    {
                        damagetake = damagetake-(1.25*Monkey3STR-LizardDEF[0]);
                        LizardHP[1]--;
                        LizardHP[2]--;
                        LizardHP2.value=LizardHP[1];
                        LizardHP3.value=LizardHP[2];
                        LizardHP[0] = (int)damagetake;
                        if(LizardHP[0]>0) // Attack Lizard1 and Lizard1 still Alive
                        {
                            LizardHP1.value=LizardHP[0];
                        }
                        else if(LizardHP[0]<=0) // Attack Lizard1 and Lizard1 lose your life!
                        {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[1]>0) // Alive Lizard2 Attack Code
                {
                    if(2*Monkey3STR <= LizardDEF[1]) // Check Damage
                    {
                        LizardHP[1]--;
                    }
                    else
                    {
                        LizardHP[1] = LizardHP[1]-(2*Monkey3STR-LizardDEF[1]);
                        LizardHP[2]--;
                        LizardHP3.value=LizardHP[2];
                        if(LizardHP[1]>0) // Attack Lizard2 and Lizard2 still Alive
                        {
                            LizardHP2.value=LizardHP[1];
                        }
                        else if(LizardHP[1]<=0) // Attack Lizard2 and Lizard2 lose your life!
                        {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[2]>0) // Alive Lizard3 Attack Code
                {
                    if(2*Monkey3STR <= LizardDEF[2]) // Check Damage
                    {
                        LizardHP[2]--;
                    }
                    else
                    {
                        LizardHP[2] = LizardHP[2]-(2*Monkey3STR-LizardDEF[2]);
                        if(LizardHP[2]>0) // Attack Lizard3 and Lizard3 still Alive
                        {
                            LizardHP3.value=LizardHP[2];
                        }
                        else if(LizardHP[2]<=0) // Attack Lizard3 and Lizard3 lose your life!
                        {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                iceattack.gameObject.SetActive(false);
            }
            else if(Element[deadcheck3]==3)
            {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                thunderattacksound.Play();
                thunderattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(1);
                if (LizardHP[0]>0) // Alive Lizard1 Attack Code
                {
                    damagetake = LizardHP[0];
                    if(2*Monkey3STR <= LizardDEF[0]) // Check Damage
                    {
                        LizardHP[0]--;
                        LizardHP1.value=LizardHP[0];
                    }
                    else
                    {
                        damagetake = damagetake-(2*Monkey3STR-LizardDEF[0]);
                        LizardHP[1]--;
                        LizardHP[2]--;
                        LizardHP2.value=LizardHP[1];
                        LizardHP3.value=LizardHP[2];
                        LizardHP[0] = (int)damagetake;
                        if(LizardHP[0]>0) // Attack Lizard1 and Lizard1 still Alive
                        {
                            LizardHP1.value=LizardHP[0];
                        }
                        else if(LizardHP[0]<=0) // Attack Lizard1 and Lizard1 lose your life!
                        {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[1]>0) // Alive Lizard2 Attack Code
                {
                    damagetake = LizardHP[1];
                    if(1.25*Monkey3STR <= LizardDEF[1]) // Check Damage
                    {
                        LizardHP[1]--;
                        LizardHP2.value=LizardHP[1];
                    }
                    else
                    {
                        damagetake = damagetake-(1.25*Monkey3STR-LizardDEF[1]);
                        LizardHP[2]--;
                        LizardHP3.value=LizardHP[2];
                        LizardHP[1] = (int)damagetake;
                        if(LizardHP[1]>0) // Attack Lizard2 and Lizard2 still Alive
                        {
                            LizardHP2.value=LizardHP[1];
                        }
                        else if(LizardHP[1]<=0) // Attack Lizard2 and Lizard2 lose your life!
                        {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[2]>0) // Alive Lizard3 Attack Code
                {
                    damagetake = LizardHP[2];
                    // For the third monkey, thunder uses the 1.25 multiplier on Lizard2 and
                    // Lizard3, the same as the first monkey.
                    if(1.25*Monkey3STR <= LizardDEF[2]) // Check Damage
                    {
                        LizardHP[2]--;
                        LizardHP3.value=LizardHP[2];
                    }
                    else
                    {
                        damagetake = damagetake-(1.25*Monkey3STR-LizardDEF[2]);
                        LizardHP[2] = (int)damagetake;
                        if(LizardHP[2]>0) // Attack Lizard3 and Lizard3 still Alive
                        {
                            LizardHP3.value=LizardHP[2];
                        }
                        else if(LizardHP[2]<=0) // Attack Lizard3 and Lizard3 lose your life!
                        {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                thunderattack.gameObject.SetActive(false);
            }
            // After the third monkey's special attack, the enemy turn always starts, even if every
            // lizard is down. The enemy loop then finds no living attacker. The buttons are
            // re-enabled at the end of enemy_turn rather than here.
            StartCoroutine(enemy_turn()); // enemy Turn
        }
        else if (SPusecount1 == 0 && MKorder == 1)
        {
            AlertBox.gameObject.SetActive(true);
            AlertText.text = "Cannot use now";
        } 
        else if (SPusecount2 == 0 && MKorder == 2)
        {
            AlertBox.gameObject.SetActive(true);
            AlertText.text = "Cannot use now";
        } 
        else if (SPusecount3 == 0 && MKorder == 3)
        {
            AlertBox.gameObject.SetActive(true);
            AlertText.text = "Cannot use now";
        } 
        else if(MKorder == 1 && Element[deadcheck1]==0)
        {
            AlertBox.gameObject.SetActive(true);
            AlertText.text = "This monkey cannot use special attack";
        }
        else if(MKorder == 2 && Element[deadcheck2]==0)
        {
            AlertBox.gameObject.SetActive(true);
            AlertText.text = "This monkey cannot use special attack";
        }
        else if(MKorder == 3 && Element[deadcheck3]==0)
        {
            AlertBox.gameObject.SetActive(true);
            AlertText.text = "This monkey cannot use special attack";
        }
        else if(MKorder == 3) // If Monkey3 is dead, AttackTurn ends the turn and Starts Lizard turn
        {
            StartCoroutine(AttackTurn());
        }
        else  // If this monkey is dead, go to the next monkey
        {
            MKorder++;
            StartCoroutine(SPAttackturn());
        }
         // As in the normal attack, victory is judged on Lizard3 alone, the last lizard to be
         // targeted in order.
         if (LizardHP[2] <= 0) // Check Lizard3 LifePoint <= 0, Game'll Be over
            {
                WinUI.gameObject.SetActive(true);
                Winsound.Play();
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
            }
    }
    /// <summary>
    /// This runs on a win. It pays out bananas, advances the day, removes fallen monkeys from the
    /// saved roster, saves the survivors and returns to the main scene.
    /// </summary>
    public void Clear_Stage()
    {
        // A cleared stage always pays 2 of the first banana type and 1 of the second.
        banana1 = banana1 + 2;
        banana2 = banana2 + 1;
        PlayerPrefs.SetInt("Banana2",banana2); 
        PlayerPrefs.SetInt("Banana1",banana1);
        Day = Day + 1;
        // A new day resets the action count to 3, matching the default read in Start.
        Action = 3;
        PlayerPrefs.SetInt("Days", Day);
        PlayerPrefs.SetInt("ActionCounts",Action);
        // i walks the three battle slots in order, so earlier removals adjust the indices that
        // later slots use.
        for(i=1; i<4; i++)
        {
            if (Monkey1HP <= 0 && i==1) // Condition Check when Monkey1 Died and Saving Monkey HP Status after Game is Set for Next save playerPrefs
            {
                // Removing a fallen monkey shifts every later entry one place left. For example,
                // with MonkeyCount = 5 and deadcheck1 = 1, entries 2 to 4 move to 1 to 3 and
                // MonkeyCount becomes 4.
                for(x=deadcheck1;x<MonkeyCount-1;x++)
                {
                    STR[x]=STR[x+1];
                    DEF[x]=DEF[x+1];
                    HP[x]=HP[x+1];
                    Element[x] = Element[x+1];
                } 
                MonkeyCount = MonkeyCount-1;
                // Only the slot indices that sit after the removed entry move down by one.
                if (deadcheck2>deadcheck1)
                {
                    deadcheck2=deadcheck2-1;
                }
                if (deadcheck3>deadcheck1)
                {
                    deadcheck3=deadcheck3-1;
                }
                if(AssembleMonkeyNumber>deadcheck1)
                {
                        // "Assemble" + number is set to 2 for the current number and to 1 for the
                        // number below it. The new number is then saved, so these keys move down
                        // by one with each removal.
                        PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber , 2);
                        AssembleMonkeyNumber= AssembleMonkeyNumber - 1;
                        PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber , 1);
                        PlayerPrefs.SetInt("AssembleMonkeyNumber",AssembleMonkeyNumber);
                }
            }
            else if(Monkey2HP <= 0 && i==2) // Condition Check when Monkey2 Died and Saving Monkey HP Status after Game is Set for Next save playerPrefs
            {
                for(x=deadcheck2;x<MonkeyCount-1;x++)
                {
                    STR[x]=STR[x+1];
                    DEF[x]=DEF[x+1];
                    HP[x]=HP[x+1];
                    Element[x] = Element[x+1];
                }
                MonkeyCount = MonkeyCount-1;
                if (deadcheck3>deadcheck2)
                {
                    deadcheck3=deadcheck3-1;
                }
                if(AssembleMonkeyNumber>deadcheck2)
                {
                        PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber , 2);
                        AssembleMonkeyNumber= AssembleMonkeyNumber - 1;
                        PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber , 1);
                        PlayerPrefs.SetInt("AssembleMonkeyNumber",AssembleMonkeyNumber);
                }
            }
            else if(Monkey3HP <= 0 && i==3) // Condition Check when Monkey3 Died and Saving Monkey HP Status after Game is Set for Next save playerPrefs
            {
                for(x=deadcheck3;x<MonkeyCount-1;x++)
                {
                    STR[x]=STR[x+1];
                    DEF[x]=DEF[x+1];
                    HP[x]=HP[x+1];
                    Element[x] = Element[x+1];
                }
                MonkeyCount = MonkeyCount-1;
                if(AssembleMonkeyNumber>deadcheck3)
                {
                        PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber , 2);
                        AssembleMonkeyNumber= AssembleMonkeyNumber - 1;
                        PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber , 1);
                        PlayerPrefs.SetInt("AssembleMonkeyNumber",AssembleMonkeyNumber);
                }
            }
        }
        // The shrunken roster count is saved first, and then exactly MonkeyCount stat entries are
        // written. Any stale entries past MonkeyCount remain in PlayerPrefs but lie beyond the
        // count.
        PlayerPrefs.SetInt("MonkeyCount", MonkeyCount);
                for(i = 0; i < MonkeyCount; i++)
                {
                    PlayerPrefs.SetInt("StatMonkeySTR"+i, STR[i]);
                    PlayerPrefs.SetInt("StatMonkeyDEF"+i, DEF[i]);
                    PlayerPrefs.SetInt("StatMonkeyHP"+i, HP[i]);
                }
                // All ten element entries are rewritten because the shift may have moved any of
                // them.
                for(i=0;i<10;i++)
                {
                    PlayerPrefs.SetInt("Element"+i ,Element[i]);
                }
        // Stage progress only moves from 2 to 3 here, and it sets the saved Deadline together with
        // it. Other stage values are left as they are.
        if(Stageprogress == 2)
        {
            Stageprogress = Stageprogress + 1;
            PlayerPrefs.SetInt("Stageprogress",Stageprogress);
            PlayerPrefs.SetInt("Deadline",25);
        }
        // The scene load comes last so that every PlayerPrefs write above has already happened
        // when this object is unloaded.
        SceneManager.LoadScene ("Main");
    }
    /// <summary>
    /// This runs on a loss. There is no reward, but the day still advances, fallen monkeys are
    /// removed the same way, and the survivors are saved.
    /// </summary>
    public void Lose_Stage()
    {
        Day = Day + 1;
        Action = 3;
        PlayerPrefs.SetInt("Days", Day);
        PlayerPrefs.SetInt("ActionCounts",Action);
        for(i=1; i<4; i++)
        {
            if (Monkey1HP <= 0 && i==1)  // Condition Check when Monkey1 Died and Saving Monkey HP Status after Game is Set for Next save playerPrefs
            {
                for(x=deadcheck1;x<MonkeyCount-1;x++)
                {
                    STR[x]=STR[x+1];
                    DEF[x]=DEF[x+1];
                    HP[x]=HP[x+1];
                    Element[x] = Element[x+1];
                }
                MonkeyCount = MonkeyCount-1;
                // Only the slot indices that sit after the removed entry move down by one, because
                // the entries before it stay where they were.
                if (deadcheck2>deadcheck1)
                {
                    deadcheck2=deadcheck2-1;
                }
                if (deadcheck3>deadcheck1)
                {
                    deadcheck3=deadcheck3-1;
                }
                if(AssembleMonkeyNumber>deadcheck1)
                {
                        PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber , 2);
                        AssembleMonkeyNumber= AssembleMonkeyNumber - 1;
                        PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber , 1);
                        PlayerPrefs.SetInt("AssembleMonkeyNumber",AssembleMonkeyNumber);
                }
            }
            else if(Monkey2HP <= 0 && i==2)  // Condition Check when Monkey2 Died and Saving Monkey HP Status after Game is Set for Next save playerPrefs
            {
                for(x=deadcheck2;x<MonkeyCount-1;x++)
                {
                    STR[x]=STR[x+1];
                    DEF[x]=DEF[x+1];
                    HP[x]=HP[x+1];
                    Element[x] = Element[x+1];
                }
                MonkeyCount = MonkeyCount-1;
                if (deadcheck3>deadcheck2)
                {
                    deadcheck3=deadcheck3-1;
                }
                // Only here does the update also require AssembleStatus to equal 1.
                if(AssembleMonkeyNumber>deadcheck2 && AssembleCheck == 1)
                {
                    PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber , 2);
                    AssembleMonkeyNumber= AssembleMonkeyNumber - 1;
                    PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber , 1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber",AssembleMonkeyNumber);
                }
            }
            else if(Monkey3HP <= 0 && i==3)  // Condition Check when Monkey3 Died and Saving Monkey HP Status after Game is Set for Next save playerPrefs
            {
                for(x=deadcheck3;x<MonkeyCount-1;x++)
                {
                    STR[x]=STR[x+1];
                    DEF[x]=DEF[x+1];
                    HP[x]=HP[x+1];
                    Element[x] = Element[x+1];
                }
                MonkeyCount = MonkeyCount-1;
                if(AssembleMonkeyNumber>deadcheck3)
                {
                        PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber , 2);
                        AssembleMonkeyNumber= AssembleMonkeyNumber - 1;
                        PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber , 1);
                        PlayerPrefs.SetInt("AssembleMonkeyNumber",AssembleMonkeyNumber);
                }
            }
        }
        // The count is saved before the stats, matching the MonkeyCount entries written just below.
        PlayerPrefs.SetInt("MonkeyCount", MonkeyCount);
                for(i = 0; i < MonkeyCount; i++)
                {
                    PlayerPrefs.SetInt("StatMonkeySTR"+i, STR[i]);
                    PlayerPrefs.SetInt("StatMonkeyDEF"+i, DEF[i]);
                    PlayerPrefs.SetInt("StatMonkeyHP"+i, HP[i]);
                }
                for(i=0;i<10;i++)
                {
                    PlayerPrefs.SetInt("Element"+i ,Element[i]);
                }
        SceneManager.LoadScene ("Main");
    }
}
