/*
 * Runs a turn-based fight between three player fighters and three lizard enemies on a UI screen,
 * then saves the result to PlayerPrefs and returns to the "Main" scene. Start loads fixed lizard
 * stats, the fighters' saved stats and the saved roster and progress values. The attack and
 * special buttons start coroutines that let fighters 1, 2 and 3 act in turn through MKorder, and
 * the third fighter's action starts enemy_turn, where each living lizard strikes the first fighter
 * still above zero HP. Both player coroutines show the win screen once the third lizard is at or
 * below zero HP, and enemy_turn shows the lose screen once the third fighter is. Clear_Stage and
 * Lose_Stage advance the day, remove fallen fighters from the saved roster, write the roster back
 * and reload "Main".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Combat3 : MonoBehaviour
{
    /// <summary>
    /// Played for every plain attack, by either side; the three element sounds play only for
    /// special attacks.
    /// </summary>
    public AudioSource ATKsound;
    public AudioSource fireattacksound;
    public AudioSource iceattacksound;
    public AudioSource thunderattacksound;
    public AudioSource Winsound;
    public AudioSource losesound;
    /// <summary>
    /// These three controls are always hidden and shown together: hidden while an action plays,
    /// shown again when the player may act.
    /// </summary>
    public Button ATKBT;
    public Button SPATKBT;
    public Button SettingUI;
    /// <summary>
    /// Each Slider shows one unit's HP. When a hit takes the unit to zero or below, the paired
    /// Image holding the bar is hidden along with the unit's picture.
    /// </summary>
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
    public Image Lizard1;
    public Image Lizard2;
    public Image Lizard3;
    public Image Monkey1;
    public Image Monkey2;
    public Image Monkey3;
    /// <summary>
    /// WinUI and loseUI are only ever shown by this class, by the win checks and by enemy_turn.
    /// </summary>
    public Image WinUI;
    public Image loseUI;
    public Image AlertBox;
    public Text AlertText;
    /// <summary>
    /// attack1 to attack3 animate fighters 1 to 3, and enemyattack1 to enemyattack3 animate lizards
    /// 1 to 3. Each plays an animator state by name, "MonkeyATK" or "EnemyAttack".
    /// </summary>
    public Animator attack1;
    public Animator attack2;
    public Animator attack3;
    /// <summary>
    /// Each effect image is shown only while a special attack of that element waits, and is hidden
    /// again once its damage is applied.
    /// </summary>
    public Image fireattack;
    public Image iceattack;
    public Image thunderattack;
    public Animator enemyattack1;
    public Animator enemyattack2;
    public Animator enemyattack3;
    /// <summary>
    /// Lizard stats, with index 0 to 2 for lizards 1 to 3. STR and DEF stay as Start sets them, and
    /// only HP changes. HP also sets the target order: every attack hits the lowest index with HP
    /// above zero.
    /// </summary>
    private int[] LizardSTR = new int[3];
    private int[] LizardDEF = new int[3];
    private int[] LizardHP = new int[3];
    /// <summary>
    /// Saved roster of up to 10 fighters, one slot per fighter. It is loaded in Start and written
    /// back at the end of the stage with fallen fighters removed. The fight itself uses the
    /// per-fighter fields below. The one exception is Element, which the special attack reads at
    /// each fighter's roster slot.
    /// </summary>
    public int[] STR = new int[10];
    public int[] DEF = new int[10];
    public int[] HP = new int[10];
    public int[] Element = new int[10];
    public int[] Assemble = new int[10];
    /// <summary>
    /// Stats of the three fighters in this battle, each read from its own key in Start. Only the HP
    /// values change during the fight.
    /// </summary>
    private int Monkey1STR;
    private int Monkey2STR;
    private int Monkey3STR;
    private int Monkey1DEF;
    private int Monkey2DEF;
    private int Monkey3DEF;
    /// <summary>
    /// HP lost in the fight is never written back. The end-of-stage passes only check whether each
    /// fighter ended at zero or below.
    /// </summary>
    private int Monkey1HP;
    private int Monkey2HP;
    private int Monkey3HP;
    /// <summary>
    /// Whose turn it is, 1 to 3. Plain and special attacks both read and advance it, and the third
    /// fighter's action sets it back to 1.
    /// </summary>
    private int MKorder = 1;
    /// <summary>
    /// Read from "Deadline" in Start. Clear_Stage writes that key directly, not through this field.
    /// </summary>
    private int deadline;
    /// <summary>
    /// Read from "AssembleStatus". Only the second removal pass in Lose_Stage looks at it.
    /// </summary>
    private int AssembleCheck;
    /// <summary>
    /// Index of the lizard acting in enemy_turn, 0 to 2.
    /// </summary>
    private int Enemyorder;
    private int Day;
    private int Action;
    /// <summary>
    /// banana1 is stored under "Banana1" and banana2 under "Banana3". Only Clear_Stage adds to
    /// them.
    /// </summary>
    private int banana1;
    private int banana2;
    /// <summary>
    /// Special attacks left for each fighter. They start at 2 and are never saved, so each load of
    /// this component begins with two per fighter.
    /// </summary>
    private int SPusecount1 = 2;
    private int SPusecount2 = 2;
    private int SPusecount3 = 2;
    /// <summary>
    /// Loop counters kept as fields. Start uses x, and the two stage-end methods use both. Every
    /// loop resets its counter before it starts.
    /// </summary>
    private int i = 0;
    private int MonkeyCount;
    private int x = 0;
    /// <summary>
    /// Roster slots of fighters 1 to 3 in STR, DEF, HP and Element. The special attack reads each
    /// fighter's element through its slot, and the end-of-stage passes remove those slots for
    /// fallen fighters.
    /// </summary>
    private int deadcheck1;
    private int deadcheck2;
    private int deadcheck3;
    /// <summary>
    /// Saved under "AssembleMonkeyNumber". The removal passes lower it by one when it is above a
    /// removed slot.
    /// </summary>
    private int AssembleMonkeyNumber;
    private int Stageprogress;
    /// <summary>
    /// Working HP for a special attack. It is a double so the 0.5 and 1.25 multipliers keep their
    /// fractions until the result is cast back to int.
    /// </summary>
    private double damagetake;
    // Start is called before the first frame update
    void Start()
    {
        // Lizard 1 gets higher STR, DEF and HP than the other two.
        LizardSTR[0] = 35;     // setting ตัวแลมพ
        LizardSTR[1] = 32;
        LizardSTR[2] = 32;
        LizardDEF[0] = 26;
        LizardDEF[1] = 24;
        LizardDEF[2] = 24;
        LizardHP[0] = 47;
        LizardHP[1] = 42;
        LizardHP[2] = 42;
        // Each Slider's maximum is set before its value. A Slider clamps its value to its range,
        // so setting the value first would cut it to the old maximum, and the bar would not start
        // full.
        LizardHP1.maxValue = LizardHP[0];
        LizardHP1.value = LizardHP[0];
        LizardHP2.maxValue = LizardHP[1];
        LizardHP2.value = LizardHP[1];
        LizardHP3.maxValue = LizardHP[2];
        LizardHP3.value = LizardHP[2];


        // Fighter stats default to 0 when a key is missing. An HP of 0 makes that fighter count as
        // fallen from the start, because every action check needs HP above zero.
        Monkey1STR = PlayerPrefs.GetInt("Monkey01STR",0);
        Monkey2STR = PlayerPrefs.GetInt("Monkey02STR",0);
        Monkey3STR = PlayerPrefs.GetInt("Monkey03STR",0);
        Monkey1DEF = PlayerPrefs.GetInt("Monkey01DEF",0);
        Monkey2DEF = PlayerPrefs.GetInt("Monkey02DEF",0);
        Monkey3DEF = PlayerPrefs.GetInt("Monkey03DEF",0);
        Monkey1HP = PlayerPrefs.GetInt("Monkey01HP",0);
        Monkey2HP = PlayerPrefs.GetInt("Monkey02HP",0);
        Monkey3HP = PlayerPrefs.GetInt("Monkey03HP",0);
        // Maximum before value, as for the lizards, so each fighter's bar starts full.
        MonkeyHP1.maxValue = Monkey1HP;
        MonkeyHP1.value = Monkey1HP;
        MonkeyHP2.maxValue = Monkey2HP;
        MonkeyHP2.value = Monkey2HP;
        MonkeyHP3.maxValue = Monkey3HP;
        MonkeyHP3.value = Monkey3HP;
        // Day and Action are changed and written back only by Clear_Stage and Lose_Stage.
        Day = PlayerPrefs.GetInt("Days",1);
        Action = PlayerPrefs.GetInt("ActionCounts",3);
        // No default is given for these keys, so a missing key reads as 0.
        banana1 = PlayerPrefs.GetInt("Banana1");
        banana2 = PlayerPrefs.GetInt("Banana3");

        // Only the first MonkeyCount roster slots are read, each stat defaulting to 10; later
        // slots keep 0. Each index must fit the 10-slot arrays, so MonkeyCount has to stay at 10
        // or below.
        MonkeyCount = PlayerPrefs.GetInt("MonkeyCount",3);
        x = 0;
        while (x < MonkeyCount){
            STR[x] = PlayerPrefs.GetInt("StatMonkeySTR" + x,10);
            DEF[x] = PlayerPrefs.GetInt("StatMonkeyDEF" + x,10);
            HP[x] = PlayerPrefs.GetInt("StatMonkeyHP" + x,10);
            x++;
        }
        x = 0;
        // All 10 element slots are read whatever MonkeyCount is. Element 0 means the fighter has
        // no special attack, as the alerts in SPAttackturn show.
        while (x < 10){
            Element[x] = PlayerPrefs.GetInt("Element" + x,0);
            x++;
        }
        deadcheck1 = PlayerPrefs.GetInt("DeadCheck1",10);
        deadcheck2 = PlayerPrefs.GetInt("DeadCheck2",10);
        deadcheck3 = PlayerPrefs.GetInt("DeadCheck3",10);
        // Read here and changed only by the removal passes at the end of the stage.
        AssembleMonkeyNumber = PlayerPrefs.GetInt("AssembleMonkeyNumber",1);
        AssembleCheck = PlayerPrefs.GetInt("AssembleStatus",1);
        // Stageprogress is changed here only by Clear_Stage, and only from 3 to 4.
        Stageprogress = PlayerPrefs.GetInt("Stageprogress",1);
        deadline = PlayerPrefs.GetInt("Deadline",15);
    }

    // Update is called once per frame
    void Update()
    {
    
    }

    /// <summary>
    /// Handler for the plain attack button. StartCoroutine runs AttackTurn up to its first wait
    /// before returning, so the controls are already hidden when this call ends.
    /// </summary>
    public void AttackBT(){
        StartCoroutine(AttackTurn());
    }

    /// <summary>
    /// Plays one plain attack for the fighter MKorder names, then checks for a win. Damage is the
    /// fighter's STR minus the target's DEF when STR is higher, and 1 otherwise. The target is the
    /// first lizard with HP above zero. Example: STR 40 against lizard 1 (DEF 26, HP 47) deals 14
    /// and leaves 33.
    /// </summary>
    IEnumerator AttackTurn()
    {
    // A monkey acts only while its HP is above zero. A fallen monkey 1 or 2 drops to the final
    // else, which moves MKorder on and runs this coroutine again for the next monkey.
    if (MKorder == 1 && Monkey1HP > 0){
        // The controls hide before the animation, so the player can't start a second action during
        // the one-second wait.
        ATKBT.gameObject.SetActive(false);
        SPATKBT.gameObject.SetActive(false);
        SettingUI.gameObject.SetActive(false);
        ATKsound.Play();
        attack1.Play("MonkeyATK");
        // Target choice is lizard 1 while alive, else lizard 2, else lizard 3. If all three are
        // down, the fighter still animates and the turn still moves on.
        if (LizardHP[0] > 0){
            // A hit that doesn't beat DEF still takes 1 HP. Example: STR 20 against DEF 26 takes
            // lizard 1 from 47 to 46.
            if (Monkey1STR <= LizardDEF[0]){
                LizardHP[0] = LizardHP[0] - 1;
            }
            else if(Monkey1STR > LizardDEF[0]){
                LizardHP[0] = LizardHP[0] - (Monkey1STR - LizardDEF[0]);
                // The bar follows the HP while the lizard lives. At zero or below, its picture and
                // bar are hidden instead.
                if (LizardHP[0] > 0){
                    LizardHP1.value = LizardHP[0];
                }
                else if(LizardHP[0] <= 0){
                Lizard1.gameObject.SetActive(false);
                LizardHP1Bar.gameObject.SetActive(false);
                }
            }
        }
        else if (LizardHP[1] > 0){
            if (Monkey1STR <= LizardDEF[1]){
                LizardHP[1] = LizardHP[1] - 1;
            }
            else if(Monkey1STR > LizardDEF[1]){
                LizardHP[1] = LizardHP[1] - (Monkey1STR - LizardDEF[1]);
                if (LizardHP[1] > 0){
                    LizardHP2.value = LizardHP[1];
                }
                else if(LizardHP[1] <= 0){
                Lizard2.gameObject.SetActive(false);
                LizardHP2Bar.gameObject.SetActive(false);
                }
            }
        }
        else if (LizardHP[2] > 0){
            if (Monkey1STR <= LizardDEF[2]){
                LizardHP[2] = LizardHP[2] - 1;
            }
            else if(Monkey1STR > LizardDEF[2]){
                LizardHP[2] = LizardHP[2] - (Monkey1STR - LizardDEF[2]);
                if (LizardHP[2] > 0){
                    LizardHP3.value = LizardHP[2];
                }
                else if(LizardHP[2] <= 0){
                Lizard3.gameObject.SetActive(false);
                LizardHP3Bar.gameObject.SetActive(false);
                }
            }
        }
        // The turn passes to the next fighter before the wait, so MKorder is already correct when
        // the controls come back.
        MKorder = MKorder + 1;
        yield return new WaitForSeconds(1);
        ATKBT.gameObject.SetActive(true);
        SPATKBT.gameObject.SetActive(true);
        SettingUI.gameObject.SetActive(true);
    }
    else if (MKorder == 2 && Monkey2HP > 0){
        // Same steps as fighter 1, using Monkey2STR. After the wait, the controls return for
        // fighter 3.
        ATKBT.gameObject.SetActive(false);
        SPATKBT.gameObject.SetActive(false);
        SettingUI.gameObject.SetActive(false);
        ATKsound.Play();
        attack2.Play("MonkeyATK");
        if (LizardHP[0] > 0){
            if (Monkey2STR <= LizardDEF[0]){
                LizardHP[0] = LizardHP[0] - 1;
            }
            else if(Monkey2STR > LizardDEF[0]){
                LizardHP[0] = LizardHP[0] - (Monkey2STR - LizardDEF[0]);
                if (LizardHP[0] > 0){
                    LizardHP1.value = LizardHP[0];
                }
                else if(LizardHP[0] <= 0){
                    Lizard1.gameObject.SetActive(false);
                    LizardHP1Bar.gameObject.SetActive(false);
                }
            }
        }
        else if (LizardHP[1] > 0){
            if (Monkey2STR <= LizardDEF[1]){
                LizardHP[1] = LizardHP[1] - 1;
            }
            else if(Monkey2STR > LizardDEF[1]){
                LizardHP[1] = LizardHP[1] - (Monkey2STR - LizardDEF[1]);
                if (LizardHP[1] > 0){
                    LizardHP2.value = LizardHP[1];
                }
                else if(LizardHP[1] <= 0){
                    Lizard2.gameObject.SetActive(false);
                    LizardHP2Bar.gameObject.SetActive(false);
                }
            }
        }
        else if (LizardHP[2] > 0){
            if (Monkey2STR <= LizardDEF[2]){
                LizardHP[2] = LizardHP[2] - 1;
            }
            else if(Monkey2STR > LizardDEF[2]){
                LizardHP[2] = LizardHP[2] - (Monkey2STR - LizardDEF[2]);
                if (LizardHP[2] > 0){
                    LizardHP3.value = LizardHP[2];
                }
                else if(LizardHP[2] <= 0){
                    Lizard3.gameObject.SetActive(false);
                    LizardHP3Bar.gameObject.SetActive(false);
                }
            }
        }
        MKorder = MKorder + 1;
        yield return new WaitForSeconds(1);
        ATKBT.gameObject.SetActive(true);
        SPATKBT.gameObject.SetActive(true);
        SettingUI.gameObject.SetActive(true);
    }
    else if (MKorder == 3 && Monkey3HP > 0){
        // Fighter 3 ends the round. After its hit, the lizards reply unless the third lizard is
        // already at zero or below.
        ATKBT.gameObject.SetActive(false);
        SPATKBT.gameObject.SetActive(false);
        SettingUI.gameObject.SetActive(false);
        ATKsound.Play();
        attack3.Play("MonkeyATK");
        if (LizardHP[0] > 0){
            if (Monkey3STR <= LizardDEF[0]){
                LizardHP[0] = LizardHP[0] - 1;
            }
            else if(Monkey3STR > LizardDEF[0]){
                LizardHP[0] = LizardHP[0] - (Monkey3STR - LizardDEF[0]);

                if (LizardHP[0] > 0){
                    LizardHP1.value = LizardHP[0];
                }
                else if(LizardHP[0] <= 0){
                    Lizard1.gameObject.SetActive(false);
                    LizardHP1Bar.gameObject.SetActive(false);
                }
            }
        }
        else if (LizardHP[1] > 0){
            if (Monkey3STR <= LizardDEF[1]){
                LizardHP[1] = LizardHP[1] - 1;
            }
            else if(Monkey3STR > LizardDEF[1]){
                LizardHP[1] = LizardHP[1] - (Monkey3STR - LizardDEF[1]);
                if (LizardHP[1] > 0){
                    LizardHP2.value = LizardHP[1];
                }
                else if(LizardHP[1] <= 0){
                    Lizard2.gameObject.SetActive(false);
                    LizardHP2Bar.gameObject.SetActive(false);
                }
            }
        }
        else if (LizardHP[2] > 0){
            if (Monkey3STR <= LizardDEF[2]){
                LizardHP[2] = LizardHP[2] - 1;
            }
            else if(Monkey3STR > LizardDEF[2]){
                LizardHP[2] = LizardHP[2] - (Monkey3STR - LizardDEF[2]);
                if (LizardHP[2] > 0){
                    LizardHP3.value = LizardHP[2];
                }
                else if(LizardHP[2] <= 0){
                    Lizard3.gameObject.SetActive(false);
                    LizardHP3Bar.gameObject.SetActive(false);
                }
            }
        }
        // enemy_turn runs alongside this coroutine and waits a second before its first strike. It
        // is the one that shows the controls again, so this branch leaves them hidden.
        if (LizardHP[2] > 0){
            StartCoroutine(enemy_turn());
        }
        // Back to fighter 1 for the next round, set before enemy_turn's first strike lands.
        MKorder = 1;
        yield return new WaitForSeconds(1);
    }
    else if (MKorder == 3){
        // A fallen third monkey still ends the round: the controls hide, the turn goes back to
        // monkey 1 and the lizards reply.
        ATKBT.gameObject.SetActive(false);
        SPATKBT.gameObject.SetActive(false);
        SettingUI.gameObject.SetActive(false);
        MKorder = 1;
        StartCoroutine(enemy_turn());
    }
    else {
        // A fallen monkey's turn is skipped by moving MKorder on and trying again.
        MKorder = MKorder + 1;
        StartCoroutine(AttackTurn());
    }
    // Win check. It looks only at the third lizard, which single-target hits reach only after the
    // first two are at zero or below. In the branches that wait, it runs after the one-second
    // pause; in the skip and fallen-fighter branches, it runs at once.
    if (LizardHP[2] <= 0){
        WinUI.gameObject.SetActive(true);
        Winsound.Play();
        ATKBT.gameObject.SetActive(false);
        SPATKBT.gameObject.SetActive(false);
        SettingUI.gameObject.SetActive(false);
    }
}

/// <summary>
/// Lets each living lizard, in order 1 to 3 and a second apart, strike the first fighter with HP
/// above zero. It then shows either the lose screen or the controls. Damage mirrors the plain
/// attack: the lizard's STR minus the fighter's DEF when higher, else 1. Example: lizard 1 (STR 35)
/// against a fighter with DEF 30 and HP 50 leaves 45.
/// </summary>
IEnumerator enemy_turn()       // enemy turn
{
    Enemyorder = 0;
    while (Enemyorder <= 2){
        // A lizard at zero or below is skipped with no wait, so fallen lizards don't slow the
        // round.
        if (LizardHP[Enemyorder] > 0){
        // The wait comes before each strike, so the first lands a second after the round ends, and
        // each later one a second after that.
        yield return new WaitForSeconds(1);
            if (Enemyorder == 0 && LizardHP[Enemyorder] > 0){
                enemyattack1.Play("EnemyAttack");
                ATKsound.Play();
            }
            else if (Enemyorder == 1 && LizardHP[Enemyorder] > 0){
                enemyattack2.Play("EnemyAttack");
                ATKsound.Play();
            }
            else {
                // Only lizard 3 reaches this branch, because the two checks above already catch
                // indexes 0 and 1 whenever their HP is above zero.
                enemyattack3.Play("EnemyAttack");
                ATKsound.Play();
            }
            // Fighters are struck in order 1, 2, 3. Once all three are at zero or below, a strike
            // plays its animation and sound and has no effect. Example with DEF above the lizard's
            // STR: fighter 1 with HP 20 drops to 19.
            if (Monkey1HP > 0){
                if (LizardSTR[Enemyorder] <= Monkey1DEF){
                    Monkey1HP = Monkey1HP - 1;
                    MonkeyHP1.value = Monkey1HP;
                }
                else if(LizardSTR[Enemyorder] > Monkey1DEF){
                    Monkey1HP = Monkey1HP - (LizardSTR[Enemyorder] - Monkey1DEF);
                    if (Monkey1HP > 0){
                        MonkeyHP1.value = Monkey1HP;
                    }
                    else if(Monkey1HP <= 0){
                        Monkey1.gameObject.SetActive(false);
                        MonkeyHP1Bar.gameObject.SetActive(false);
                    }
                }
            }
            else if(Monkey2HP > 0){
                if (LizardSTR[Enemyorder] <= Monkey2DEF){
                    Monkey2HP = Monkey2HP - 1;
                    MonkeyHP2.value = Monkey2HP;
                }
                else if(LizardSTR[Enemyorder] > Monkey2DEF){
                    Monkey2HP = Monkey2HP - (LizardSTR[Enemyorder] - Monkey2DEF);
                    if (Monkey2HP > 0){
                        MonkeyHP2.value = Monkey2HP;
                    }
                    else if(Monkey2HP <= 0){
                        Monkey2.gameObject.SetActive(false);
                        MonkeyHP2Bar.gameObject.SetActive(false);
                    }
                }
            }
            else if(Monkey3HP > 0){
                if (LizardSTR[Enemyorder] <= Monkey3DEF){
                    Monkey3HP = Monkey3HP - 1;
                    MonkeyHP3.value = Monkey3HP;
                }
                else if(LizardSTR[Enemyorder] > Monkey3DEF){
                    Monkey3HP = Monkey3HP - (LizardSTR[Enemyorder] - Monkey3DEF);
                    if (Monkey3HP > 0){
                        MonkeyHP3.value = Monkey3HP;
                    }
                    else if(Monkey3HP <= 0){
                        Monkey3.gameObject.SetActive(false);
                        MonkeyHP3Bar.gameObject.SetActive(false);
                    }
                }
            }
        }
       Enemyorder = Enemyorder + 1;
    }
    // Lose check on the third fighter only, whom lizards strike only after fighters 1 and 2 are at
    // zero or below. Otherwise the controls come back for the next round, which MKorder has
    // already handed to fighter 1.
    if (Monkey3HP <= 0){
        losesound.Play();
        loseUI.gameObject.SetActive(true);
    }
    else {
        ATKBT.gameObject.SetActive(true);
        SPATKBT.gameObject.SetActive(true);
        SettingUI.gameObject.SetActive(true);
    }
}

/// <summary>
/// Handler for the special attack button. As with AttackBT, SPAttackturn runs up to its first wait
/// before this returns.
/// </summary>
public void SP_AttackBT(){
    StartCoroutine(SPAttackturn());
}

/// <summary>
/// Plays a special attack for the current fighter when it is alive, has a nonzero element in its
/// roster slot and has uses left; otherwise it shows an alert or passes the turn. The element sets
/// the STR multiplier: 1 doubles it, 2 halves it (with a two-second wait) and 3 scales it by 1.25.
/// The scaled STR is compared with the target's DEF as in AttackTurn, but the remaining HP is
/// worked out as a double and truncated back to int.
/// </summary>
IEnumerator SPAttackturn()
{
    // All four conditions must hold. When any fails, the alert and skip branches below decide what
    // happens.
    if (MKorder == 1 && Monkey1HP > 0 && Element[deadcheck1] != 0 && SPusecount1 > 0){
        // Unlike AttackTurn, the turn and the use count move on before the wait. An element value
        // other than 1, 2 or 3 still passes this gate, spends a use and moves the turn on without
        // any attack playing.
        MKorder = MKorder + 1;
        SPusecount1 = SPusecount1 - 1;
        if (Element[deadcheck1] == 1){          //Fire
            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);
            fireattacksound.Play();
            fireattack.gameObject.SetActive(true);
            yield return new WaitForSeconds(1);
            // Example, fire with STR 20 against lizard 1 (DEF 26, HP 47): 40 beats 26 by 14, so
            // lizard 1 drops to 33, and lizards 2 and 3 go from 42 to 41.
            if (LizardHP[0] > 0){
                damagetake = LizardHP[0];
                // If the scaled STR does not beat DEF, only the target loses 1 and no other lizard
                // is touched.
                if (2*Monkey1STR <= LizardDEF[0]){
                    LizardHP[0] = LizardHP[0] - 1;
                    LizardHP1.value = LizardHP[0];
                }
                else if(2*Monkey1STR > LizardDEF[0]){
                    // A hit that beats DEF also takes 1 HP from each lizard after the target,
                    // whether or not its HP is still above zero. Those lizards only get their
                    // Slider updated; they are not hidden here.
                    damagetake = damagetake - (2*Monkey1STR - LizardDEF[0]);
                    LizardHP[1] = LizardHP[1] - 1;
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP2.value = LizardHP[1];
                    LizardHP3.value = LizardHP[2];
                    // Truncation toward zero. Doubling keeps whole numbers, so for fire this
                    // equals plain integer subtraction.
                    LizardHP[0] = (int) damagetake;
                    
                    if (LizardHP[0] > 0){
                        LizardHP1.value = LizardHP[0];
                    }
                    else if(LizardHP[0] <= 0){
                        Lizard1.gameObject.SetActive(false);
                        LizardHP1Bar.gameObject.SetActive(false);
                    }
                }
            }
            else if (LizardHP[1] > 0){
                // With lizard 1 down, the target is lizard 2, and only lizard 3 takes the extra 1
                // on a hit that beats DEF.
                damagetake = LizardHP[1];
                if (2*Monkey1STR <= LizardDEF[1]){
                    LizardHP[1] = LizardHP[1] - 1;
                    LizardHP2.value = LizardHP[1];
                }
                else if(2*Monkey1STR > LizardDEF[1]){
                    damagetake = damagetake - (2*Monkey1STR - LizardDEF[1]);
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP3.value = LizardHP[2];
                    LizardHP[1] = (int) damagetake;
                    if (LizardHP[1] > 0){
                        LizardHP2.value = LizardHP[1];
                    }
                    else if(LizardHP[1] <= 0){
                        Lizard2.gameObject.SetActive(false);
                        LizardHP2Bar.gameObject.SetActive(false);
                    }
                }
            }
            else if (LizardHP[2] > 0){
                // With lizard 3 as the target, no lizard comes after it, so nothing else is
                // touched.
                damagetake = LizardHP[2];
                if (2*Monkey1STR <= LizardDEF[2]){
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP3.value = LizardHP[2];
                }
                else if(2*Monkey1STR > LizardDEF[2]){
                    damagetake = damagetake - (2*Monkey1STR - LizardDEF[2]);
                    LizardHP[2] = (int) damagetake;
                    if (LizardHP[2] > 0){
                        LizardHP3.value = LizardHP[2];
                    }
                    else if(LizardHP[2] <= 0){
                        Lizard3.gameObject.SetActive(false);
                        LizardHP3Bar.gameObject.SetActive(false);
                    }
                }
            }
             // The effect image is hidden once the damage is applied, before the controls return.
             fireattack.gameObject.SetActive(false);
        }
        else if (Element[deadcheck1] == 2){     //Ice
            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);
            iceattacksound.Play();
            iceattack.gameObject.SetActive(true);
            // Ice waits two seconds, where fire and thunder wait one.
            yield return new WaitForSeconds(2);
            if (LizardHP[0] > 0){
                damagetake = LizardHP[0];
                // Example: STR 60 halves to 30, which beats DEF 26 by 4 and leaves lizard 1 at 43.
                // STR 51 halves to 25.5, which is under 26, so the target only loses 1.
                if (0.5*Monkey1STR <= LizardDEF[0]){
                    LizardHP[0] = LizardHP[0] - 1;
                    LizardHP1.value = LizardHP[0];
                }
                else if(0.5*Monkey1STR > LizardDEF[0]){
                    damagetake = damagetake - (0.5*Monkey1STR - LizardDEF[0]);
                    LizardHP[1] = LizardHP[1] - 1;
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP2.value = LizardHP[1];
                    LizardHP3.value = LizardHP[2];
                    // Halving an odd STR can leave a fraction. Example: STR 55 gives 27.5, beating
                    // DEF 26 by 1.5, so 47 becomes 45.5 and the cast stores 45.
                    LizardHP[0] = (int) damagetake;
                    
                    if (LizardHP[0] > 0){
                        LizardHP1.value = LizardHP[0];
                    }
                    else if(LizardHP[0] <= 0){
                        Lizard1.gameObject.SetActive(false);
                        LizardHP1Bar.gameObject.SetActive(false);
                    }
                }
            }
            else if (LizardHP[1] > 0){
                damagetake = LizardHP[1];
                if (0.5*Monkey1STR <= LizardDEF[1]){
                    LizardHP[1] = LizardHP[1] - 1;
                    LizardHP2.value = LizardHP[1];
                }
                else if(0.5*Monkey1STR > LizardDEF[1]){
                    damagetake = damagetake - (0.5*Monkey1STR - LizardDEF[1]);
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP3.value = LizardHP[2];
                    LizardHP[1] = (int) damagetake;
                    if (LizardHP[1] > 0){
                        LizardHP2.value = LizardHP[1];
                    }
                    else if(LizardHP[1] <= 0){
                        Lizard2.gameObject.SetActive(false);
                        LizardHP2Bar.gameObject.SetActive(false);
                    }
                }
            }
            else if (LizardHP[2] > 0){
                damagetake = LizardHP[2];
                if (0.5*Monkey1STR <= LizardDEF[2]){
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP3.value = LizardHP[2];
                }
                else if(0.5*Monkey1STR > LizardDEF[2]){
                    damagetake = damagetake - (0.5*Monkey1STR - LizardDEF[2]);
                    LizardHP[2] = (int) damagetake;
                    if (LizardHP[2] > 0){
                        LizardHP3.value = LizardHP[2];
                    }
                    else if(LizardHP[2] <= 0){
                        Lizard3.gameObject.SetActive(false);
                        LizardHP3Bar.gameObject.SetActive(false);
                    }
                }
            }
             iceattack.gameObject.SetActive(false);
        }
        else if (Element[deadcheck1] == 3){     // Thunder
            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);
            thunderattacksound.Play();
            thunderattack.gameObject.SetActive(true);
            yield return new WaitForSeconds(1);
            if (LizardHP[0] > 0){
                damagetake = LizardHP[0];
                // Example: STR 20 scales to 25, which is under DEF 26, so lizard 1 only loses 1.
                if (1.25*Monkey1STR <= LizardDEF[0]){
                    LizardHP[0] = LizardHP[0] - 1;
                    LizardHP1.value = LizardHP[0];
                }
                else if(1.25*Monkey1STR > LizardDEF[0]){
                    // Example: STR 25 gives 31.25, beating DEF 26 by 5.25. 47 becomes 41.75 and
                    // the cast keeps 41. Lizards 2 and 3 each lose 1.
                    damagetake = damagetake - (1.25*Monkey1STR - LizardDEF[0]);
                    LizardHP[1] = LizardHP[1] - 1;
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP2.value = LizardHP[1];
                    LizardHP3.value = LizardHP[2];
                    LizardHP[0] = (int) damagetake;
                    
                    if (LizardHP[0] > 0){
                        LizardHP1.value = LizardHP[0];
                    }
                    else if(LizardHP[0] <= 0){
                        Lizard1.gameObject.SetActive(false);
                        LizardHP1Bar.gameObject.SetActive(false);
                    }
                }
            }
            else if (LizardHP[1] > 0){
                damagetake = LizardHP[1];
                if (1.25*Monkey1STR <= LizardDEF[1]){
                    LizardHP[1] = LizardHP[1] - 1;
                    LizardHP2.value = LizardHP[1];
                }
                else if(1.25*Monkey1STR > LizardDEF[1]){
                    damagetake = damagetake - (1.25*Monkey1STR - LizardDEF[1]);
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP3.value = LizardHP[2];
                    LizardHP[1] = (int) damagetake;
                    if (LizardHP[1] > 0){
                        LizardHP2.value = LizardHP[1];
                    }
                    else if(LizardHP[1] <= 0){
                        Lizard2.gameObject.SetActive(false);
                        LizardHP2Bar.gameObject.SetActive(false);
                    }
                }
            }
            else if (LizardHP[2] > 0){
                damagetake = LizardHP[2];
                if (1.25*Monkey1STR <= LizardDEF[2]){
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP3.value = LizardHP[2];
                }
                else if(1.25*Monkey1STR > LizardDEF[2]){
                    damagetake = damagetake - (1.25*Monkey1STR - LizardDEF[2]);
                    LizardHP[2] = (int) damagetake;
                    if (LizardHP[2] > 0){
                        LizardHP3.value = LizardHP[2];
                    }
                    else if(LizardHP[2] <= 0){
                        Lizard3.gameObject.SetActive(false);
                        LizardHP3Bar.gameObject.SetActive(false);
                    }
                }
            }
             thunderattack.gameObject.SetActive(false);
        }
        // The controls return after fighter 1's special; MKorder already names fighter 2.
        ATKBT.gameObject.SetActive(true);
        SPATKBT.gameObject.SetActive(true);
        SettingUI.gameObject.SetActive(true);
    }
    else if (MKorder == 2 && Monkey2HP > 0 && Element[deadcheck2] != 0 && SPusecount2 > 0){
        // Same steps for fighter 2, with its element at roster slot deadcheck2, its own use count
        // and Monkey2STR. The controls return afterwards for fighter 3.
        MKorder = MKorder + 1;
        SPusecount2 = SPusecount2 - 1;
        if (Element[deadcheck2] == 1){           //Fire
            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);
            fireattacksound.Play();
            fireattack.gameObject.SetActive(true);
            yield return new WaitForSeconds(1);
            if (LizardHP[0] > 0){
                damagetake = LizardHP[0];
                if (2*Monkey2STR <= LizardDEF[0]){
                    LizardHP[0] = LizardHP[0] - 1;
                    LizardHP1.value = LizardHP[0];
                }
                else if(2*Monkey2STR > LizardDEF[0]){
                    damagetake = damagetake - (2*Monkey2STR - LizardDEF[0]);
                    LizardHP[1] = LizardHP[1] - 1;
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP2.value = LizardHP[1];
                    LizardHP3.value = LizardHP[2];
                    LizardHP[0] = (int) damagetake;
                    
                    if (LizardHP[0] > 0){
                        LizardHP1.value = LizardHP[0];
                    }
                    else if(LizardHP[0] <= 0){
                        Lizard1.gameObject.SetActive(false);
                        LizardHP1Bar.gameObject.SetActive(false);
                    }
                }
            }
            else if (LizardHP[1] > 0){
                damagetake = LizardHP[1];
                if (2*Monkey2STR <= LizardDEF[1]){
                    LizardHP[1] = LizardHP[1] - 1;
                    LizardHP2.value = LizardHP[1];
                }
                else if(2*Monkey2STR > LizardDEF[1]){
                    damagetake = damagetake - (2*Monkey2STR - LizardDEF[1]);
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP3.value = LizardHP[2];
                    LizardHP[1] = (int) damagetake;
                    if (LizardHP[1] > 0){
                        LizardHP2.value = LizardHP[1];
                    }
                    else if(LizardHP[1] <= 0){
                        Lizard2.gameObject.SetActive(false);
                        LizardHP2Bar.gameObject.SetActive(false);
                    }
                }
            }
            else if (LizardHP[2] > 0){
                damagetake = LizardHP[2];
                if (2*Monkey2STR <= LizardDEF[2]){
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP3.value = LizardHP[2];
                }
                else if(2*Monkey2STR > LizardDEF[2]){
                    damagetake = damagetake - (2*Monkey2STR - LizardDEF[2]);
                    LizardHP[2] = (int) damagetake;
                    if (LizardHP[2] > 0){
                        LizardHP3.value = LizardHP[2];
                    }
                    else if(LizardHP[2] <= 0){
                        Lizard3.gameObject.SetActive(false);
                        LizardHP3Bar.gameObject.SetActive(false);
                    }
                }
            }
             fireattack.gameObject.SetActive(false);
        }
        else if (Element[deadcheck2] == 2){     // Ice
            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);
            iceattacksound.Play();
            iceattack.gameObject.SetActive(true);
            yield return new WaitForSeconds(2);
            if (LizardHP[0] > 0){
                damagetake = LizardHP[0];
                if (0.5*Monkey2STR <= LizardDEF[0]){
                    LizardHP[0] = LizardHP[0] - 1;
                    LizardHP1.value = LizardHP[0];
                }
                else if(0.5*Monkey2STR > LizardDEF[0]){
                    damagetake = damagetake - (0.5*Monkey2STR - LizardDEF[0]);
                    LizardHP[1] = LizardHP[1] - 1;
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP2.value = LizardHP[1];
                    LizardHP3.value = LizardHP[2];
                    LizardHP[0] = (int) damagetake;
                    
                    if (LizardHP[0] > 0){
                        LizardHP1.value = LizardHP[0];
                    }
                    else if(LizardHP[0] <= 0){
                        Lizard1.gameObject.SetActive(false);
                        LizardHP1Bar.gameObject.SetActive(false);
                    }
                }
            }
            else if (LizardHP[1] > 0){
                damagetake = LizardHP[1];
                if (0.5*Monkey2STR <= LizardDEF[1]){
                    LizardHP[1] = LizardHP[1] - 1;
                    LizardHP2.value = LizardHP[1];
                }
                else if(0.5*Monkey2STR > LizardDEF[1]){
                    damagetake = damagetake - (0.5*Monkey2STR - LizardDEF[1]);
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP3.value = LizardHP[2];
                    LizardHP[1] = (int) damagetake;
                    if (LizardHP[1] > 0){
                        LizardHP2.value = LizardHP[1];
                    }
                    else if(LizardHP[1] <= 0){
                        Lizard2.gameObject.SetActive(false);
                        LizardHP2Bar.gameObject.SetActive(false);
                    }
                }
            }
            else if (LizardHP[2] > 0){
                damagetake = LizardHP[2];
                if (0.5*Monkey2STR <= LizardDEF[2]){
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP3.value = LizardHP[2];
                }
                else if(0.5*Monkey2STR > LizardDEF[2]){
                    damagetake = damagetake - (0.5*Monkey2STR - LizardDEF[2]);
                    LizardHP[2] = (int) damagetake;
                    if (LizardHP[2] > 0){
                        LizardHP3.value = LizardHP[2];
                    }
                    else if(LizardHP[2] <= 0){
                        Lizard3.gameObject.SetActive(false);
                        LizardHP3Bar.gameObject.SetActive(false);
                    }
                }
            }
             iceattack.gameObject.SetActive(false);
        }
        else if (Element[deadcheck2] == 3){     // Thunder
            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);
            thunderattacksound.Play();
            thunderattack.gameObject.SetActive(true);
            yield return new WaitForSeconds(1);
            if (LizardHP[0] > 0){
                damagetake = LizardHP[0];
                if (1.25*Monkey2STR <= LizardDEF[0]){
                    LizardHP[0] = LizardHP[0] - 1;
                    LizardHP1.value = LizardHP[0];
                }
                else if(1.25*Monkey2STR > LizardDEF[0]){
                    damagetake = damagetake - (1.25*Monkey2STR - LizardDEF[0]);
                    LizardHP[1] = LizardHP[1] - 1;
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP2.value = LizardHP[1];
                    LizardHP3.value = LizardHP[2];
                    LizardHP[0] = (int) damagetake;
                    
                    if (LizardHP[0] > 0){
                        LizardHP1.value = LizardHP[0];
                    }
                    else if(LizardHP[0] <= 0){
                        Lizard1.gameObject.SetActive(false);
                        LizardHP1Bar.gameObject.SetActive(false);
                    }
                }
            }
            else if (LizardHP[1] > 0){
                damagetake = LizardHP[1];
                if (1.25*Monkey2STR <= LizardDEF[1]){
                    LizardHP[1] = LizardHP[1] - 1;
                    LizardHP2.value = LizardHP[1];
                }
                else if(1.25*Monkey2STR > LizardDEF[1]){
                    damagetake = damagetake - (1.25*Monkey2STR - LizardDEF[1]);
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP3.value = LizardHP[2];
                    LizardHP[1] = (int) damagetake;
                    if (LizardHP[1] > 0){
                        LizardHP2.value = LizardHP[1];
                    }
                    else if(LizardHP[1] <= 0){
                        Lizard2.gameObject.SetActive(false);
                        LizardHP2Bar.gameObject.SetActive(false);
                    }
                }
            }
            else if (LizardHP[2] > 0){
                damagetake = LizardHP[2];
                if (1.25*Monkey2STR <= LizardDEF[2]){
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP3.value = LizardHP[2];
                }
                else if(1.25*Monkey2STR > LizardDEF[2]){
                    damagetake = damagetake - (1.25*Monkey2STR - LizardDEF[2]);
                    LizardHP[2] = (int) damagetake;
                    if (LizardHP[2] > 0){
                        LizardHP3.value = LizardHP[2];
                    }
                    else if(LizardHP[2] <= 0){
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
    else if (MKorder == 3 && Monkey3HP > 0 && Element[deadcheck3] != 0 && SPusecount3 > 0){
        // Fighter 3's special ends the round like its plain attack. The turn resets to 1 before
        // the wait, ahead of the damage.
        MKorder = 1;
        SPusecount3 = SPusecount3 - 1;
        if (Element[deadcheck3] == 1){              //Fire
            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);
            fireattacksound.Play();
            fireattack.gameObject.SetActive(true);
            yield return new WaitForSeconds(1);
            if (LizardHP[0] > 0){
                damagetake = LizardHP[0];
                if (2*Monkey3STR <= LizardDEF[0]){
                    LizardHP[0] = LizardHP[0] - 1;
                    LizardHP1.value = LizardHP[0];
                }
                else if(2*Monkey3STR > LizardDEF[0]){
                    damagetake = damagetake - (2*Monkey3STR - LizardDEF[0]);
                    LizardHP[1] = LizardHP[1] - 1;
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP2.value = LizardHP[1];
                    LizardHP3.value = LizardHP[2];
                    LizardHP[0] = (int) damagetake;
                    
                    if (LizardHP[0] > 0){
                        LizardHP1.value = LizardHP[0];
                    }
                    else if(LizardHP[0] <= 0){
                        Lizard1.gameObject.SetActive(false);
                        LizardHP1Bar.gameObject.SetActive(false);
                    }
                }
            }
            else if (LizardHP[1] > 0){
                damagetake = LizardHP[1];
                if (2*Monkey3STR <= LizardDEF[1]){
                    LizardHP[1] = LizardHP[1] - 1;
                    LizardHP2.value = LizardHP[1];
                }
                else if(2*Monkey3STR > LizardDEF[1]){
                    damagetake = damagetake - (2*Monkey3STR - LizardDEF[1]);
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP3.value = LizardHP[2];
                    LizardHP[1] = (int) damagetake;
                    if (LizardHP[1] > 0){
                        LizardHP2.value = LizardHP[1];
                    }
                    else if(LizardHP[1] <= 0){
                        Lizard2.gameObject.SetActive(false);
                        LizardHP2Bar.gameObject.SetActive(false);
                    }
                }
            }
            else if (LizardHP[2] > 0){
                damagetake = LizardHP[2];
                if (2*Monkey3STR <= LizardDEF[2]){
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP3.value = LizardHP[2];
                }
                else if(2*Monkey3STR > LizardDEF[2]){
                    damagetake = damagetake - (2*Monkey3STR - LizardDEF[2]);
                    LizardHP[2] = (int) damagetake;
                    if (LizardHP[2] > 0){
                        LizardHP3.value = LizardHP[2];
                    }
                    else if(LizardHP[2] <= 0){
                        Lizard3.gameObject.SetActive(false);
                        LizardHP3Bar.gameObject.SetActive(false);
                    }
                }
            }
             fireattack.gameObject.SetActive(false);
        }
        else if (Element[deadcheck3] == 2){     // Ice
            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);
            iceattacksound.Play();
            iceattack.gameObject.SetActive(true);
            yield return new WaitForSeconds(2);
            if (LizardHP[0] > 0){
                damagetake = LizardHP[0];
                if (0.5*Monkey3STR <= LizardDEF[0]){
                    LizardHP[0] = LizardHP[0] - 1;
                    LizardHP1.value = LizardHP[0];
                }
                else if(0.5*Monkey3STR > LizardDEF[0]){
                    damagetake = damagetake - (0.5*Monkey3STR - LizardDEF[0]);
                    LizardHP[1] = LizardHP[1] - 1;
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP2.value = LizardHP[1];
                    LizardHP3.value = LizardHP[2];
                    LizardHP[0] = (int) damagetake;
                    
                    if (LizardHP[0] > 0){
                        LizardHP1.value = LizardHP[0];
                    }
                    else if(LizardHP[0] <= 0){
                        Lizard1.gameObject.SetActive(false);
                        LizardHP1Bar.gameObject.SetActive(false);
                    }
                }
            }
            else if (LizardHP[1] > 0){
                damagetake = LizardHP[1];
                if (0.5*Monkey3STR <= LizardDEF[1]){
                    LizardHP[1] = LizardHP[1] - 1;
                    LizardHP2.value = LizardHP[1];
                }
                else if(0.5*Monkey3STR > LizardDEF[1]){
                    damagetake = damagetake - (0.5*Monkey3STR - LizardDEF[1]);
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP3.value = LizardHP[2];
                    LizardHP[1] = (int) damagetake;
                    if (LizardHP[1] > 0){
                        LizardHP2.value = LizardHP[1];
                    }
                    else if(LizardHP[1] <= 0){
                        Lizard2.gameObject.SetActive(false);
                        LizardHP2Bar.gameObject.SetActive(false);
                    }
                }
            }
            else if (LizardHP[2] > 0){
                damagetake = LizardHP[2];
                if (0.5*Monkey3STR <= LizardDEF[2]){
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP3.value = LizardHP[2];
                }
                else if(0.5*Monkey3STR > LizardDEF[2]){
                    damagetake = damagetake - (0.5*Monkey3STR - LizardDEF[2]);
                    LizardHP[2] = (int) damagetake;
                    if (LizardHP[2] > 0){
                        LizardHP3.value = LizardHP[2];
                    }
                    else if(LizardHP[2] <= 0){
                        Lizard3.gameObject.SetActive(false);
                        LizardHP3Bar.gameObject.SetActive(false);
                    }
                }
            }
             iceattack.gameObject.SetActive(false);
        }
        else if (Element[deadcheck3] == 3){     // Thunder
            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);
            thunderattacksound.Play();
            thunderattack.gameObject.SetActive(true);
            yield return new WaitForSeconds(1);
            if (LizardHP[0] > 0){
                damagetake = LizardHP[0];
                if (1.25*Monkey3STR <= LizardDEF[0]){
                    LizardHP[0] = LizardHP[0] - 1;
                    LizardHP1.value = LizardHP[0];
                }
                else if(1.25*Monkey3STR > LizardDEF[0]){
                    damagetake = damagetake - (1.25*Monkey3STR - LizardDEF[0]);
                    LizardHP[1] = LizardHP[1] - 1;
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP2.value = LizardHP[1];
                    LizardHP3.value = LizardHP[2];
                    LizardHP[0] = (int) damagetake;
                    
                    if (LizardHP[0] > 0){
                        LizardHP1.value = LizardHP[0];
                    }
                    else if(LizardHP[0] <= 0){
                        Lizard1.gameObject.SetActive(false);
                        LizardHP1Bar.gameObject.SetActive(false);
                    }
                }
            }
            else if (LizardHP[1] > 0){
                damagetake = LizardHP[1];
                if (1.25*Monkey3STR <= LizardDEF[1]){
                    LizardHP[1] = LizardHP[1] - 1;
                    LizardHP2.value = LizardHP[1];
                }
                else if(1.25*Monkey3STR > LizardDEF[1]){
                    damagetake = damagetake - (1.25*Monkey3STR - LizardDEF[1]);
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP3.value = LizardHP[2];
                    LizardHP[1] = (int) damagetake;
                    if (LizardHP[1] > 0){
                        LizardHP2.value = LizardHP[1];
                    }
                    else if(LizardHP[1] <= 0){
                        Lizard2.gameObject.SetActive(false);
                        LizardHP2Bar.gameObject.SetActive(false);
                    }
                }
            }
            else if (LizardHP[2] > 0){
                damagetake = LizardHP[2];
                if (1.25*Monkey3STR <= LizardDEF[2]){
                    LizardHP[2] = LizardHP[2] - 1;
                    LizardHP3.value = LizardHP[2];
                }
                else if(1.25*Monkey3STR > LizardDEF[2]){
                    damagetake = damagetake - (1.25*Monkey3STR - LizardDEF[2]);
                    LizardHP[2] = (int) damagetake;
                    if (LizardHP[2] > 0){
                        LizardHP3.value = LizardHP[2];
                    }
                    else if(LizardHP[2] <= 0){
                        Lizard3.gameObject.SetActive(false);
                        LizardHP3Bar.gameObject.SetActive(false);
                    }
                }
            }
            thunderattack.gameObject.SetActive(false);
        }
        // Unlike the plain attack, the lizards' reply starts even when all three are down.
        // StartCoroutine runs enemy_turn until its first wait; with no living lizard it never
        // waits, so it finishes here and shows the controls, and the win check below then hides
        // them again.
        StartCoroutine(enemy_turn());
    }
    else if (SPusecount1 == 0 && MKorder == 1){
        // These alert checks ignore HP. A fallen fighter whose uses are spent, or whose element is
        // 0, gets an alert here instead of the skip below, and spent uses are checked before the
        // element. The turn stays with the same fighter, and the controls stay visible, so the
        // plain attack can still be chosen.
        AlertBox.gameObject.SetActive(true);
        AlertText.text = "Cannot use now";
    }
    else if (SPusecount2 == 0 && MKorder == 2){
        AlertBox.gameObject.SetActive(true);
        AlertText.text = "Cannot use now";
    }
    else if (SPusecount3 == 0 && MKorder == 3){
        AlertBox.gameObject.SetActive(true);
        AlertText.text = "Cannot use now";
    }
    else if (MKorder == 1 && Element[deadcheck1] == 0){
        // Element 0 marks a fighter with no special attack. No use is spent and the turn does not
        // move.
        AlertBox.gameObject.SetActive(true);
        AlertText.text = "This monkey cannot use special attack";
    }
    else if (MKorder == 2 && Element[deadcheck2] == 0){
        AlertBox.gameObject.SetActive(true);
        AlertText.text = "This monkey cannot use special attack";
    }
    else if (MKorder == 3 && Element[deadcheck3] == 0){
        AlertBox.gameObject.SetActive(true);
        AlertText.text = "This monkey cannot use special attack";
    }
    else if (MKorder == 3){
        // A fallen third monkey has no special; AttackTurn ends its round.
        StartCoroutine(AttackTurn());
    }
    else {
        // Fighter 1 or 2 is down, so the turn passes on and the special is tried again for the
        // next fighter. That retry may itself end in an alert for that fighter.
        MKorder = MKorder + 1;
        StartCoroutine(SPAttackturn());
    }
    // Same win check as in AttackTurn. After a played special it runs after the wait; after an
    // alert or a skip it runs at once.
    if (LizardHP[2] <= 0){
        WinUI.gameObject.SetActive(true);
        Winsound.Play();
        ATKBT.gameObject.SetActive(false);
        SPATKBT.gameObject.SetActive(false);
        SettingUI.gameObject.SetActive(false);
    }
}
    /// <summary>
    /// Applies a win. It adds bananas, advances the day with actions reset to 3, removes fallen
    /// fighters from the roster and saves the roster. It then moves stage progress from 3 to 4 with
    /// a new deadline and loads "Main".
    /// </summary>
    public void Clear_Stage(){
        // Reward for clearing the stage: 2 for banana1 and 1 for banana2, each saved under its own
        // key.
        banana1 = banana1 + 2;
        banana2 = banana2 + 1;
        PlayerPrefs.SetInt("Banana3",banana2);
        PlayerPrefs.SetInt("Banana1",banana1);
        // The day counter goes up by one and the action count refills to 3, the same as after a
        // loss.
        Day = Day + 1;
        Action = 3;
        PlayerPrefs.SetInt("Days",Day);
        PlayerPrefs.SetInt("ActionCounts",Action);
        // The passes go in fighter order 1, 2, 3. Each pass removes one fallen fighter from the
        // roster arrays and lowers MonkeyCount.
        i = 1;
        while (i < 4){
            // Each branch also needs its own value of i, so each of the three removals can run at
            // most once, on its own pass.
            if (Monkey1HP <= 0 && i == 1){
                x = deadcheck1;
                // Every entry after the fallen slot moves one place left, so the roster stays
                // packed in slots 0 to MonkeyCount-1. Example: with MonkeyCount = 4 and slot 1
                // fallen, slots 2 and 3 move to 1 and 2, and MonkeyCount becomes 3.
                while (x < MonkeyCount - 1){
                    STR[x] = STR[x+1];
                    DEF[x] = DEF[x+1];
                    HP[x] = HP[x+1];
                    Element[x] = Element[x+1];
                    x++;
                }
                MonkeyCount--;
                // After the shift, the later fighters that sat after the removed slot now sit one
                // slot lower, so the following passes remove the right entries.
                if (deadcheck1 < deadcheck2){
                    deadcheck2 = deadcheck2 - 1;
                }
                if (deadcheck1 < deadcheck3){
                    deadcheck3 = deadcheck3 - 1;
                }
                // If the saved assemble number is above the removed slot, it drops by one to
                // follow the shift. The key for the old number is set to 2, the key for the new
                // number to 1, and the new number is saved. Example: number 3 with slot 1 removed
                // sets "Assemble3" to 2 and "Assemble2" to 1, and saves 2.
                if (AssembleMonkeyNumber > deadcheck1){
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber,2);
                    AssembleMonkeyNumber = AssembleMonkeyNumber - 1;
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber,1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber",AssembleMonkeyNumber);
                }

            }
            else if (Monkey2HP <= 0 && i == 2){
                // Example: fighters in slots 0, 2 and 3 with the first two fallen. Pass 1 removes
                // slot 0 and lowers deadcheck2 to 1 and deadcheck3 to 2. This pass then removes
                // slot 1, which now holds the entry first stored at slot 2.
                x = deadcheck2;
                while (x < MonkeyCount - 1){
                    STR[x] = STR[x+1];
                    DEF[x] = DEF[x+1];
                    HP[x] = HP[x+1];
                    Element[x] = Element[x+1];           
                    x++;
                }
                MonkeyCount--;
                // After this pass, only fighter 3's slot can still need adjusting.
                if (deadcheck2 < deadcheck3){
                    deadcheck3 = deadcheck3 - 1;
                }
                if (AssembleMonkeyNumber > deadcheck2){
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber,2);
                    AssembleMonkeyNumber = AssembleMonkeyNumber - 1;
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber,1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber",AssembleMonkeyNumber);
                }
            }
            else if (Monkey3HP <= 0 && i == 3){
                // The last pass has no later fighter slot to adjust, only the assemble number.
                x = deadcheck3;
                while (x < MonkeyCount - 1){
                    STR[x] = STR[x+1];
                    DEF[x] = DEF[x+1];
                    HP[x] = HP[x+1];
                    Element[x] = Element[x+1];
                    x++;

                }
                MonkeyCount--;
                if (AssembleMonkeyNumber > deadcheck3){
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber,2);
                    AssembleMonkeyNumber = AssembleMonkeyNumber - 1;
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber,1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber",AssembleMonkeyNumber);
                }
            }
            i++;
        }

        // Only the first MonkeyCount stat entries are written back. Entries at MonkeyCount and
        // above stay in PlayerPrefs from before, but "MonkeyCount" limits what Start reads next
        // time.
        PlayerPrefs.SetInt("MonkeyCount",MonkeyCount);
        i = 0;
        while (i < MonkeyCount){
            PlayerPrefs.SetInt("StatMonkeySTR" + i, STR[i]);
            PlayerPrefs.SetInt("StatMonkeyDEF" + i, DEF[i]);
            PlayerPrefs.SetInt("StatMonkeyHP" + i, HP[i]);
            i++;
        }
        i = 0;
        // All 10 element slots are written back, including those beyond MonkeyCount.
        while (i < 10 ){
            PlayerPrefs.SetInt("Element" + i, Element[i]);
            i++;
        }
        // Stage progress moves on only from 3. Deadline is then set to 32, which Start reads into
        // deadline the next time this screen loads.
        if (Stageprogress == 3){
            Stageprogress = Stageprogress + 1;
            PlayerPrefs.SetInt("Stageprogress", Stageprogress);
            PlayerPrefs.SetInt("Deadline",32);
        }
        // All PlayerPrefs writes happen before this scene change.
        SceneManager.LoadScene("Main");
    }

    /// <summary>
    /// Applies a loss. As in Clear_Stage, the day advances, actions reset to 3, fallen fighters are
    /// removed and the roster is saved the same way. No bananas are added, and the stage progress
    /// and deadline stay as they are.
    /// </summary>
    public void Lose_Stage(){
        Day = Day + 1;
        Action = 3;
        PlayerPrefs.SetInt("Days",Day);
        PlayerPrefs.SetInt("ActionCounts",Action);
        i = 1;
        while (i < 4){
            // Same three removal passes as in Clear_Stage. Fighters at zero HP or below leave the
            // roster here too, with the same slot shifting and deadcheck adjustment.
            if (Monkey1HP <= 0 && i == 1){
                x = deadcheck1;
                while (x < MonkeyCount - 1){
                    STR[x] = STR[x+1];
                    DEF[x] = DEF[x+1];
                    HP[x] = HP[x+1];
                    Element[x] = Element[x+1];
                    x++;
                }
                MonkeyCount--;
                if (deadcheck1 < deadcheck2){
                    deadcheck2 = deadcheck2 - 1;
                }
                if (deadcheck1 < deadcheck3){
                    deadcheck3 = deadcheck3 - 1;
                }
                if (AssembleMonkeyNumber > deadcheck1){
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber,2);
                    AssembleMonkeyNumber = AssembleMonkeyNumber - 1;
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber,1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber",AssembleMonkeyNumber);
                }
            }
            else if (Monkey2HP <= 0 && i == 2){
                x = deadcheck2;
                while (x < MonkeyCount - 1){
                    STR[x] = STR[x+1];
                    DEF[x] = DEF[x+1];
                    HP[x] = HP[x+1];
                    Element[x] = Element[x+1];                    
                    x++;
                }
                MonkeyCount--;
                if (deadcheck2 < deadcheck3){
                    deadcheck3 = deadcheck3 - 1;
                }
                // Unlike the other passes here and in Clear_Stage, this one also needs
                // AssembleCheck to be 1 before it moves the assemble number.
                if (AssembleMonkeyNumber > deadcheck2 && AssembleCheck == 1){
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber,2);
                    AssembleMonkeyNumber = AssembleMonkeyNumber - 1;
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber,1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber",AssembleMonkeyNumber);
                }
            }
            else if (Monkey3HP <= 0 && i == 3){
                x = deadcheck3;
                while (x < MonkeyCount - 1){
                    STR[x] = STR[x+1];
                    DEF[x] = DEF[x+1];
                    HP[x] = HP[x+1];
                    Element[x] = Element[x+1];
                    x++;
                }
                MonkeyCount--;
                if (AssembleMonkeyNumber > deadcheck3){
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber,2);
                    AssembleMonkeyNumber = AssembleMonkeyNumber - 1;
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber,1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber",AssembleMonkeyNumber);
                }
            }
            i++;
        }

        // Saved as in Clear_Stage: MonkeyCount first, then stats for the first MonkeyCount slots,
        // then all 10 element slots.
        PlayerPrefs.SetInt("MonkeyCount",MonkeyCount);
        i = 0;
        while (i < MonkeyCount){
            PlayerPrefs.SetInt("StatMonkeySTR" + i, STR[i]);
            PlayerPrefs.SetInt("StatMonkeyDEF" + i, DEF[i]);
            PlayerPrefs.SetInt("StatMonkeyHP" + i, HP[i]);
            i++;
        }
        i = 0;
        while (i < 10 ){
            PlayerPrefs.SetInt("Element" + i, Element[i]);
            i++;
        }
        // Back to "Main" without touching "Stageprogress", "Deadline" or the banana keys.
        SceneManager.LoadScene("Main");
    }
}
