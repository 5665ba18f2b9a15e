/*
 * Runs one turn-based battle between a three-slot party and three lizards, then writes the outcome
 * back to PlayerPrefs. Start sets fixed lizard stats, loads each slot's combat stats, the saved
 * team arrays and the day and item counters, and sizes every HP slider. The attack and special
 * buttons start coroutines that act for the slot named by MKorder, which steps 1, 2, 3; after slot
 * 3, enemy_turn lets each living lizard hit the first living party member and then either gives
 * the buttons back or shows the lose screen. Clear_Stage and Lose_Stage advance the day, remove
 * dead slots' entries from the saved team and load the Main scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// All battle state lives in instance fields that the coroutines share. Hiding the three buttons
/// while a turn waits is what stops another click from starting a second turn on the same fields
/// mid-way.
/// </summary>
public class Combat4 : MonoBehaviour
{
    /// <summary>
    /// Played for every ordinary hit, both the party's in AttackTurn and each lizard's in
    /// enemy_turn.
    /// </summary>
    public AudioSource ATKsound;
    /// <summary>
    /// Each special element has its own sound, played just before that element's effect image is
    /// shown.
    /// </summary>
    public AudioSource fireattacksound;
    public AudioSource iceattacksound;
    public AudioSource thunderattacksound;
    /// <summary>
    /// Played once by whichever coroutine finds the win or loss condition at its end.
    /// </summary>
    public AudioSource Winsound;
    public AudioSource losesound;

    /// <summary>
    /// Index 0, 1 and 2 are lizards 1, 2 and 3 throughout the class. The zero initial values are
    /// replaced in Start.
    /// </summary>
    private int[] LizardSTR = new int[3] { 0, 0, 0 };
    private int[] LizardDEF = new int[3] { 0, 0, 0 };
    /// <summary>
    /// Current lizard HP. A lizard whose value is at or below zero is skipped both as a target and
    /// as an attacker, so this array alone decides who is still in the fight.
    /// </summary>
    private int[] LizardHP = new int[3] { 0, 0, 0 };

    /// <summary>
    /// ATKBT, SPATKBT and SettingUI are always hidden and shown together.
    /// </summary>
    public Button ATKBT;
    public Button SPATKBT;
    public Button SettingUI;
    /// <summary>
    /// Combat stats for the three party slots, read from their own per-slot keys in Start. They are
    /// separate from the STR, DEF and HP team arrays, which are only carried through and saved.
    /// </summary>
    private int Monkey1STR;
    private int Monkey2STR;
    private int Monkey3STR;
    private int Monkey1DEF;
    private int Monkey2DEF;
    private int Monkey3DEF;
    /// <summary>
    /// Current HP of each slot. A slot at or below zero is skipped by the attack coroutines and by
    /// enemy_turn.
    /// </summary>
    private int Monkey1HP;
    private int Monkey2HP;
    private int Monkey3HP;

    /// <summary>
    /// Which slot acts on the next button press, 1 to 3. Slots 1 and 2 advance it by one; slot 3
    /// sets it back to 1 and hands over to enemy_turn.
    /// </summary>
    private int MKorder = 1;
    /// <summary>
    /// Loaded from AssembleStatus and read only by Lose_Stage, where it gates one of the marker
    /// rewrites.
    /// </summary>
    private int AssembleCheck;

    /// <summary>
    /// Index of the lizard currently acting inside enemy_turn, running 0 to 2.
    /// </summary>
    private int Enemyorder;
    /// <summary>
    /// Day and Action are loaded in Start and rewritten by both stage-end methods, which add one
    /// day and set Action back to 3.
    /// </summary>
    private int Day;
    private int Action;
    /// <summary>
    /// banana1 is read from Banana1 and banana2 from Banana4; Clear_Stage writes them back under
    /// the same two keys.
    /// </summary>
    private int banana1;
    private int banana2;
    /// <summary>
    /// i and x are loop counters kept as fields and reused by several methods; every loop sets its
    /// counter before it starts.
    /// </summary>
    private int i;
    /// <summary>
    /// MonkeyCount starts as the saved team size and is lowered by one for each dead slot removed
    /// at the end.
    /// </summary>
    private int MonkeyCount;
    private int x;
    /// <summary>
    /// Each value is the team-array index of the member fighting in that slot: SPAttackturn reads
    /// Element at it, and the stage-end methods remove the entry at it when the slot has died.
    /// </summary>
    private int deadcheck1, deadcheck2, deadcheck3;
    /// <summary>
    /// A team index carried in the save. When a member at a lower index is removed it moves down by
    /// one, matching the left shift of the arrays.
    /// </summary>
    private int AssembleMonkeyNumber;
    /// <summary>
    /// Only the value 4 matters here: Clear_Stage advances it to 5 and sets the deadline.
    /// </summary>
    private int Stageprogress;
    /// <summary>
    /// Holds a lizard's HP as a double during a special attack, so a fractional multiplier such as
    /// 1.25 or 0.5 is applied before the result is cut back to int.
    /// </summary>
    private double damagetake;

    /// <summary>
    /// The saved team, up to ten members, with only the first MonkeyCount entries holding loaded
    /// stats. The stage-end methods shift them left to drop dead members before saving.
    /// </summary>
    public int[] STR = new int[10];
    public int[] DEF = new int[10];
    public int[] HP = new int[10];
    /// <summary>
    /// Per team member: 0 means no special, and SPAttackturn treats 1 as fire, 2 as ice and 3 as
    /// thunder.
    /// </summary>
    public int[] Element = new int[10];
    public int[] Assemble = new int[10];


    /// <summary>
    /// Each combatant has a slider whose value follows its HP and a bar image that is hidden when
    /// it dies.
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

    /// <summary>
    /// A combatant's image is hidden the moment its HP drops to zero or below.
    /// </summary>
    public Image Lizard1, Lizard2, Lizard3;
    public Image Monkey1, Monkey2, Monkey3;
    public Image WinUI, loseUI;
    /// <summary>
    /// Each slot may use its special twice per battle. The count is spent when the special starts;
    /// at zero, SPAttackturn shows an alert instead.
    /// </summary>
    private int SPusecount1 = 2, SPusecount2 = 2, SPusecount3 = 2;
    /// <summary>
    /// Shown with a message when a special cannot be used; nothing in this class hides it again.
    /// </summary>
    public Image AlertBox;
    public Text AlertText;

    //animations
    public Animator attack1, attack2, attack3;
    /// <summary>
    /// Each effect image is shown only for the wait of its special and then hidden.
    /// </summary>
    public Image fireattack, iceattack, thunderattack;
    /// <summary>
    /// enemy_turn plays the animator matching the attacking lizard's index.
    /// </summary>
    public Animator enemyattack1, enemyattack2, enemyattack3;


    // Start is called before the first frame update
    void Start()
    {
        //Enemy Stat
        LizardSTR[0] = 38;
        // Lizard 1 gets higher stats than lizards 2 and 3, which share theirs.
        LizardSTR[1] = 36;
        LizardSTR[2] = 36;

        LizardDEF[0] = 23;
        LizardDEF[1] = 21;
        LizardDEF[2] = 21;

        LizardHP[0] = 60;
        LizardHP[1] = 52;
        LizardHP[2] = 52;

        // maxValue is set before value because a Unity Slider clamps value to its range; setting
        // value first against the old maximum would cut it down.
        LizardHP1.maxValue = LizardHP[0];
        LizardHP1.value = LizardHP[0];

        LizardHP2.maxValue = LizardHP[1];
        LizardHP2.value = LizardHP[1];

        LizardHP3.maxValue = LizardHP[2];
        LizardHP3.value = LizardHP[2];

        //Import Data
        Monkey1STR = PlayerPrefs.GetInt("Monkey01STR", 0);
        // These slot stats default to 0 when the key is missing. A slot loaded with 0 HP counts as
        // dead from the start, since every attack path needs HP above zero.
        Monkey2STR = PlayerPrefs.GetInt("Monkey02STR", 0);
        Monkey3STR = PlayerPrefs.GetInt("Monkey03STR", 0);

        Monkey1DEF = PlayerPrefs.GetInt("Monkey01DEF", 0);
        Monkey2DEF = PlayerPrefs.GetInt("Monkey02DEF", 0);
        Monkey3DEF = PlayerPrefs.GetInt("Monkey03DEF", 0);

        Monkey1HP = PlayerPrefs.GetInt("Monkey01HP", 0);
        Monkey2HP = PlayerPrefs.GetInt("Monkey02HP", 0);
        Monkey3HP = PlayerPrefs.GetInt("Monkey03HP", 0);

        // The party sliders are sized to the loaded HP in the same max-then-value order as the
        // lizards'.
        MonkeyHP1.maxValue = Monkey1HP;
        MonkeyHP1.value = Monkey1HP;

        MonkeyHP2.maxValue = Monkey2HP;
        MonkeyHP2.value = Monkey2HP;

        MonkeyHP3.maxValue = Monkey3HP;
        MonkeyHP3.value = Monkey3HP;

        // A missing key starts the save at day 1 with 3 actions.
        Day = PlayerPrefs.GetInt("Days", 1);
        Action = PlayerPrefs.GetInt("ActionCounts", 3);

        // Loaded only so that Clear_Stage can add the reward to the stored counts rather than
        // overwrite them.
        banana1 = PlayerPrefs.GetInt("Banana1", 0);
        banana2 = PlayerPrefs.GetInt("Banana4", 0);

        // MonkeyCount holds the team size and is reused as the live count when the dead are removed
        // at the end.
        MonkeyCount = PlayerPrefs.GetInt("MonkeyCount", 3); //Monkey count
        // x is the shared counter field, so it is reset before each loop here.
        x = 0;
        // Only MonkeyCount entries are loaded, and the arrays hold 10, so a stored count over 10
        // would index past the end.
        while (x < MonkeyCount)
        {
            // A member with no saved stats gets 10 for each, so the shift and save at the end
            // still have values to move.
            STR[x] = PlayerPrefs.GetInt("StatMonkeySTR" + x, 10);
            DEF[x] = PlayerPrefs.GetInt("StatMonkeyDEF" + x, 10);
            HP[x] = PlayerPrefs.GetInt("StatMonkeyHP" + x, 10);
            x++;
        }

        // All ten Element entries are loaded whatever MonkeyCount is, because both stage-end
        // methods write all ten back.
        x = 0;
        while (x < 10)
        {
            Element[x] = PlayerPrefs.GetInt("Element" + x, 0);
            x++;
        }


        // A missing key gives 10 for each slot's team index.
        deadcheck1 = PlayerPrefs.GetInt("DeadCheck1", 10);
        deadcheck2 = PlayerPrefs.GetInt("DeadCheck2", 10);
        deadcheck3 = PlayerPrefs.GetInt("DeadCheck3", 10);

        // AssembleMonkeyNumber defaults to 1 and AssembleStatus to 1 when the keys are missing.
        AssembleMonkeyNumber = PlayerPrefs.GetInt("AssembleMonkeyNumber", 1);
        AssembleCheck = PlayerPrefs.GetInt("AssembleStatus", 1);
        Stageprogress = PlayerPrefs.GetInt("Stageprogress", 1);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// The handler only starts the coroutine, so the one-second waits inside it run across frames
    /// instead of blocking the button callback.
    /// </summary>
    public void AttackBT()
    {
        StartCoroutine(AttackTurn());
    }

    /// <summary>
    /// Acts for the slot named by MKorder when that slot is alive, skips a dead slot, and checks
    /// for a win at the end. The target is always the first lizard in order 1, 2, 3 whose HP is
    /// above zero, so lizard 2 is hit only after lizard 1 is down.
    /// </summary>
    IEnumerator AttackTurn()
    {
        // The buttons are hidden before anything else so the one-second wait below cannot be
        // interrupted by another press.
        if (MKorder == 1 && Monkey1HP > 0)
        {
            //disable button
            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);

            ATKsound.Play();

            // attack1 is slot 1's animator; "MonkeyATK" is the state it is told to play.
            attack1.Play("MonkeyATK");
            //lizard1
            if (LizardHP[0] > 0)
            {
                // Damage is strength minus defence, with a floor of 1: if strength does not beat
                // defence, the lizard still loses one HP. With lizard 1's DEF of 23, STR 20 takes
                // 1 HP and STR 30 takes 7.
                if (Monkey1STR <= LizardDEF[0])
                {
                    LizardHP[0] = LizardHP[0] - 1;
                }
                else
                {
                    // Example: STR 30 against lizard 1 at 60 HP and DEF 23 removes 7, leaving 53
                    // and moving the slider to 53.
                    LizardHP[0] = LizardHP[0] - (Monkey1STR - LizardDEF[0]);
                    if (LizardHP[0] > 0)
                    {
                        LizardHP1.value = LizardHP[0];
                    }
                    else if (LizardHP[0] <= 0)
                    {
                        // At zero or below the image and bar are hidden, and the targeting tests
                        // above then pass this lizard over.
                        Lizard1.gameObject.SetActive(false);
                        LizardHP1Bar.gameObject.SetActive(false);
                    }
                }
            }
            //lizard2
            else if (LizardHP[1] > 0)
            {
                // Reached only when lizard 1 is already dead; lizard 2 has DEF 21, so STR 30
                // removes 9 of its 52 HP.
                if (Monkey1STR <= LizardDEF[1])
                {
                    LizardHP[1] = LizardHP[1] - 1;
                }
                else
                {
                    LizardHP[1] = LizardHP[1] - (Monkey1STR - LizardDEF[1]);
                    if (LizardHP[1] > 0)
                    {
                        LizardHP2.value = LizardHP[1];
                    }
                    else if (LizardHP[1] <= 0)
                    {
                        Lizard2.gameObject.SetActive(false);
                        LizardHP2Bar.gameObject.SetActive(false);
                    }
                }
            }
            //lizard3
            else if (LizardHP[2] > 0)
            {
                // Reached only when lizards 1 and 2 are both dead.
                if (Monkey1STR <= LizardDEF[2])
                {
                    LizardHP[2] = LizardHP[2] - 1;
                }
                else
                {
                    LizardHP[2] = LizardHP[2] - (Monkey1STR - LizardDEF[2]);
                    if (LizardHP[2] > 0)
                    {
                        LizardHP3.value = LizardHP[2];
                    }
                    else if (LizardHP[2] <= 0)
                    {
                        Lizard3.gameObject.SetActive(false);
                        LizardHP3Bar.gameObject.SetActive(false);
                    }
                }
            }
            // MKorder moves to slot 2 before the wait, so the next press acts for slot 2.
            MKorder = MKorder + 1;
            // The one-second wait lets the attack animation play before the buttons come back.
            yield return new WaitForSeconds(1);

            //enable buttom
            ATKBT.gameObject.SetActive(true);
            SPATKBT.gameObject.SetActive(true);
            SettingUI.gameObject.SetActive(true);

        }
        else if (MKorder == 2 && Monkey2HP > 0)
        {
            //disable button
            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);

            ATKsound.Play();
            // Slot 2 uses the same targeting and damage rule as slot 1, with Monkey2STR and its
            // own animator.
            attack2.Play("MonkeyATK");
            //lizard1
            if (LizardHP[0] > 0)
            {
                // Same floor-of-one rule: Monkey2STR at or below DEF takes exactly one HP.
                if (Monkey2STR <= LizardDEF[0])
                {
                    LizardHP[0] = LizardHP[0] - 1;
                }
                else
                {
                    LizardHP[0] = LizardHP[0] - (Monkey2STR - LizardDEF[0]);
                    if (LizardHP[0] > 0)
                    {
                        LizardHP1.value = LizardHP[0];
                    }
                    else if (LizardHP[0] <= 0)
                    {
                        Lizard1.gameObject.SetActive(false);
                        LizardHP1Bar.gameObject.SetActive(false);
                    }
                }
            }
            //lizard2
            else if (LizardHP[1] > 0)
            {
                if (Monkey2STR <= LizardDEF[1])
                {
                    LizardHP[1] = LizardHP[1] - 1;
                }
                else
                {
                    LizardHP[1] = LizardHP[1] - (Monkey2STR - LizardDEF[1]);
                    if (LizardHP[1] > 0)
                    {
                        LizardHP2.value = LizardHP[1];
                    }
                    else if (LizardHP[1] <= 0)
                    {
                        Lizard2.gameObject.SetActive(false);
                        LizardHP2Bar.gameObject.SetActive(false);
                    }
                }
            }
            //lizard3
            else if (LizardHP[2] > 0)
            {
                if (Monkey2STR <= LizardDEF[2])
                {
                    LizardHP[2] = LizardHP[2] - 1;
                }
                else
                {
                    LizardHP[2] = LizardHP[2] - (Monkey2STR - LizardDEF[2]);
                    if (LizardHP[2] > 0)
                    {
                        LizardHP3.value = LizardHP[2];
                    }
                    else if (LizardHP[2] <= 0)
                    {
                        Lizard3.gameObject.SetActive(false);
                        LizardHP3Bar.gameObject.SetActive(false);
                    }
                }
            }
            // Slot 2 hands the next press to slot 3.
            MKorder = MKorder + 1;
            yield return new WaitForSeconds(1);

            //enable button
            ATKBT.gameObject.SetActive(true);
            SPATKBT.gameObject.SetActive(true);
            SettingUI.gameObject.SetActive(true);
        }

        else if (MKorder == 3 && Monkey3HP > 0)
        {
            //disable button
            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);

            ATKsound.Play();

            // Slot 3 ends the round, so besides its own hit it also starts the lizards' turn.
            attack3.Play("MonkeyATK");
            //lizard1
            if (LizardHP[0] > 0)
            {
                // Same floor-of-one rule, using Monkey3STR.
                if (Monkey3STR <= LizardDEF[0])
                {
                    LizardHP[0] = LizardHP[0] - 1;
                }
                else
                {
                    LizardHP[0] = LizardHP[0] - (Monkey3STR - LizardDEF[0]);
                    if (LizardHP[0] > 0)
                    {
                        LizardHP1.value = LizardHP[0];
                    }
                    else if (LizardHP[0] <= 0)
                    {
                        Lizard1.gameObject.SetActive(false);
                        LizardHP1Bar.gameObject.SetActive(false);
                    }
                }
            }

            //lizard2
            else if (LizardHP[1] > 0)
            {
                if (Monkey3STR <= LizardDEF[1])
                {
                    LizardHP[1] = LizardHP[1] - 1;
                }
                else
                {
                    LizardHP[1] = LizardHP[1] - (Monkey3STR - LizardDEF[1]);
                    if (LizardHP[1] > 0)
                    {
                        LizardHP2.value = LizardHP[1];
                    }
                    else if (LizardHP[1] <= 0)
                    {
                        Lizard2.gameObject.SetActive(false);
                        LizardHP2Bar.gameObject.SetActive(false);
                    }
                }
            }

            //lizard3
            else if (LizardHP[2] > 0)
            {
                if (Monkey3STR <= LizardDEF[2])
                {
                    LizardHP[2] = LizardHP[2] - 1;
                }
                else
                {
                    LizardHP[2] = LizardHP[2] - (Monkey3STR - LizardDEF[2]);
                    if (LizardHP[2] > 0)
                    {
                        LizardHP3.value = LizardHP[2];
                    }
                    else if (LizardHP[2] <= 0)
                    {
                        Lizard3.gameObject.SetActive(false);
                        LizardHP3Bar.gameObject.SetActive(false);
                    }
                }
            }

            // The lizards get their turn only while the third lizard is still alive; once it is
            // down the win check below ends the battle instead.
            if (LizardHP[2] > 0)
            {
                // StartCoroutine runs enemy_turn up to its first wait at once, so the lizards'
                // turn starts before this method's own one-second wait. The buttons stay hidden
                // here; enemy_turn shows them again when it finishes.
                StartCoroutine(enemy_turn());
            }

            // Back to slot 1 for the next round.
            MKorder = 1;
            yield return new WaitForSeconds(1);
        }
        else if (MKorder == 3)
        {
            // A dead slot 3 still ends the round: the buttons hide, MKorder goes back to 1 and
            // the enemy turn follows.
            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);
            MKorder = 1;
            // enemy_turn re-enables the buttons at its end unless the party has lost.
            StartCoroutine(enemy_turn());
        }
        else
        {
            // This slot's creature is dead, so its turn is skipped by starting a fresh coroutine
            // for the next slot.
            MKorder = MKorder + 1;
            StartCoroutine(AttackTurn());
        }

        // The third lizard is the last one targeted in order, so its HP at or below zero is taken
        // as the win. The check runs after every branch, including the skip branches above.
        if (LizardHP[2] <= 0)
        {
            // The buttons are hidden for good so no further turn can start after the win.
            WinUI.gameObject.SetActive(true);
            Winsound.Play();

            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);
        }


    }
    /// <summary>
    /// Every living lizard, in order 0, 1, 2, waits one second, plays its animation and hits the
    /// first living party member in slot order 1, 2, 3. At the end it shows the lose screen or
    /// gives the buttons back for the next round.
    /// </summary>
    IEnumerator enemy_turn()
    {
        // Reset each time, since the field persists between rounds.
        Enemyorder = 0;
        while (Enemyorder <= 2)
        {
            // A dead lizard is passed over without a wait, so the turn only takes one second per
            // living lizard.
            if (LizardHP[Enemyorder] > 0)
            {
                // The wait spaces the attacks so each animation and sound is seen separately.
                yield return new WaitForSeconds(1);
                // The animator is picked by the lizard's index; the final else covers index 2.
                if (Enemyorder == 0 && LizardHP[Enemyorder] > 0)
                {
                    enemyattack1.Play("EnemyAttack");
                    ATKsound.Play();
                }
                else if (Enemyorder == 1 && LizardHP[Enemyorder] > 0)
                {
                    enemyattack2.Play("EnemyAttack");
                    ATKsound.Play();
                }
                else
                {
                    enemyattack3.Play("EnemyAttack");
                    ATKsound.Play();
                }

                //monkey1
                if (Monkey1HP > 0)
                {
                    // Same rule as the party's hits: lizard strength minus the slot's defence, at
                    // least 1. Lizard 1's STR 38 against DEF 30 removes 8; against DEF 40 it
                    // removes 1.
                    if (LizardSTR[Enemyorder] <= Monkey1DEF)
                    {
                        // The floor-of-one hit updates the slider here, and a slot cannot reach
                        // zero through this path without the hide below being skipped, since only
                        // the other branch hides images.
                        Monkey1HP--;
                        MonkeyHP1.value = Monkey1HP;
                    }
                    else
                    {
                        // Example: lizard 2 with STR 36 against slot 1 at DEF 30 and 50 HP removes
                        // 6, leaving 44.
                        Monkey1HP = Monkey1HP - (LizardSTR[Enemyorder] - Monkey1DEF);
                        if (Monkey1HP > 0)
                        {
                            MonkeyHP1.value = Monkey1HP;
                        }
                        else
                        {
                            // Once hidden, this slot is skipped by later lizards, which move on to
                            // slot 2.
                            Monkey1.gameObject.SetActive(false);
                            MonkeyHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }

                //monkey2
                else if (Monkey2HP > 0)
                {
                    // Slot 2 is hit only after slot 1 is down.
                    if (LizardSTR[Enemyorder] <= Monkey2DEF)
                    {
                        Monkey2HP--;
                        MonkeyHP2.value = Monkey2HP;
                    }
                    else
                    {
                        Monkey2HP = Monkey2HP - (LizardSTR[Enemyorder] - Monkey2DEF);
                        if (Monkey2HP > 0)
                        {
                            MonkeyHP2.value = Monkey2HP;
                        }
                        else
                        {
                            Monkey2.gameObject.SetActive(false);
                            MonkeyHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }
                //monkey3
                else if (Monkey3HP > 0)
                {
                    // Slot 3 is hit only after slots 1 and 2 are down.
                    if (LizardSTR[Enemyorder] <= Monkey3DEF)
                    {
                        Monkey3HP--;
                        MonkeyHP3.value = Monkey3HP;
                    }
                    else
                    {
                        Monkey3HP = Monkey3HP - (LizardSTR[Enemyorder] - Monkey3DEF);
                        if (Monkey3HP > 0)
                        {
                            MonkeyHP3.value = Monkey3HP;
                        }
                        else
                        {
                            Monkey3.gameObject.SetActive(false);
                            MonkeyHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
            }
            // The index advances whether or not this lizard acted, so dead lizards are stepped
            // over.
            Enemyorder = Enemyorder + 1;

        }

        // Party members are hit only in slot order, so slot 3 is reached last; its HP at or below
        // zero is taken as the loss, and the buttons then stay hidden.
        if (Monkey3HP <= 0)
        {
            losesound.Play();
            loseUI.gameObject.SetActive(true);
        }
        else
        {
            //enable button
            ATKBT.gameObject.SetActive(true);
            // MKorder was already set back to 1 by the caller, so the next press acts for slot 1.
            SPATKBT.gameObject.SetActive(true);
            SettingUI.gameObject.SetActive(true);
        }


    }


    //Special Attack
    public void SP_AttackBT()
    {
        // Starts the special-attack coroutine so its effect wait runs across frames.
        StartCoroutine(SPAttackturn());
    }

    /// <summary>
    /// Runs a special for the slot named by MKorder when that slot is alive, its member has an
    /// element and uses remain; otherwise it shows an alert or skips a dead slot. The element
    /// decides the strength multiplier and wait: fire 1.25 with one second, ice 2 with two seconds,
    /// thunder 0.5 with one second. A hit on lizard 1 that beats defence also takes one HP from
    /// lizards 2 and 3, and a hit on lizard 2 takes one from lizard 3.
    /// </summary>
    IEnumerator SPAttackturn()
    {
        //monkey 1
        if (MKorder == 1 && Monkey1HP > 0 && Element[deadcheck1] != 0 && SPusecount1 > 0)
        {
            // MKorder and the use count change before the effect wait, so the turn is spent even
            // while the animation is still showing.
            MKorder = MKorder + 1;
            SPusecount1 = SPusecount1 - 1;

            //fire
            if (Element[deadcheck1] == 1) //fire element
            {
                //disable button
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);

                // For fire the attacker's strength is scaled by 1.25 before lizard defence is
                // subtracted.
                fireattacksound.Play();

                // The effect image stays up during the one-second wait and is hidden after the
                // damage is applied.
                fireattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(1);

                //lizard1
                if (LizardHP[0] > 0)
                {
                    // The HP is copied into a double so the scaled damage can keep its fraction
                    // until the single truncation below.
                    damagetake = LizardHP[0];
                    // Fire beats lizard 1's DEF of 23 only when 1.25 times strength is above 23,
                    // so STR 18 or less gives the floor-of-one hit.
                    if (1.25 * Monkey1STR <= LizardDEF[0])
                    {
                        LizardHP[0] = LizardHP[0] - 1;
                        LizardHP1.value = LizardHP[0];
                    }
                    else
                    {
                        // Example: STR 30 gives 37.5, minus 23 is 14.5, so 60 HP becomes 45.5.
                        damagetake = damagetake - ((1.25 * Monkey1STR) - LizardDEF[0]);
                        // The splash of one HP to the other two lizards happens only on a hit that
                        // beats defence; a floor-of-one hit does not splash.
                        LizardHP[1] = LizardHP[1] - 1;
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];

                        // The cast to int drops the fraction, so 45.5 becomes 45.
                        LizardHP[0] = (int)damagetake;


                        if (LizardHP[0] > 0)
                        {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0)
                        {
                            // A lizard killed by the special is hidden like one killed by an
                            // ordinary attack.
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }

                //lizard2
                else if (LizardHP[1] > 0)
                {
                    // Against lizard 2 only lizard 3 takes the splash.
                    damagetake = LizardHP[1];
                    if (1.25 * Monkey1STR <= LizardDEF[1])
                    {
                        LizardHP[1] = LizardHP[1] - 1;
                        LizardHP2.value = LizardHP[1];
                    }
                    else
                    {
                        damagetake = damagetake - ((1.25 * Monkey1STR) - LizardDEF[1]);
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP3.value = LizardHP[2];
                        LizardHP[1] = (int)damagetake;
                        if (LizardHP[1] > 0)
                        {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0)
                        {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }

                //lizard3
                else if (LizardHP[2] > 0)
                {
                    // Lizard 3 is the last target, so a hit on it has no splash.
                    damagetake = LizardHP[2];
                    if (1.25 * Monkey1STR <= LizardDEF[2])
                    {
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP3.value = LizardHP[2];
                    }
                    else
                    {
                        damagetake = damagetake - ((1.25 * Monkey1STR) - LizardDEF[2]);
                        LizardHP[2] = (int)damagetake;
                        if (LizardHP[2] > 0)
                        {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0)
                        {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }

                }
                // The effect image is hidden once the damage is applied.
                fireattack.gameObject.SetActive(false);
            }

            //ice
            else if (Element[deadcheck1] == 2) //ice element
            {
                //disable button
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);

                // Ice waits two seconds instead of one before any damage is applied.
                iceattacksound.Play();

                iceattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(2);

                //lizard1
                if (LizardHP[0] > 0)
                {
                    // With a whole-number multiplier the result has no fraction, but it still goes
                    // through damagetake when lizard 1 is the target.
                    damagetake = LizardHP[0];
                    // Ice doubles strength, so STR 12 against DEF 23 gives 24 and removes 1, while
                    // STR 11 gives 22 and takes the floor-of-one hit.
                    if (2 * Monkey1STR <= LizardDEF[0])
                    {
                        LizardHP[0] = LizardHP[0] - 1;
                        LizardHP1.value = LizardHP[0];
                    }
                    else
                    {
                        // Example: STR 20 gives 40 minus 23, so 17 comes off lizard 1's 60 HP,
                        // leaving 43.
                        damagetake = damagetake - ((2 * Monkey1STR) - LizardDEF[0]);
                        LizardHP[1] = LizardHP[1] - 1;
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];

                        LizardHP[0] = (int)damagetake;

                        if (LizardHP[0] > 0)
                        {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0)
                        {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }

                    }
                }
                //lizard2
                else if (LizardHP[1] > 0)
                {
                    // Here the arithmetic stays in int, since 2 times an int strength is an int,
                    // so damagetake is not used.
                    if (2 * Monkey1STR <= LizardDEF[1])
                    {
                        LizardHP[1] = LizardHP[1] - 1;

                    }
                    else
                    {
                        // Example: STR 20 against lizard 2's DEF 21 gives 40 minus 21, so 19 comes
                        // off its 52 HP, leaving 33.
                        LizardHP[1] = LizardHP[1] - ((2 * Monkey1STR) - LizardDEF[1]);
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP3.value = LizardHP[2];
                        if (LizardHP[1] > 0)
                        {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0)
                        {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }

                    }
                }
                //lizard3
                else if (LizardHP[2] > 0)
                {
                    if (2 * Monkey1STR <= LizardDEF[2])
                    {
                        LizardHP[2] = LizardHP[2] - 1;
                    }
                    else
                    {
                        LizardHP[2] = LizardHP[2] - ((2 * Monkey1STR) - LizardDEF[2]);
                        if (LizardHP[2] > 0)
                        {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0)
                        {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                iceattack.gameObject.SetActive(false);
            }

            else if (Element[deadcheck1] == 3)
            {
                //disable button
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                // Thunder halves strength before defence is subtracted.
                thunderattacksound.Play();
                thunderattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(1);
                //lizard1
                if (LizardHP[0] > 0)
                {
                    damagetake = LizardHP[0];
                    // Thunder beats lizard 1's DEF of 23 only when half the strength is above 23,
                    // so STR 46 or less takes the floor-of-one hit.
                    if (0.5 * Monkey1STR <= LizardDEF[0])
                    {
                        LizardHP[0] = LizardHP[0] - 1;
                        LizardHP1.value = LizardHP[0];
                    }
                    else
                    {
                        // Example: STR 47 gives 23.5, minus 23 is 0.5, so 60 HP becomes 59.5.
                        damagetake = damagetake - ((0.5 * Monkey1STR) - LizardDEF[0]);
                        LizardHP[1] = LizardHP[1] - 1;
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];

                        // Truncation turns 59.5 into 59, so this hit removes one whole HP.
                        LizardHP[0] = (int)damagetake;

                        if (LizardHP[0] > 0)
                        {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0)
                        {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }
                //lizard2
                else if (LizardHP[1] > 0)
                {
                    damagetake = LizardHP[1];
                    if (0.5 * Monkey1STR <= LizardDEF[1])
                    {
                        LizardHP[1] = LizardHP[1] - 1;
                        LizardHP2.value = LizardHP[1];

                    }
                    else
                    {
                        damagetake = damagetake - ((0.5 * Monkey1STR) - LizardDEF[1]);
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP3.value = LizardHP[2];

                        // The truncated HP replaces lizard 2's value after the splash has been
                        // applied to lizard 3.
                        LizardHP[1] = (int)damagetake;

                        if (LizardHP[1] > 0)
                        {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0)
                        {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }

                    }
                }
                //lizard3
                else if (LizardHP[2] > 0)
                {
                    damagetake = LizardHP[2];
                    if (0.5 * Monkey1STR <= LizardDEF[2])
                    {
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP3.value = LizardHP[2];
                    }
                    else
                    {
                        damagetake = damagetake - ((0.5 * Monkey1STR) - LizardDEF[2]);
                        // The truncated result becomes lizard 3's HP, and the checks below decide
                        // whether it is hidden.
                        LizardHP[2] = (int)damagetake;
                        if (LizardHP[2] > 0)
                        {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0)
                        {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                thunderattack.gameObject.SetActive(false);
            }
            //enable button
            ATKBT.gameObject.SetActive(true);
            // Slots 1 and 2 give the buttons back right after their effect; the round goes on with
            // the next slot.
            SPATKBT.gameObject.SetActive(true);
            SettingUI.gameObject.SetActive(true);
        }

        //monkey 2
        else if (MKorder == 2 && Monkey2HP > 0 && Element[deadcheck2] != 0 && SPusecount2 > 0)
        {
            // Slot 2 follows the same flow as slot 1, with Monkey2STR, the slot-2 use count and
            // its own team index.
            MKorder = MKorder + 1;
            // The second use count is independent of the others, so each slot has its own two
            // specials per battle.
            SPusecount2 = SPusecount2 - 1;

            //fire
            if (Element[deadcheck2] == 1) //fire element
            {
                //disable button
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);

                fireattacksound.Play();

                fireattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(1);

                //lizard1
                if (LizardHP[0] > 0)
                {
                    // The copy into damagetake lets the fractional multiplier survive until the
                    // cast back to int.
                    damagetake = LizardHP[0];
                    if (1.25 * Monkey2STR <= LizardDEF[0])
                    {
                        LizardHP[0] = LizardHP[0] - 1;
                        LizardHP1.value = LizardHP[0];
                    }
                    else
                    {
                        // Example: STR 30 gives 37.5, minus 23 is 14.5, so lizard 1's 60 HP
                        // becomes 45.5 and then 45 after the cast.
                        damagetake = damagetake - ((1.25 * Monkey2STR) - LizardDEF[0]);
                        LizardHP[1] = LizardHP[1] - 1;
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];

                        LizardHP[0] = (int)damagetake;

                        if (LizardHP[0] > 0)
                        {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0)
                        {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }

                //lizard2
                else if (LizardHP[1] > 0)
                {
                    damagetake = LizardHP[1];
                    if (0.5 * Monkey2STR <= LizardDEF[1])
                    {
                        LizardHP[1] = LizardHP[1] - 1;
                        LizardHP2.value = LizardHP[1];
                    }
                    else
                    {
                        damagetake = damagetake - ((0.5 * Monkey2STR) - LizardDEF[1]);
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP3.value = LizardHP[2];
                        LizardHP[1] = (int)damagetake;
                        if (LizardHP[1] > 0)
                        {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0)
                        {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }

                //lizard3
                else if (LizardHP[2] > 0)
                {
                    damagetake = LizardHP[2];
                    if (0.5 * Monkey2STR <= LizardDEF[2])
                    {
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP3.value = LizardHP[2];
                    }
                    else
                    {
                        damagetake = damagetake - ((0.5 * Monkey2STR) - LizardDEF[2]);
                        LizardHP[2] = (int)damagetake;
                        if (LizardHP[2] > 0)
                        {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0)
                        {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }

                }
                fireattack.gameObject.SetActive(false);
            }

            //ice
            else if (Element[deadcheck2] == 2) //ice element
            {
                //disable button
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);

                iceattacksound.Play();

                iceattack.gameObject.SetActive(true);
                // The two-second ice wait applies to slot 2 as well.
                yield return new WaitForSeconds(2);

                //lizard1
                if (LizardHP[0] > 0)
                {
                    damagetake = LizardHP[0];
                    // Doubled strength against DEF 23, as in slot 1's ice.
                    if (2 * Monkey2STR <= LizardDEF[0])
                    {
                        LizardHP[0] = LizardHP[0] - 1;
                        LizardHP1.value = LizardHP[0];
                    }
                    else
                    {
                        damagetake = damagetake - ((2 * Monkey2STR) - LizardDEF[0]);
                        LizardHP[1] = LizardHP[1] - 1;
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];

                        LizardHP[0] = (int)damagetake;

                        if (LizardHP[0] > 0)
                        {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0)
                        {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }

                    }
                }


                //lizard2
                else if (LizardHP[1] > 0)
                {
                    // This branch stays in int arithmetic, so damagetake is not involved.
                    if (2 * Monkey2STR <= LizardDEF[1])
                    {
                        LizardHP[1] = LizardHP[1] - 1;

                    }
                    else
                    {
                        LizardHP[1] = LizardHP[1] - ((2 * Monkey2STR) - LizardDEF[1]);
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP3.value = LizardHP[2];
                        if (LizardHP[1] > 0)
                        {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0)
                        {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }

                    }
                }
                //lizard3
                else if (LizardHP[2] > 0)
                {
                    if (2 * Monkey2STR <= LizardDEF[2])
                    {
                        LizardHP[2] = LizardHP[2] - 1;
                    }
                    else
                    {
                        LizardHP[2] = LizardHP[2] - ((2 * Monkey2STR) - LizardDEF[2]);
                        if (LizardHP[2] > 0)
                        {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0)
                        {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                iceattack.gameObject.SetActive(false);
            }

            else if (Element[deadcheck2] == 3)
            {
                //disable button
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);

                thunderattacksound.Play();

                thunderattack.gameObject.SetActive(true);
                // One-second wait for the thunder effect before damage.
                yield return new WaitForSeconds(1);
                //lizard1
                if (LizardHP[0] > 0)
                {
                    damagetake = LizardHP[0];
                    // Half of Monkey2STR against DEF 23, as in slot 1's thunder.
                    if (0.5 * Monkey2STR <= LizardDEF[0])
                    {
                        LizardHP[0] = LizardHP[0] - 1;
                        LizardHP1.value = LizardHP[0];
                    }
                    else
                    {
                        damagetake = damagetake - ((0.5 * Monkey2STR) - LizardDEF[0]);
                        LizardHP[1] = LizardHP[1] - 1;
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];

                        LizardHP[0] = (int)damagetake;

                        if (LizardHP[0] > 0)
                        {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0)
                        {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }

                //lizard2
                else if (LizardHP[1] > 0)
                {
                    damagetake = LizardHP[1];
                    if (1.25 * Monkey2STR <= LizardDEF[1])
                    {
                        LizardHP[1] = LizardHP[1] - 1;
                        LizardHP2.value = LizardHP[1];

                    }
                    else
                    {
                        damagetake = damagetake - ((1.25 * Monkey2STR) - LizardDEF[1]);
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP3.value = LizardHP[2];

                        LizardHP[1] = (int)damagetake;

                        if (LizardHP[1] > 0)
                        {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0)
                        {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }

                    }
                }

                //lizard3
                else if (LizardHP[2] > 0)
                {
                    damagetake = LizardHP[2];
                    if (1.25 * Monkey2STR <= LizardDEF[2])
                    {
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP3.value = LizardHP[2];
                    }
                    else
                    {
                        damagetake = damagetake - ((1.25 * Monkey2STR) - LizardDEF[2]);
                        LizardHP[2] = (int)damagetake;
                        if (LizardHP[2] > 0)
                        {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0)
                        {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                thunderattack.gameObject.SetActive(false);
            }
            //enable button
            ATKBT.gameObject.SetActive(true);
            SPATKBT.gameObject.SetActive(true);
            SettingUI.gameObject.SetActive(true);
        }
        //monkey 3
        else if (MKorder == 3 && Monkey3HP > 0 && Element[deadcheck3] != 0 && SPusecount3 > 0)
        {
            // Slot 3 ends the round: MKorder goes back to 1 here, and the buttons are left hidden
            // for enemy_turn to restore.
            MKorder = 1;
            // Slot 3's use count is spent before the effect plays.
            SPusecount3 = SPusecount3 - 1;

            //fire
            if (Element[deadcheck3] == 1) //fire element
            {
                //disable button
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                fireattacksound.Play();
                fireattack.gameObject.SetActive(true);
                // One-second wait for the fire effect before damage.
                yield return new WaitForSeconds(1);

                //lizard1
                if (LizardHP[0] > 0)
                {
                    damagetake = LizardHP[0];
                    // Fire against lizard 1 scales Monkey3STR by 1.25, as for the other slots.
                    if (1.25 * Monkey3STR <= LizardDEF[0])
                    {
                        LizardHP[0] = LizardHP[0] - 1;
                        LizardHP1.value = LizardHP[0];
                    }
                    else
                    {
                        damagetake = damagetake - ((1.25 * Monkey3STR) - LizardDEF[0]);
                        LizardHP[1] = LizardHP[1] - 1;
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];

                        LizardHP[0] = (int)damagetake;

                        if (LizardHP[0] > 0)
                        {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0)
                        {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }

                //lizard2
                else if (LizardHP[1] > 0)
                {
                    damagetake = LizardHP[1];
                    if (0.5 * Monkey3STR <= LizardDEF[1])
                    {
                        LizardHP[1] = LizardHP[1] - 1;
                        LizardHP2.value = LizardHP[1];
                    }
                    else
                    {
                        damagetake = damagetake - ((0.5 * Monkey3STR) - LizardDEF[1]);
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP3.value = LizardHP[2];
                        LizardHP[1] = (int)damagetake;
                        if (LizardHP[1] > 0)
                        {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0)
                        {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }

                //lizard3
                else if (LizardHP[2] > 0)
                {
                    damagetake = LizardHP[2];
                    if (0.5 * Monkey3STR <= LizardDEF[2])
                    {
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP3.value = LizardHP[2];
                    }
                    else
                    {
                        damagetake = damagetake - ((0.5 * Monkey3STR) - LizardDEF[2]);
                        LizardHP[2] = (int)damagetake;
                        if (LizardHP[2] > 0)
                        {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0)
                        {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }

                }
                fireattack.gameObject.SetActive(false);
            }

            //ice
            else if (Element[deadcheck3] == 2) //ice element
            {
                //disable button
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                iceattacksound.Play();
                iceattack.gameObject.SetActive(true);
                // Two-second wait for the ice effect, as for the other slots.
                yield return new WaitForSeconds(2);

                //lizard1
                if (LizardHP[0] > 0)
                {
                    damagetake = LizardHP[0];
                    // Doubled strength against lizard 1's DEF of 23.
                    if (2 * Monkey3STR <= LizardDEF[0])
                    {
                        LizardHP[0] = LizardHP[0] - 1;
                        LizardHP1.value = LizardHP[0];
                    }
                    else
                    {
                        damagetake = damagetake - ((2 * Monkey3STR) - LizardDEF[0]);
                        LizardHP[1] = LizardHP[1] - 1;
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];

                        LizardHP[0] = (int)damagetake;

                        if (LizardHP[0] > 0)
                        {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0)
                        {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }

                    }
                }


                //lizard2
                else if (LizardHP[1] > 0)
                {
                    if (2 * Monkey3STR <= LizardDEF[1])
                    {
                        LizardHP[1] = LizardHP[1] - 1;

                    }
                    else
                    {
                        LizardHP[1] = LizardHP[1] - ((2 * Monkey3STR) - LizardDEF[1]);
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP3.value = LizardHP[2];
                        if (LizardHP[1] > 0)
                        {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0)
                        {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }

                    }
                }
                //lizard3
                else if (LizardHP[2] > 0)
                {
                    if (2 * Monkey3STR <= LizardDEF[2])
                    {
                        LizardHP[2] = LizardHP[2] - 1;
                    }
                    else
                    {
                        LizardHP[2] = LizardHP[2] - ((2 * Monkey3STR) - LizardDEF[2]);
                        if (LizardHP[2] > 0)
                        {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0)
                        {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                iceattack.gameObject.SetActive(false);
            }

            else if (Element[deadcheck3] == 3)
            {
                //disable button
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                thunderattacksound.Play();
                thunderattack.gameObject.SetActive(true);
                // One-second wait for the thunder effect before damage.
                yield return new WaitForSeconds(1);
                //lizard1
                if (LizardHP[0] > 0)
                {
                    damagetake = LizardHP[0];
                    // Half of Monkey3STR against lizard 1's DEF of 23.
                    if (0.5 * Monkey3STR <= LizardDEF[0])
                    {
                        LizardHP[0] = LizardHP[0] - 1;
                        LizardHP1.value = LizardHP[0];
                    }
                    else
                    {
                        damagetake = damagetake - ((0.5 * Monkey3STR) - LizardDEF[0]);
                        LizardHP[1] = LizardHP[1] - 1;
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];

                        LizardHP[0] = (int)damagetake;

                        if (LizardHP[0] > 0)
                        {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0)
                        {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }

                //lizard2
                else if (LizardHP[1] > 0)
                {
                    damagetake = LizardHP[1];
                    if (1.25 * Monkey3STR <= LizardDEF[1])
                    {
                        LizardHP[1] = LizardHP[1] - 1;
                        LizardHP2.value = LizardHP[1];

                    }
                    else
                    {
                        damagetake = damagetake - ((1.25 * Monkey3STR) - LizardDEF[1]);
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP3.value = LizardHP[2];
                        LizardHP[1] = (int)damagetake;
                        if (LizardHP[1] > 0)
                        {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0)
                        {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }

                    }
                }

                //lizard3
                else if (LizardHP[2] > 0)
                {
                    damagetake = LizardHP[2];
                    if (1.25 * Monkey3STR <= LizardDEF[2])
                    {
                        LizardHP[2] = LizardHP[2] - 1;
                        LizardHP3.value = LizardHP[2];
                    }
                    else
                    {
                        damagetake = damagetake - ((1.25 * Monkey3STR) - LizardDEF[2]);
                        LizardHP[2] = (int)damagetake;
                        if (LizardHP[2] > 0)
                        {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0)
                        {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                thunderattack.gameObject.SetActive(false);
            }

            // enemy_turn starts whether or not any lizard is alive. If all are dead it finishes at
            // once without waiting and shows the buttons, and the win check at the end of this
            // method hides them again.
            StartCoroutine(enemy_turn());
        }

        else if (SPusecount1 == 0 && MKorder == 1)
        {
            // These alerts change neither MKorder nor any use count, so the same slot still acts
            // on the next press. The use-count checks come first; the element checks are reached
            // only while uses remain.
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

        else if (MKorder == 1 && Element[deadcheck1] == 0)
        {
            // A member whose Element is 0 has no special, so only an ordinary attack is possible
            // for this slot.
            AlertBox.gameObject.SetActive(true);
            AlertText.text = "This monkey cannot use special attack";
        }
        else if (MKorder == 2 && Element[deadcheck2] == 0)
        {
            AlertBox.gameObject.SetActive(true);
            AlertText.text = "This monkey cannot use special attack";
        }
        else if (MKorder == 3 && Element[deadcheck3] == 0)
        {
            AlertBox.gameObject.SetActive(true);
            AlertText.text = "This monkey cannot use special attack";
        }

        else if (MKorder == 3)
        {
            // A dead slot 3 has no special; AttackTurn ends its round.
            StartCoroutine(AttackTurn());
        }
        else
        {
            // This slot is dead, so the method tries the next slot by recursing.
            MKorder = MKorder + 1;
            StartCoroutine(SPAttackturn());
        }
        // Same win test as AttackTurn: the third lizard at or below zero HP ends the battle and
        // hides the buttons.
        if (LizardHP[2] <= 0)
        {
            WinUI.gameObject.SetActive(true);
            Winsound.Play();
            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Rewards the win and saves the state: two more Banana1, one more Banana4, the next day with
    /// three actions, the team with dead slots removed, and a stage-progress step. It then loads
    /// the Main scene.
    /// </summary>
    public void Clear_Stage()
    {
        //Banana Count
        banana1 = banana1 + 2;
        // Both counts were loaded in Start, so the reward adds to the saved totals.
        banana2 = banana2 + 1;
        PlayerPrefs.SetInt("Banana4", banana2);
        PlayerPrefs.SetInt("Banana1", banana1);

        //Day+1 and action Reset
        Day = Day + 1;
        // Action is reset to 3 whatever it was loaded as.
        Action = 3;
        PlayerPrefs.SetInt("Days", Day);
        PlayerPrefs.SetInt("ActionCounts", Action);
        //SaveMonkeyData
        i = 1;
        // Slots are handled in order 1, 2, 3. Each removal shifts the arrays, so the indices of
        // later slots must be lowered before their own removal runs.
        while (i < 4)
        {
            // Slot 1 died: its entry is removed by moving every later entry one place left.
            // Example: with 5 members and slot 1 at index 1, entries 2 to 4 move to 1 to 3 and
            // MonkeyCount becomes 4.
            if (Monkey1HP <= 0 && i == 1)
            {
                x = deadcheck1;
                while (x < MonkeyCount - 1)
                {
                    STR[x] = STR[x + 1];
                    DEF[x] = DEF[x + 1];
                    HP[x] = HP[x + 1];
                    Element[x] = Element[x + 1];
                    x++;
                }
                // The last entry is now a copy of the one before it, and it drops out of the saved
                // range with the lower count.
                --MonkeyCount;
                // A later slot whose index was above the removed one has just moved down by one.
                // In the example, slot 2 at index 3 becomes index 2 and slot 3 at index 4 becomes
                // 3.
                if (deadcheck1 < deadcheck2)
                {
                    deadcheck2--;
                }
                if (deadcheck1 < deadcheck3)
                {
                    deadcheck3--;
                }

                // If the marked index lies above the removed one, the marker moves down with the
                // shift: with AssembleMonkeyNumber 3 and index 1 removed, Assemble3 is set to 2,
                // Assemble2 to 1, and the number saved becomes 2. An equal or lower marked index
                // is left as it is.
                if (AssembleMonkeyNumber > deadcheck1)
                {
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 2);
                    AssembleMonkeyNumber--;
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber", AssembleMonkeyNumber);
                }
            }
            else if ((Monkey2HP <= 0) && (i == 2))
            {
                // Slot 2 uses its possibly adjusted index. Continuing the example, index 2 is
                // removed, entries 3 move to 2 and MonkeyCount becomes 3.
                x = deadcheck2;
                while (x < MonkeyCount - 1)
                {
                    STR[x] = STR[x + 1];
                    DEF[x] = DEF[x + 1];
                    HP[x] = HP[x + 1];
                    Element[x] = Element[x + 1];
                    x++;
                }
                --MonkeyCount;
                // Only slot 3 can still be after it, so only its index is adjusted.
                if (deadcheck2 < deadcheck3)
                {
                    deadcheck3--;
                }
                if (AssembleMonkeyNumber > deadcheck2)
                {
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 2);
                    AssembleMonkeyNumber--;
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber", AssembleMonkeyNumber);
                }
            }
            else if ((Monkey3HP <= 0) && (i == 3))
            {
                // Slot 3 is handled last, so no other index needs adjusting afterwards.
                x = deadcheck3;
                while (x < MonkeyCount - 1)
                {
                    STR[x] = STR[x + 1];
                    DEF[x] = DEF[x + 1];
                    HP[x] = HP[x + 1];
                    Element[x] = Element[x + 1];
                    x++;
                }

                --MonkeyCount;

                if (AssembleMonkeyNumber > deadcheck3)
                {
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 2);
                    AssembleMonkeyNumber--;
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber", AssembleMonkeyNumber);
                }
            }
            i++;
        }
        // Only the first MonkeyCount stat entries are rewritten, so old entries past the new count
        // stay in the save.
        PlayerPrefs.SetInt("MonkeyCount", MonkeyCount);

        // The stats are saved for the new, lower MonkeyCount.
        i = 0;
        while (i < MonkeyCount)
        {
            PlayerPrefs.SetInt("StatMonkeySTR" + i, STR[i]);
            PlayerPrefs.SetInt("StatMonkeyDEF" + i, DEF[i]);
            PlayerPrefs.SetInt("StatMonkeyHP" + i, HP[i]);

            i++;
        }

        // All ten Element entries are written, because the shift moved them and Start reads all
        // ten back.
        i = 0;
        while (i < 10)
        {
            PlayerPrefs.SetInt("Element" + i, Element[i]);
            i++;
        }


        //Deadline set to 40 after clear
        if (Stageprogress == 4)
        {
            // Only a clear at stage progress 4 advances it to 5 and sets Deadline to 40; a clear
            // at any other progress leaves both keys alone.
            Stageprogress = Stageprogress + 1;
            PlayerPrefs.SetInt("Stageprogress", Stageprogress);
            PlayerPrefs.SetInt("Deadline", 40);

        }



        //Go back to main scene
        SceneManager.LoadScene("Main");
    }

    /// <summary>
    /// Does the same day advance and dead-slot removal as Clear_Stage, without the banana reward or
    /// the stage-progress step, then loads the Main scene.
    /// </summary>
    public void Lose_Stage()
    {
        //Day+1 and action Reset
        Day = Day + 1;
        Action = 3;
        PlayerPrefs.SetInt("Days", Day);
        PlayerPrefs.SetInt("ActionCounts", Action);

        //SaveMonkeyData
        i = 1;
        while (i < 4)
        {
            // Same left shift as in Clear_Stage: the entry at slot 1's index is removed and later
            // entries move down one place.
            if (Monkey1HP <= 0 && i == 1)
            {
                x = deadcheck1;
                while (x < MonkeyCount - 1)
                {
                    STR[x] = STR[x + 1];
                    DEF[x] = DEF[x + 1];
                    HP[x] = HP[x + 1];
                    Element[x] = Element[x + 1];
                    x++;
                }
                --MonkeyCount;
                // Later slot indices drop by one when they were above the removed one, so the next
                // removals point at the right entries.
                if (deadcheck1 < deadcheck2)
                {
                    deadcheck2--;
                }
                if (deadcheck1 < deadcheck3)
                {
                    deadcheck3--;
                }
                if (AssembleMonkeyNumber > deadcheck1)
                {
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 2);
                    AssembleMonkeyNumber--;
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber", AssembleMonkeyNumber);
                }
            }
            else if ((Monkey2HP <= 0) && (i == 2))
            {
                // Slot 2's index may already have been lowered by slot 1's removal above.
                x = deadcheck2;
                while (x < MonkeyCount - 1)
                {
                    STR[x] = STR[x + 1];
                    DEF[x] = DEF[x + 1];
                    HP[x] = HP[x + 1];
                    Element[x] = Element[x + 1];
                    x++;
                }
                --MonkeyCount;
                if (deadcheck2 < deadcheck3)
                {
                    deadcheck3--;
                }
                // Here the marker moves only while AssembleStatus, loaded as AssembleCheck, is 1,
                // as well as when the marked index lies above the removed one.
                if (AssembleMonkeyNumber > deadcheck2 && AssembleCheck == 1)
                {
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 2);
                    AssembleMonkeyNumber--;
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber", AssembleMonkeyNumber);
                }

            }
            else if ((Monkey3HP <= 0) && (i == 3))
            {
                // Slot 3 is handled last, so no other index is adjusted afterwards.
                x = deadcheck3;
                while (x < MonkeyCount - 1)
                {
                    STR[x] = STR[x + 1];
                    DEF[x] = DEF[x + 1];
                    HP[x] = HP[x + 1];
                    Element[x] = Element[x + 1];
                    x++;
                }
                MonkeyCount--;
                if (AssembleMonkeyNumber > deadcheck3)
                {
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 2);
                    AssembleMonkeyNumber--;
                    PlayerPrefs.SetInt("Assemble" + AssembleMonkeyNumber, 1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber", AssembleMonkeyNumber);
                }
            }
            i++;
        }
        // The new count is saved first, so the next Start reads only the remaining members.
        PlayerPrefs.SetInt("MonkeyCount", MonkeyCount);

        i = 0;
        while (i < MonkeyCount)
        {
            PlayerPrefs.SetInt("StatMonkeySTR" + i, STR[i]);
            PlayerPrefs.SetInt("StatMonkeyDEF" + i, DEF[i]);
            PlayerPrefs.SetInt("StatMonkeyHP" + i, HP[i]);

            i++;
        }

        // All ten Element entries are written back, matching what Start reads.
        i = 0;
        while (i < 10)
        {
            PlayerPrefs.SetInt("Element" + i, Element[i]);
            i++;
        }

        // As in Clear_Stage, the Main scene is loaded only after every PlayerPrefs write above.
        SceneManager.LoadScene("Main");
    }
}
