/*
 * Runs a three-against-three turn-based fight: the player's monkeys attack a row of lizards, and
 * the lizards strike back after the third monkey's turn. Start fixes the lizard stats, reads the
 * fielded monkeys' stats, the roster arrays and the day, action and banana counters from
 * PlayerPrefs, and fills the health sliders. AttackBT and SP_AttackBT start coroutines that act
 * for the monkey chosen by MKorder, which steps 1, 2, 3 and wraps to 1 after the third slot, when
 * enemy_turn is started. The buttons are hidden while an action or the enemy turn plays and are
 * shown again afterwards. Clear_Stage and Lose_Stage update the counters, remove fallen monkeys
 * from the roster arrays, save them and load the next scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Combat5 : MonoBehaviour
    {
    //สายเสียง
    public AudioSource ATKsound;
    /// <summary>
    /// These three element sounds serve two purposes: they play for the monkeys' fire, ice and
    /// thunder specials in SPAttackturn, and for the first, second and third lizard's attack in
    /// enemy_turn.
    /// </summary>
    public AudioSource fireattacksound;
    public AudioSource iceattacksound;
    public AudioSource thunderattacksound;
    public AudioSource Winsound;
    public AudioSource losesound;

    /// <summary>
    /// The three buttons below are switched off together when an action starts and back on when it
    /// ends, so a second press cannot start another coroutine while one is still running.
    /// </summary>
    public Button ATKBT; //กดแล้วบอกว่าใช้จะโล
    public Button SPATKBT;
    public Button SettingUI;
    //สาย UI หลอดเลือด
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
    //รูปดรอน
    public Image Lizard1;
    public Image Lizard2;
    public Image Lizard3;
    //รูปลิง
    public Image Monkey1;
    public Image Monkey2;
    public Image Monkey3;
    //หน้าชนะ
    public Image WinUI;
    public Image loseUI;
    //เอาไว้เรียกทักสด้าน
    public Image AlertBox;
    public Text AlertText;

    /// <summary>
    /// These arrays hold the saved monkey roster, up to 10 entries, indexed the same way. Element
    /// selects the special in SPAttackturn: 0 means none, and 1, 2 and 3 pick the fire, ice and
    /// thunder branches. Clear_Stage and Lose_Stage shift entries down when a fielded monkey falls
    /// and then write the arrays back.
    /// </summary>
    public int[] STR = new int[10]; //STR เข้าร่าง
    public int[] DEF = new int[10]; //DEF เข้าร่าง
    public int[] HP = new int[10]; //HP เข้าร่าง
    public int[] Element = new int[10]; //Element เข้าร่าง
    public int[] Assemble = new int[10];

    /// <summary>
    /// The lizards are indexed 0 to 2 from front to back. Every monkey attack hits the lowest index
    /// whose HP is still above zero.
    /// </summary>
    int[] LizardSTR = new int[3]; //STR ศัตรู
    int[] LizardDEF = new int[3]; //DEF ศัตรู
    int[] LizardHP = new int[3]; //HP ศัตรู
    /// <summary>
    /// Slot of the monkey that acts on the next button press, 1 to 3. It is set back to 1 when the
    /// third slot's turn ends.
    /// </summary>
    private int MKorder = 1; //การทำงาน combat
    /// <summary>
    /// Specials left for each fielded monkey in this fight, starting at 2. Each use subtracts 1. At
    /// 0, SPAttackturn shows the "Cannot use now" alert for that slot.
    /// </summary>
    private int SPusecount1 = 2;
    private int SPusecount2 = 2;
    private int SPusecount3 = 2;
    /// <summary>
    /// Fighting stats of the three fielded monkeys, read from their own PlayerPrefs keys. Their HP
    /// values are the live battle health, separate from the roster HP array.
    /// </summary>
    private int Monkey1STR; //ค่าพลังของลิง
    private int Monkey2STR;
    private int Monkey3STR;
    private int Monkey1DEF;
    private int Monkey2DEF;
    private int Monkey3DEF;
    private int Monkey1HP;
    private int Monkey2HP;
    private int Monkey3HP;
    /// <summary>
    /// Read from the "AssembleStatus" key. Only Lose_Stage's second-monkey branch tests it.
    /// </summary>
    private int AssembleCheck; //ตัวเช็ค
    /// <summary>
    /// Enemy_turn uses this as its loop index, so it also selects which lizard's STR and which
    /// effect are used.
    /// </summary>
    private int Enemyorder; //การทำงานตอนศัตรูตี
    private int Day; //เช็ควัน
    private int Action; //ค่า action
    private int banana1; //ค่ากล้วย1
    private int banana2; //ค่ากล้วย2
    /// <summary>
    /// Loop counter for the outer passes in Clear_Stage and Lose_Stage and for the save loops that
    /// follow.
    /// </summary>
    private int i; //ใช้ตอนเช็คลิงอันไหนตาย
    /// <summary>
    /// Roster size. It bounds the stat reads in Start and the shifts and saves at stage end, and it
    /// drops by one for each fallen fielded monkey.
    /// </summary>
    private int MonkeyCount; //ใช้ตอนเช็คลิงอันไหนตาย
    private int x; //ใช้ตอนเช็คลิงอันไหนตาย
    /// <summary>
    /// Roster index of the first, second and third fielded monkey. Each one picks that monkey's
    /// Element in SPAttackturn and the entry removed at stage end if it fell. Start reads them with
    /// a default of 10.
    /// </summary>
    private int deadcheck1;//ใช้ตอนเช็คลิงอันไหนตาย
    private int deadcheck2;//ใช้ตอนเช็คลิงอันไหนตาย
    private int deadcheck3;//ใช้ตอนเช็คลิงอันไหนตาย
    /// <summary>
    /// Compared with the fallen monkeys' roster indices at stage end. When it is larger, it moves
    /// down by one and its "Assemble" keys are rewritten.
    /// </summary>
    private int AssembleMonkeyNumber; //จำนวนลิงในร่าง
    private int Stageprogress;
    /// <summary>
    /// Holds a lizard's HP as a double while a special's fractional multiplier is applied, before
    /// it is cast back to int. Example: ice with STR 90 on the front lizard gives 1.25*90 = 112.5,
    /// minus DEF 40 = 72.5, so HP 120 - 72.5 = 47.5 is stored as 47.
    /// </summary>
    double damagetake;
    //สาย animation
    public Animator attack1;
    public Animator attack2;
    public Animator attack3;
    public Image fireattack;
    public Image iceattack;
    public Image thunderattack;
    public Image dragonfireattack;
    public Image dragoniceattack;
    public Image dragonthunderattack;

    // Start is called before the first frame update
    void Start()
    {
        // The three lizards start with equal fixed stats: STR 54, DEF 40, HP 120. A monkey needs
        // STR above 40 for its plain attack to do more than 1 damage.
        LizardSTR[0] = 54;
        LizardSTR[1] = 54;
        LizardSTR[2] = 54;
        LizardDEF[0] = 40;
        LizardDEF[1] = 40;
        LizardDEF[2] = 40;
        LizardHP[0] = 120;
        LizardHP[1] = 120;
        LizardHP[2] = 120;
        LizardHP1.maxValue = LizardHP[0];
        LizardHP1.value = LizardHP[0];
        LizardHP2.maxValue = LizardHP[1];
        LizardHP2.value = LizardHP[1];
        LizardHP3.maxValue = LizardHP[2];
        LizardHP3.value = LizardHP[2];

        // Missing keys give 0. A monkey whose HP reads 0 has an empty slider and fails every HP >
        // 0 test, so the attack coroutines skip it and the lizards never target it.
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

        // Stage end adds to these values and writes them back. Day defaults to 1, the action count
        // to 3 and both banana counts to 0. Note that banana2 is stored under the "Banana4" key.
        Day = PlayerPrefs.GetInt("Days",1);
        Action = PlayerPrefs.GetInt("ActionCounts",3);
        banana1 = PlayerPrefs.GetInt("Banana1",0);
        banana2 = PlayerPrefs.GetInt("Banana4",0);

        // The saved roster size is 3 by default. The roster arrays hold at most 10 entries.
        MonkeyCount = PlayerPrefs.GetInt("MonkeyCount",3);
        // Entries from MonkeyCount up to 9 keep their initial 0. Each stat read defaults to 10.
        for(x = 0; x < MonkeyCount; x++) {
            STR[x] = PlayerPrefs.GetInt("StatMonkeySTR"+x,10);
            DEF[x] = PlayerPrefs.GetInt("StatMonkeyDEF"+x,10);
            HP[x] = PlayerPrefs.GetInt("StatMonkeyHP"+x,10);
        }
        // Element is read for all 10 slots, whatever MonkeyCount is, matching the stage-end
        // methods, which write all 10 back.
        for(x = 0; x < 10; x++) {
            Element[x] = PlayerPrefs.GetInt("Element"+x,0);
        }
	    // Roster indices of the fielded monkeys, each defaulting to 10 when the key is missing.
	    deadcheck1 = PlayerPrefs.GetInt("DeadCheck1",10);
	    deadcheck2 = PlayerPrefs.GetInt("DeadCheck2",10);
	    deadcheck3 = PlayerPrefs.GetInt("DeadCheck3",10);
	    AssembleMonkeyNumber = PlayerPrefs.GetInt("AssembleMonkeyNumber",1);
        AssembleCheck = PlayerPrefs.GetInt("AssembleStatus",1);
	    Stageprogress = PlayerPrefs.GetInt("Stageprogress",1);
    }   

    // Update is called once per frame
    void Update()
    {
       
    }
    // ทำเพื่อเช็คว่าดรอนหรือลิงตาย
    public void AttackBT() {                   //เอาไว้เช็คว่าลิงควรไปตาย หรือ มึงต้องยังดรอน??
           // The turn runs as a coroutine so its one-second waits can span frames without blocking
           // the game.
           StartCoroutine(AttackTurn());
   }
   /// <summary>
   /// Each branch deals a plain hit from the monkey in slot MKorder to the front living lizard.
   /// Damage is STR minus DEF, or 1 when STR does not exceed DEF. Example: STR 60 against DEF 40
   /// takes 120 down to 100, while STR 30 takes 1.
   /// </summary>
   private IEnumerator AttackTurn() {   //เช็คมั่วๆ ว่าไม๊ตาย
            // The branch runs only if slot 1's monkey is still alive. A fallen monkey drops to the
            // final else, which skips its slot.
            if(MKorder == 1 && Monkey1HP > 0) {
                ATKBT.gameObject.SetActive(false); //ทำให้ปุ่มทั้ง 2 ปุ่มหาย และปุ่มลองต่างๆปิดหมด เพื่อป้องกันการกดดับเบิ้ล
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                ATKsound.Play();

                attack1.Play("MonkeyATK");
                // The lizard tests form one if/else-if chain, so each hit lands on exactly one
                // lizard: the first with HP above zero.
                if(LizardHP[0] > 0) {     //ดรอนตาย
                    if(Monkey1STR <= LizardDEF[0]) {
                        LizardHP[0] -= 1;
                    }
                    else {
                        LizardHP[0] -= Monkey1STR-LizardDEF[0];  //คำนวณค่าความเสียหาย
                        // The slider is set only while HP stays positive. At zero or below, the
                        // lizard image and its bar are hidden instead.
                        if(LizardHP[0] > 0) { //เช็คค่าตัวนี้เพื่อเอาไปเช็คหลอดเลือดว่าต้องแก้กี่หลอด
                            LizardHP1.value = LizardHP[0];
                        }
                        else if(LizardHP[0] <= 0) { //หลอดหาย ดรอนหาย
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false); 
                        }
                    }
                }
                else if(LizardHP[1] > 0) {
                    if(Monkey1STR <= LizardDEF[1]) {
                        LizardHP[1] -= 1;
                    }
                    else {
                        LizardHP[1] -= Monkey1STR - LizardDEF[1];  //คำนวณค่าความเสียหาย
                        if(LizardHP[1] > 0) { //เช็คค่าตัวนี้เพื่อเอาไปเช็คหลอดเลือดว่าต้องแก้กี่หลอด
                            LizardHP2.value = LizardHP[1];
                        }
                        else if(LizardHP[1] <= 0) { //หลอดหาย ดรอนหาย
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false); 
                        }
                    }
                }
                else if(LizardHP[2] > 0) {
                    if(Monkey1STR <= LizardDEF[2]) {
                        LizardHP[2] -= 1;
                    }
                    else {
                        LizardHP[2] -= Monkey1STR - LizardDEF[2];  //คำนวณค่าความเสียหาย
                        if(LizardHP[2] > 0) { //เช็คค่าตัวนี้เพื่อเอาไปเช็คหลอดเลือดว่าต้องแก้กี่หลอด
                            LizardHP3.value = LizardHP[2];
                        }
                        else if(LizardHP[2] <= 0) { //หลอดหาย ดรอนหาย
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false); 
                        }
                    }
                }
                // MKorder moves forward before the wait, so the next press, once the buttons
                // return, acts for the next slot.
                MKorder += 1;
                // The one-second pause covers the attack animation. The buttons come back only
                // after it ends.
                yield return new WaitForSeconds(1f);
                ATKBT.gameObject.SetActive(true); //ถ้าใช้ลิงเสร็จแล้วหลอดยังเหลือ ปุ่มจะปรากฎมาอีกรอบ
                SPATKBT.gameObject.SetActive(true);
                SettingUI.gameObject.SetActive(true);
            }
            else if(MKorder == 2 && Monkey2HP > 0) {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                ATKsound.Play();

                attack2.Play("MonkeyATK");
                if(LizardHP[0] > 0) {     //ดรอนตาย
                    if(Monkey2STR <= LizardDEF[0]) {
                        LizardHP[0] -= 1;
                    }
                    else {
                        LizardHP[0] -= Monkey2STR-LizardDEF[0];  //คำนวณค่าความเสียหาย
                        if(LizardHP[0] > 0) { //เช็คค่าตัวนี้เพื่อเอาไปเช็คหลอดเลือดว่าต้องแก้กี่หลอด
                            LizardHP1.value = LizardHP[0];
                        }
                        else if(LizardHP[0] <= 0) { //หลอดหาย ดรอนหาย
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false); 
                        }
                    }
                }
                else if(LizardHP[1] > 0) {
                    if(Monkey2STR <= LizardDEF[1]) {
                        LizardHP[1] -= 1;
                    }
                    else {
                        LizardHP[1] -= Monkey2STR - LizardDEF[1];  //คำนวณค่าความเสียหาย
                        if(LizardHP[1] > 0) { //เช็คค่าตัวนี้เพื่อเอาไปเช็คหลอดเลือดว่าต้องแก้กี่หลอด
                            LizardHP2.value = LizardHP[1];
                        }
                        else if(LizardHP[1] <= 0) { //หลอดหาย ดรอนหาย
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false); 
                        }
                    }
                }
                else if(LizardHP[2] > 0) {
                    if(Monkey2STR <= LizardDEF[2]) {
                        LizardHP[2] -= 1;
                    }
                    else {
                        LizardHP[2] -= Monkey2STR - LizardDEF[2];  //คำนวณค่าความเสียหาย
                        if(LizardHP[2] > 0) { //เช็คค่าตัวนี้เพื่อเอาไปเช็คหลอดเลือดว่าต้องแก้กี่หลอด
                            LizardHP3.value = LizardHP[2];
                        }
                        else if(LizardHP[2] <= 0) { //หลอดหาย ดรอนหาย
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false); 
                        }
                    }
                }
                MKorder += 1;
                yield return new WaitForSeconds(1f);
                ATKBT.gameObject.SetActive(true);
                SPATKBT.gameObject.SetActive(true);
                SettingUI.gameObject.SetActive(true);
            }
            else if(MKorder == 3 && Monkey3HP > 0) {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                ATKsound.Play();

                attack3.Play("MonkeyATK");
                if(LizardHP[0] > 0) {     //ดรอนตาย
                    if(Monkey3STR <= LizardDEF[0]) {
                        LizardHP[0] -= 1;
                    }
                    else {
                        LizardHP[0] -= Monkey3STR-LizardDEF[0];  //คำนวณค่าความเสียหาย
                        if(LizardHP[0] > 0) { //เช็คค่าตัวนี้เพื่อเอาไปเช็คหลอดเลือดว่าต้องแก้กี่หลอด
                            LizardHP1.value = LizardHP[0];
                        }
                        else if(LizardHP[0] <= 0) { //หลอดหาย ดรอนหาย
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false); 
                        }
                    }
                }
                else if(LizardHP[1] > 0) {
                if(Monkey3STR <= LizardDEF[1]) {
                        LizardHP[1] -= 1;
                    }
                    else {
                        LizardHP[1] -= Monkey3STR - LizardDEF[1];  //คำนวณค่าความเสียหาย
                        if(LizardHP[1] > 0) { //เช็คค่าตัวนี้เพื่อเอาไปเช็คหลอดเลือดว่าต้องแก้กี่หลอด
                            LizardHP2.value = LizardHP[1];
                        }
                        else if(LizardHP[1] <= 0) { //หลอดหาย ดรอนหาย
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false); 
                        }
                    }
                }
                else if(LizardHP[2] > 0) {
                    if(Monkey3STR <= LizardDEF[2]) {
                        LizardHP[2] -= 1;
                    }
                    else {
                        LizardHP[2] -= Monkey3STR - LizardDEF[2];  //คำนวณค่าความเสียหาย
                        if(LizardHP[2] > 0) { //เช็คค่าตัวนี้เพื่อเอาไปเช็คหลอดเลือดว่าต้องแก้กี่หลอด
                            LizardHP3.value = LizardHP[2];
                        }
                        else if(LizardHP[2] <= 0) { //หลอดหาย ดรอนหาย
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false); 
                        }
                    }
                }
                // The enemy turn runs as a separate coroutine, alongside the wait below. It is
                // started only while the third lizard stands, which is also the victory test
                // further down.
                if(LizardHP[2] > 0) {
                    StartCoroutine(enemy_turn());
                }
                // Slot 1 acts next, after the enemy turn has played.
                MKorder = 1; //จะว่าง Monkey 1 ใช้จอง 
                yield return new WaitForSeconds(1f);
            }
            else if(MKorder == 3) {
                // A fallen third monkey still ends the player round: the buttons hide, the next
                // round starts with the first monkey and the enemy turn follows.
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                MKorder = 1;
                StartCoroutine(enemy_turn());
            }
            else {
                // Reached when slot 1 or 2 holds a fallen monkey. The slot is skipped and the turn
                // restarts for the next one within the same press. Example: with Monkey1HP at 0
                // and MKorder 1, MKorder becomes 2 and the second monkey attacks at once.
                MKorder += 1;
                StartCoroutine(AttackTurn());
            }
            // This runs after whichever branch was taken, including right after a restart has been
            // started. Victory is judged by the third lizard's HP alone. Plain attacks only reach
            // it once the first two are down, but special splash can also lower it.
            if(LizardHP[2] <= 0) {
                     WinUI.gameObject.SetActive(true); //ว่าด้ววิชัยชนะ
                     Winsound.Play();

                     ATKBT.gameObject.SetActive(false); //ปิดปอทุกอย่างและหน้าทั้งสาม
                     SPATKBT.gameObject.SetActive(false);
                     SettingUI.gameObject.SetActive(false);
            }
    }
    /// <summary>
    /// Each living lizard attacks in index order. Each one waits a second, shows its effect (fire
    /// for the first, ice for the second, thunder for the third), then hits the first monkey whose
    /// HP is still above zero. Damage is lizard STR minus monkey DEF, or 1. Example: STR 54 against
    /// DEF 30 takes 24, and against DEF 60 takes 1.
    /// </summary>
    private IEnumerator enemy_turn(){ //สาย enemy ตีทำให้วนว่ามึงต้องตีไหม??
        for(Enemyorder = 0; Enemyorder<=2; Enemyorder++) {
            if(LizardHP[Enemyorder] > 0) {
                yield return new WaitForSeconds(1f);

                // HP is checked again after the wait, matching the test that let this lizard act.
                if(Enemyorder == 0 && LizardHP[Enemyorder] > 0) {
                    dragonfireattack.gameObject.SetActive(true);
                    fireattacksound.Play();
                    yield return new WaitForSeconds(1f);
                    dragonfireattack.gameObject.SetActive(false);
                }
                else if(Enemyorder == 1 && LizardHP[Enemyorder] > 0) {
                    dragoniceattack.gameObject.SetActive(true);
                    iceattacksound.Play();
                    // The ice effect stays up for two seconds, while fire and thunder stay for
                    // one.
                    yield return new WaitForSeconds(2f);
                    dragoniceattack.gameObject.SetActive(false);
                }
                else {
                    dragonthunderattack.gameObject.SetActive(true);
                    thunderattacksound.Play();
                    yield return new WaitForSeconds(1f);
                    dragonthunderattack.gameObject.SetActive(false);
                }
                // Monkeys are targeted in slot order, so a later monkey is only hit once every
                // earlier one is at zero or below.
                if(Monkey1HP > 0) {
                    if(LizardSTR[Enemyorder] <= Monkey1DEF) {
                        Monkey1HP -= 1;
                        MonkeyHP1.value = Monkey1HP;
                    }
                    else {
                        // Above-DEF damage can push HP below zero. The monkey image and bar are
                        // then hidden rather than the slider being set.
                        Monkey1HP -= LizardSTR[Enemyorder] - Monkey1DEF;
                        if(Monkey1HP > 0) {
                            MonkeyHP1.value = Monkey1HP;
                        }
                        else {
                            Monkey1.gameObject.SetActive(false);
                            MonkeyHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(Monkey2HP > 0) {
                    if(LizardSTR[Enemyorder] <= Monkey2DEF) {
                        Monkey2HP -= 1;
                        MonkeyHP2.value = Monkey2HP;
                    }
                    else {
                        Monkey2HP -= LizardSTR[Enemyorder] - Monkey2DEF;
                        if(Monkey2HP > 0) {
                            MonkeyHP2.value = Monkey2HP;
                        }
                        else {
                            Monkey2.gameObject.SetActive(false);
                            MonkeyHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(Monkey3HP > 0) {
                    if(LizardSTR[Enemyorder] <= Monkey3DEF) {
                        Monkey3HP -= 1;
                        MonkeyHP3.value = Monkey3HP;
                    }
                    else {
                        Monkey3HP -= LizardSTR[Enemyorder] - Monkey3DEF;
                        if(Monkey3HP > 0) {
                            MonkeyHP3.value = Monkey3HP;
                        }
                        else {
                            Monkey3.gameObject.SetActive(false);
                            MonkeyHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
            }
        }
        // Loss is judged by the third monkey alone. It only takes damage after the first two are
        // at zero or below.
        if(Monkey3HP <= 0) {
            losesound.Play();

            loseUI.gameObject.SetActive(true);
        }
        else {
            // If the fight goes on, the buttons return for a new round beginning at slot 1.
            ATKBT.gameObject.SetActive(true);
            SPATKBT.gameObject.SetActive(true);
            SettingUI.gameObject.SetActive(true);
        }
    }
    public void SP_AttackBT() { //สร้างเพื่อทำ Special ATK และทำเช็ค
        // Like AttackBT, this runs the special as a coroutine so its effect waits can span frames.
        StartCoroutine(SPAttackturn());
    }
    /// <summary>
    /// A special needs the slot's monkey alive, an Element other than 0 at its roster index, and
    /// uses left. The multiplier on STR depends on the element and the target. Fire uses 0.5, 2 and
    /// 1.25 on the first, second and third lizard. Ice uses 1.25, 0.5 and 2. Thunder uses 2, 1.25
    /// and 0.5. Damage is multiplier*STR minus DEF, or 1 if that product does not exceed DEF.
    /// </summary>
    private IEnumerator SPAttackturn() { //มั่วต่อ เช็ค Special ATK  
        // deadcheck1 maps slot 1 to its roster entry, so the element comes from the roster, not
        // from the fielded stats.
        if(MKorder == 1 && Monkey1HP > 0 && Element[deadcheck1] != 0 && SPusecount1 > 0) { // เช็คว่าลิงเป็นธาตุหรือไม่ ถ้าเป็น ใช้ special atk
            // The slot advances and a use is spent before the effect wait, so both changes hold
            // even while the animation is still playing.
            MKorder +=1;
            SPusecount1-=1;
            if(Element[deadcheck1] == 1) {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                fireattacksound.Play();

                fireattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(1f);

                if(LizardHP[0] > 0) {
                    // A copy of the target's HP goes into a double so that a fractional product
                    // such as 0.5*STR is subtracted without rounding first.
                    damagetake = LizardHP[0];
                    // Example: fire with STR 80 gives 40, which does not exceed DEF 40, so only 1
                    // is taken. With STR 100 it gives 50, and 10 is taken.
                    if((0.5*Monkey1STR) <= LizardDEF[0]) {
                        LizardHP[0] -= 1;
                        LizardHP1.value = LizardHP[0];
                    }
                    else {
                        damagetake -= (0.5*Monkey1STR) - LizardDEF[0];
                        // On a full hit, every lizard behind the target also loses 1 HP and its
                        // slider is set. A hit on the front lizard splashes onto both others.
                        LizardHP[1] -= 1;
                        LizardHP[2] -= 1;
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];
                        // The cast to int truncates toward zero. For example, 47.5 becomes 47, and
                        // -2.5 becomes -2, which still counts as defeated below.
                        LizardHP[0] = (int)damagetake;
                        if(LizardHP[0] > 0) {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0) {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[1] > 0) {
                    damagetake = LizardHP[1];
                    // Fire does double damage to the second lizard. Example: STR 30 gives 60 - 40
                    // = 20 taken, and the third lizard loses 1.
                    if((2*Monkey1STR) <= LizardDEF[1]) {
                        LizardHP[1] -= 1;
                        LizardHP2.value = LizardHP[1];
                    }
                    else {
                        damagetake -= (2*Monkey1STR) - LizardDEF[1];
                        LizardHP[2] -= 1;
                        LizardHP3.value = LizardHP[2];
                        LizardHP[1] = (int)damagetake;
                        if(LizardHP[1] > 0) {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0) {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[2] > 0) {
                    damagetake = LizardHP[2];
                    // On the last lizard there is nobody behind to splash, so only the target
                    // changes.
                    if((1.25*Monkey1STR) <= LizardDEF[2]) {
                        LizardHP[2] -= 1;
                        LizardHP3.value = LizardHP[2];
                    }
                    else {
                        damagetake -= (1.25*Monkey1STR) - LizardDEF[2];
                        LizardHP[2] = (int)damagetake;
                        if(LizardHP[2] > 0) {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0) {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                fireattack.gameObject.SetActive(false);
            }
            else if(Element[deadcheck1] == 2) {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                iceattacksound.Play();
                
                iceattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(2f);

                if(LizardHP[0] > 0) {
                    damagetake = LizardHP[0];
                    if((1.25*Monkey1STR) <= LizardDEF[0]) {
                        LizardHP[0] -= 1;
                        LizardHP1.value = LizardHP[0];
                    }
                    else {
                        damagetake -= ((1.25*Monkey1STR) - LizardDEF[0]);
                        LizardHP[1] -= 1;
                        LizardHP[2] -= 1;
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];
                        LizardHP[0] = (int)damagetake;
                        if(LizardHP[0] > 0) {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0) {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[1] > 0) {
                    damagetake = LizardHP[1];
                    if((0.5*Monkey1STR) <= LizardDEF[1]) {
                        LizardHP[1] -= 1;
                        LizardHP2.value = LizardHP[1];
                    }
                    else {
                        damagetake -= ((0.5*Monkey1STR) - LizardDEF[1]);
                        LizardHP[2] -= 1;
                        LizardHP3.value = LizardHP[2];
                        LizardHP[1] = (int)damagetake;
                        if(LizardHP[1] > 0) {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0) {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[2] > 0) {
                    // 2*STR is an int, so this case subtracts straight from LizardHP without the
                    // double copy.
                    if((2*Monkey1STR) <= LizardDEF[2]) {
                        LizardHP[2] -= 1;
                    }
                    else {
                        LizardHP[2] -= (2*Monkey1STR) - LizardDEF[2];
                        if(LizardHP[2] > 0) {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0) {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                iceattack.gameObject.SetActive(false);
            }
            else if(Element[deadcheck1] == 3) {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                thunderattacksound.Play();

                thunderattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(1f);
                if(LizardHP[0] > 0) {
                    damagetake = LizardHP[0];
                    if((2*Monkey1STR) <= LizardDEF[0]) {
                        LizardHP[0] -= 1;
                        LizardHP1.value = LizardHP[0];
                    }
                    else {
                        damagetake -= (2*Monkey1STR) - LizardDEF[0];
                        LizardHP[1] -= 1;
                        LizardHP[2] -= 1;
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];
                        LizardHP[0] = (int)damagetake;
                        if(LizardHP[0] > 0) {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0) {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[1] > 0) {
                    damagetake = LizardHP[1];
                    if((1.25*Monkey1STR) <= LizardDEF[1]) {
                        LizardHP[1] -= 1;
                        LizardHP2.value = LizardHP[1];
                    }
                    else {
                        damagetake -= (1.25*Monkey1STR) - LizardDEF[1];
                        LizardHP[2] -= 1;
                        LizardHP3.value = LizardHP[2];
                        LizardHP[1] = (int)damagetake;
                        if(LizardHP[1] > 0) {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0) {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[2] > 0) {
                    damagetake = LizardHP[2];
                    if((0.5*Monkey1STR) <= LizardDEF[2]) {
                        LizardHP[2] -= 1;
                        LizardHP3.value = LizardHP[2];
                    }
                    else {
                        damagetake -= (0.5*Monkey1STR) - LizardDEF[2];
                        LizardHP[2] = (int)damagetake;
                        if(LizardHP[2] > 0) {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0) {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                
                thunderattack.gameObject.SetActive(false);
            }
            // After slot 1's special, the buttons return so the player can act for slot 2.
            ATKBT.gameObject.SetActive(true);
            SPATKBT.gameObject.SetActive(true);
            SettingUI.gameObject.SetActive(true);
        }
        else if(MKorder == 2 && Monkey2HP > 0 && Element[deadcheck2] != 0 && SPusecount2 > 0) { // เช็คว่าลิงเป็นธาตุหรือไม่ ถ้าเป็น ใช้ special atk
            MKorder +=1;
            SPusecount2 -=1;
            if(Element[deadcheck2] == 1) {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                fireattacksound.Play();

                fireattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(1f);

                if(LizardHP[0] > 0) {
                    damagetake = LizardHP[0];
                    if((0.5*Monkey2STR) <= LizardDEF[0]) {
                        LizardHP[0] -= 1;
                        LizardHP1.value = LizardHP[0];
                    }
                    else {
                        damagetake -= (0.5*Monkey2STR) - LizardDEF[0];
                        LizardHP[1] -= 1;
                        LizardHP[2] -= 1;
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];
                        LizardHP[0] = (int)damagetake;
                        if(LizardHP[0] > 0) {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0) {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[1] > 0) {
                    damagetake = LizardHP[1];
                    if((2*Monkey2STR) <= LizardDEF[1]) {
                        LizardHP[1] -= 1;
                        LizardHP2.value = LizardHP[1];
                    }
                    else {
                        damagetake -= (2*Monkey2STR) - LizardDEF[1];
                        LizardHP[2] -= 1;
                        LizardHP3.value = LizardHP[2];
                        LizardHP[1] = (int)damagetake;
                        if(LizardHP[1] > 0) {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0) {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[2] > 0) {
                    damagetake = LizardHP[2];
                    if((1.25*Monkey2STR) <= LizardDEF[2]) {
                        LizardHP[2] -= 1;
                        LizardHP3.value = LizardHP[2];
                    }
                    else {
                       damagetake -= (1.25*Monkey2STR) - LizardDEF[2];
                        LizardHP[2] = (int)damagetake;
                        if(LizardHP[2] > 0) {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0) {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                fireattack.gameObject.SetActive(false);
            }
            else if(Element[deadcheck2] == 2) {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                iceattacksound.Play();

                iceattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(2f);
                
                if(LizardHP[0] > 0) {
                    damagetake = LizardHP[0];
                    if((1.25*Monkey2STR) <= LizardDEF[0]) {
                        LizardHP[0] -= 1;
                        LizardHP1.value = LizardHP[0];
                    }
                    else {
                        damagetake -= ((1.25*Monkey2STR) - LizardDEF[0]);
                        LizardHP[1] -= 1;
                        LizardHP[2] -= 1;
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];
                        LizardHP[0] = (int)damagetake;
                        if(LizardHP[0] > 0) {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0) {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[1] > 0) {
                    damagetake = LizardHP[1];
                    if((0.5*Monkey2STR) <= LizardDEF[1]) {
                        LizardHP[1] -= 1;
                        LizardHP2.value = LizardHP[1];
                    }
                    else {
                        damagetake -= ((0.5*Monkey2STR) - LizardDEF[1]);
                        LizardHP[2] -= 1;
                        LizardHP3.value = LizardHP[2];
                        LizardHP[1] = (int)damagetake;
                        if(LizardHP[1] > 0) {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0) {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[2] > 0) {
                    if((2*Monkey2STR) <= LizardDEF[2]) {
                        LizardHP[2] -= 1;
                    }
                    else {
                        LizardHP[2] -= (2*Monkey2STR) - LizardDEF[2];
                        if(LizardHP[2] > 0) {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0) {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                iceattack.gameObject.SetActive(false);
            }
            else if(Element[deadcheck2] == 3) {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                thunderattacksound.Play();

                thunderattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(1f);

                if(LizardHP[0] > 0) {
                    damagetake = LizardHP[0];
                    if((2*Monkey2STR) <= LizardDEF[0]) {
                        LizardHP[0] -= 1;
                        LizardHP1.value = LizardHP[0];
                    }
                    else {
                        damagetake -= (2*Monkey2STR) - LizardDEF[0];
                        LizardHP[1] -= 1;
                        LizardHP[2] -= 1;
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];
                        LizardHP[0] = (int)damagetake;
                        if(LizardHP[0] > 0) {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0) {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[1] > 0) {
                    damagetake = LizardHP[1];
                    if((1.25*Monkey2STR) <= LizardDEF[1]) {
                        LizardHP[1] -= 1;
                        LizardHP2.value = LizardHP[1];
                    }
                    else {
                        damagetake -= (1.25*Monkey2STR) - LizardDEF[1];
                        LizardHP[2] -= 1;
                        LizardHP3.value = LizardHP[2];
                        LizardHP[1] = (int)damagetake;
                        if(LizardHP[1] > 0) {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0) {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[2] > 0) {
                    damagetake = LizardHP[2];
                    if((0.5*Monkey2STR) <= LizardDEF[2]) {
                        LizardHP[2] -= 1;
                        LizardHP3.value = LizardHP[2];
                    }
                    else {
                        damagetake -= (0.5*Monkey2STR) - LizardDEF[2];
                        LizardHP[2] = (int)damagetake;
                        if(LizardHP[2] > 0) {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0) {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                thunderattack.gameObject.SetActive(false);
            }
            
            // The buttons return for slot 3's action.
            ATKBT.gameObject.SetActive(true);
            SPATKBT.gameObject.SetActive(true);
            SettingUI.gameObject.SetActive(true);
        }
        else if(MKorder == 3 && Monkey3HP > 0 && Element[deadcheck3] != 0 && SPusecount3 > 0) { // เช็คว่าลิงเป็นธาตุหรือไม่ ถ้าเป็น ใช้ special atk
            MKorder = 1;
            SPusecount3 -=1;
            if(Element[deadcheck3] == 1) {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                fireattacksound.Play();

                fireattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(1f);

                if(LizardHP[0] > 0) {
                    damagetake = LizardHP[0];
                    if((0.5*Monkey3STR) <= LizardDEF[0]) {
                        LizardHP[0] -= 1;
                        LizardHP1.value = LizardHP[0];
                    }
                    else {
                        damagetake -= (0.5*Monkey3STR) - LizardDEF[0];
                        LizardHP[1] -= 1;
                        LizardHP[2] -= 1;
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];
                        LizardHP[0] = (int)damagetake;
                        if(LizardHP[0] > 0) {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0) {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[1] > 0) {
                    damagetake = LizardHP[1];
                    if((2*Monkey3STR) <= LizardDEF[1]) {
                        LizardHP[1] -= 1;
                        LizardHP2.value = LizardHP[1];
                    }
                    else {
                        damagetake -= (2*Monkey3STR) - LizardDEF[1];
                        LizardHP[2] -= 1;
                        LizardHP3.value = LizardHP[2];
                        LizardHP[1] = (int)damagetake;
                        if(LizardHP[1] > 0) {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0) {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[2] > 0) {
                    damagetake = LizardHP[2];
                    if((1.25*Monkey3STR) <= LizardDEF[2]) {
                        LizardHP[2] -= 1;
                        LizardHP3.value = LizardHP[2];
                    }
                    else {
                       damagetake -= (1.25*Monkey3STR) - LizardDEF[2];
                        LizardHP[2] = (int)damagetake;
                        if(LizardHP[2] > 0) {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0) {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                fireattack.gameObject.SetActive(false);
            }
            else if(Element[deadcheck3] == 2) {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                iceattacksound.Play();

                iceattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(2f);

                if(LizardHP[0] > 0) {
                    damagetake = LizardHP[0];
                    if((1.25*Monkey3STR) <= LizardDEF[0]) {
                        LizardHP[0] -= 1;
                        LizardHP1.value = LizardHP[0];
                    }
                    else {
                        damagetake -= ((1.25*Monkey3STR) - LizardDEF[0]);
                        LizardHP[1] -= 1;
                        LizardHP[2] -= 1;
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];
                        LizardHP[0] = (int)damagetake;
                        if(LizardHP[0] > 0) {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0) {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[1] > 0) {
                    damagetake = LizardHP[1];
                    if((0.5*Monkey3STR) <= LizardDEF[1]) {
                        LizardHP[1] -= 1;
                        LizardHP2.value = LizardHP[1];
                    }
                    else {
                        damagetake -= ((0.5*Monkey3STR) - LizardDEF[1]);
                        LizardHP[2] -= 1;
                        LizardHP3.value = LizardHP[2];
                        LizardHP[1] = (int)damagetake;
                        if(LizardHP[1] > 0) {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0) {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[2] > 0) {
                    if((2*Monkey3STR) <= LizardDEF[2]) {
                        LizardHP[2] -= 1;
                    }
                    else {
                        LizardHP[2] -= (2*Monkey3STR) - LizardDEF[2];
                        if(LizardHP[2] > 0) {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0) {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                iceattack.gameObject.SetActive(false);
            }
            else if(Element[deadcheck3] == 3) {
                ATKBT.gameObject.SetActive(false);
                SPATKBT.gameObject.SetActive(false);
                SettingUI.gameObject.SetActive(false);
                thunderattacksound.Play();

                thunderattack.gameObject.SetActive(true);
                yield return new WaitForSeconds(1f);

                if(LizardHP[0] > 0) {
                    damagetake = LizardHP[0];
                    if((2*Monkey3STR) <= LizardDEF[0]) {
                        LizardHP[0] -= 1;
                        LizardHP1.value = LizardHP[0];
                    }
                    else {
                        damagetake -= (2*Monkey3STR) - LizardDEF[0];
                        LizardHP[1] -= 1;
                        LizardHP[2] -= 1;
                        LizardHP2.value = LizardHP[1];
                        LizardHP3.value = LizardHP[2];
                        LizardHP[0] = (int)damagetake;
                        if(LizardHP[0] > 0) {
                            LizardHP1.value = LizardHP[0];
                        }
                        else if (LizardHP[0] <= 0) {
                            Lizard1.gameObject.SetActive(false);
                            LizardHP1Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[1] > 0) {
                    damagetake = LizardHP[1];
                    if((1.25*Monkey3STR) <= LizardDEF[1]) {
                        LizardHP[1] -= 1;
                        LizardHP2.value = LizardHP[1];
                    }
                    else {
                        damagetake -= (1.25*Monkey3STR) - LizardDEF[1];
                        LizardHP[2] -= 1;
                        LizardHP3.value = LizardHP[2];
                        LizardHP[1] = (int)damagetake;
                        if(LizardHP[1] > 0) {
                            LizardHP2.value = LizardHP[1];
                        }
                        else if (LizardHP[1] <= 0) {
                            Lizard2.gameObject.SetActive(false);
                            LizardHP2Bar.gameObject.SetActive(false);
                        }
                    }
                }
                else if(LizardHP[2] > 0) {
                    damagetake = LizardHP[2];
                    if((0.5*Monkey3STR) <= LizardDEF[2]) {
                        LizardHP[2] -= 1;
                        LizardHP3.value = LizardHP[2];
                    }
                    else {
                        damagetake -= (0.5*Monkey3STR) - LizardDEF[2];
                        LizardHP[2] = (int)damagetake;
                        if(LizardHP[2] > 0) {
                            LizardHP3.value = LizardHP[2];
                        }
                        else if (LizardHP[2] <= 0) {
                            Lizard3.gameObject.SetActive(false);
                            LizardHP3Bar.gameObject.SetActive(false);
                        }
                    }
                }
                thunderattack.gameObject.SetActive(false);
            }
            // Unlike the plain third attack, this starts the enemy turn whatever the third
            // lizard's HP is.
            StartCoroutine(enemy_turn());
        }
        else if(SPusecount1 == 0 && MKorder == 1) { //เช็คว่าลิงคนนี้มีสิทธิ์ใช้หรือไม่
            // The alert box is only switched on here, and the turn does not advance.
            AlertBox.gameObject.SetActive(true);
            AlertText.text = "Cannot use now";
        }
        else if(SPusecount2 == 0 && MKorder == 2) {
            AlertBox.gameObject.SetActive(true);
            AlertText.text = "Cannot use now";
        }
        else if(SPusecount3 == 0 && MKorder == 3) {
            AlertBox.gameObject.SetActive(true);
            AlertText.text = "Cannot use now";
        }
        else if(MKorder == 1 && Element[deadcheck1] == 0) {
            AlertBox.gameObject.SetActive(true);
            AlertText.text = "This monkey cannot use special attack";
        }
        else if(MKorder == 2 && Element[deadcheck2] == 0) {
            AlertBox.gameObject.SetActive(true);
            AlertText.text = "This monkey cannot use special attack";
        }
        else if(MKorder == 3 && Element[deadcheck3] == 0) {
            AlertBox.gameObject.SetActive(true);
            AlertText.text = "This monkey cannot use special attack";
        }
        else if(MKorder == 3) {
            // A fallen third monkey has no special; AttackTurn ends its round.
            StartCoroutine(AttackTurn());
        }
        else {
            // Reached for slot 1 or 2 when the monkey has an element and uses left but HP at or
            // below zero. The special is retried for the next slot within the same press.
            MKorder += 1;
            StartCoroutine(SPAttackturn());
        }
        // The same third-lizard victory test as in AttackTurn. It runs after whichever branch was
        // taken.
        if(LizardHP[2] <= 0) {
            WinUI.gameObject.SetActive(true);
            Winsound.Play();
            
            ATKBT.gameObject.SetActive(false);
            SPATKBT.gameObject.SetActive(false);
            SettingUI.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Rewards the clear by adding 2 to banana1 and 1 to banana2, moves to the next day and resets
    /// the action count to 3. It then removes each fallen fielded monkey from the roster and saves
    /// the roster before loading the "ClearGame" scene.
    /// </summary>
    public void Clear_Stage() { //แท็กค่าของวันและกล้วย และก็ค่าลิงตาย
        banana1 += 2;
        banana2 += 1;
        PlayerPrefs.SetInt("Banana4", banana2);
        PlayerPrefs.SetInt("Banana1", banana1);
        Day += 1;
        Action = 3;
        PlayerPrefs.SetInt("Days",Day);
        PlayerPrefs.SetInt("ActionCounts",Action);
        
    // The loop visits slots 1, 2 and 3 in order, and each i admits one branch. Each removal lowers
    // the roster indices of slots handled later, so this order must hold.
    for(i=1;i<4;i++) {
        // Example: MonkeyCount 5 with deadcheck1 = 1 and deadcheck2 = 3. Entries 2 to 4 shift down
        // to 1 to 3, MonkeyCount becomes 4, and deadcheck2 becomes 2, which still points at the
        // same monkey.
        if(Monkey1HP <= 0 && i == 1) {
            // This closes the gap at the dead monkey's index by copying each later entry one step
            // down.
            for(x = deadcheck1; x < MonkeyCount - 1; x++) {
                STR[x] = STR[x+1];
                DEF[x] = DEF[x+1];
                HP[x] = HP[x+1];
                Element[x] = Element[x+1];
            }
            // The roster size is written back to the "MonkeyCount" key below.
            MonkeyCount--;
            // The roster entries after the removed one have moved down, so the indices kept for
            // the remaining fighters that sat after it drop by one to follow them.
            if(deadcheck1 < deadcheck2) {
                deadcheck2--;
            }
            if(deadcheck1 < deadcheck3) {
                deadcheck3--;
            }
            
            // Example: AssembleMonkeyNumber 3 with deadcheck1 = 1. Key "Assemble3" gets 2,
            // "Assemble2" gets 1, and 2 is saved as the new AssembleMonkeyNumber.
            if(AssembleMonkeyNumber > deadcheck1) {
                PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber,2);
                AssembleMonkeyNumber -= 1;
                PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber,1);
                PlayerPrefs.SetInt("AssembleMonkeyNumber",AssembleMonkeyNumber);
            }
        }
        else if(Monkey2HP <= 0 && i == 2) {
            // Only deadcheck3 needs adjusting here. deadcheck2 was already lowered if slot 1's
            // removal came before it.
            for(x = deadcheck2; x < MonkeyCount - 1; x++) {
                STR[x] = STR[x+1];
                DEF[x] = DEF[x+1];
                HP[x] = HP[x+1];
                Element[x] = Element[x+1];
            }
            MonkeyCount--;
            if(deadcheck2 < deadcheck3) {
                deadcheck3--;
            }
            if(AssembleMonkeyNumber > deadcheck2) {
                PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber,2);
                AssembleMonkeyNumber -= 1;
                PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber,1);
                PlayerPrefs.SetInt("AssembleMonkeyNumber",AssembleMonkeyNumber);
            }
        }
        else if(Monkey3HP <= 0 && i == 3) {
            // By now deadcheck3 holds whatever adjustments the earlier removals made, so this
            // removes the right entry.
            for(x = deadcheck3; x < MonkeyCount - 1; x++) {
                STR[x] = STR[x+1];
                DEF[x] = DEF[x+1];
                HP[x] = HP[x+1];
                Element[x] = Element[x+1];
            }
            MonkeyCount--;
            if(AssembleMonkeyNumber > deadcheck3) {
                PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber,2);
                AssembleMonkeyNumber -= 1;
                PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber,1);
                PlayerPrefs.SetInt("AssembleMonkeyNumber",AssembleMonkeyNumber);
            }
        }
    }	
        // Only the first MonkeyCount stat entries are saved. Entries above MonkeyCount keep their
        // old saved values, but the "MonkeyCount" key tells Start how many to read.
        PlayerPrefs.SetInt("MonkeyCount",MonkeyCount);
        // Stats are saved for indices below the new MonkeyCount only.
        for(i=0; i < MonkeyCount; i++) {
            PlayerPrefs.SetInt("StatMonkeySTR"+i,STR[i]);
            PlayerPrefs.SetInt("StatMonkeyDEF"+i,DEF[i]);
            PlayerPrefs.SetInt("StatMonkeyHP"+i,HP[i]);
        }
        // All 10 Element slots are written, matching Start, which reads all 10.
        for(i=0; i < 10; i++) {
            PlayerPrefs.SetInt("Element"+i,Element[i]);
            }
        // Every PlayerPrefs value is set before the scene load, so the next scene reads the
        // updated roster and counters.
        SceneManager.LoadScene("ClearGame");
    }
    /// <summary>
    /// Handles a lost fight the same way as Clear_Stage, but without the banana reward. It advances
    /// the day, resets the action count to 3, removes fallen fielded monkeys, saves the roster and
    /// loads the "Main" scene.
    /// </summary>
    public void Lose_Stage() { //เช็คค่าลิง วันและ action
        Day += 1;
        Action = 3;
        PlayerPrefs.SetInt("Days",Day);
        PlayerPrefs.SetInt("ActionCounts",Action);
        
        // As in Clear_Stage, slots are handled in order 1 to 3 so each removal's index shift
        // reaches the later slots.
        for(i=1;i<4;i++) {
            if(Monkey1HP <= 0 && i == 1) {
                for(x = deadcheck1; x < MonkeyCount - 1; x++) {
                    STR[x] = STR[x+1];
                    DEF[x] = DEF[x+1];
                    HP[x] = HP[x+1];
                    Element[x] = Element[x+1];

                }
                MonkeyCount--;
                if(deadcheck1 < deadcheck2) {
                    deadcheck2--;
                }
                if(deadcheck1 < deadcheck3) {
                    deadcheck3--;
                }
                if(AssembleMonkeyNumber > deadcheck1) {
                    PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber,2);
                    AssembleMonkeyNumber -= 1;
                    PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber,1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber",AssembleMonkeyNumber);
                }
            }
            else if(Monkey2HP <= 0 && i == 2) {
                for(x = deadcheck2; x < MonkeyCount - 1; x++) {
                    STR[x] = STR[x+1];
                    DEF[x] = DEF[x+1];
                    HP[x] = HP[x+1];
                    Element[x] = Element[x+1];

                }
                MonkeyCount--;
                if(deadcheck2 < deadcheck3) {
                    deadcheck3--;
                }
                // In this method the second slot's Assemble update also requires AssembleCheck to
                // equal 1. The first and third slots do not test it.
                if(AssembleMonkeyNumber > deadcheck2 && AssembleCheck == 1) {
                    PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber,2);
                    AssembleMonkeyNumber -= 1;
                    PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber,1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber",AssembleMonkeyNumber);
                }
            }
            else if(Monkey3HP <= 0 && i == 3) {
                for(x = deadcheck3; x < MonkeyCount - 1; x++) {
                    STR[x] = STR[x+1];
                    DEF[x] = DEF[x+1];
                    HP[x] = HP[x+1];
                    Element[x] = Element[x+1];

                }
                MonkeyCount--;
                if(AssembleMonkeyNumber > deadcheck3) {
                    PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber,2);
                    AssembleMonkeyNumber -= 1;
                    PlayerPrefs.SetInt("Assemble"+AssembleMonkeyNumber,1);
                    PlayerPrefs.SetInt("AssembleMonkeyNumber",AssembleMonkeyNumber);
                }
            }
        }
        // The new roster size lets Start read back only the entries still in use.
        PlayerPrefs.SetInt("MonkeyCount",MonkeyCount);
        for(i=0; i<MonkeyCount; i++) {
            PlayerPrefs.SetInt("StatMonkeySTR"+i,STR[i]);
            PlayerPrefs.SetInt("StatMonkeyDEF"+i,DEF[i]);
            PlayerPrefs.SetInt("StatMonkeyHP"+i,HP[i]);
        }
        for(i=0; i < 10; i++) {
            PlayerPrefs.SetInt("Element"+i,Element[i]);
        }
        // Every value is saved before this scene load, as in Clear_Stage.
        SceneManager.LoadScene("Main");
    }
    
}
