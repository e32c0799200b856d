/*
 * Spawns enemy waves on a 6-second timer that starts at once. spwan advances the wave counter
 * move, sometimes adds a ufo5, and then picks a schedule by level and by the stage flags on boss2,
 * spawning units at the sp points and bosses at bosspo2. makeboss counts finished cycles and
 * decides when each boss appears, with the boss UI objects switched along with it. Update watches
 * the static Win and isWin flags to show the win screen and pause time, or to hide the boss UI.
 */
using UnityEngine;

public class Spawn : MonoBehaviour
{
    //各路子
    public GameObject sp;
    public GameObject sp2;
    public GameObject sp3;
    public GameObject sp4;
    public GameObject sp5;
    public GameObject sp6;
    public GameObject sp7;
    public GameObject sp8;
    public GameObject sp9;
    //各路的UFO
    public GameObject ufo;
    public GameObject ufo2;
    public GameObject ufo3;
    public GameObject ufo4;
    public GameObject ufo5;
    //進階UFO
    public GameObject EF;
    //boss 
    public GameObject boss , bosS2,bosspo,bosspo2;
    public GameObject Alien;
    public GameObject boss3;
    //記算值
    public static int move;
    private int luck;
    //對付最終BOSS的參數
    public static bool isWin;
    public static bool Win;
    /// <summary>
    /// makeboss counts finished cycles across stages. The boss spawns test exact values of it (3,
    /// 7, 12) and then step past them, so each of those spawns fires once.
    /// </summary>
    public int makeboss;
    //判斷遊戲等級
    public static int level;
    public int seelevel;
    public int setlevel;
    //針對第二關boss的ui
    public GameObject bossui, bossName, bossName2,bossName3;
    //贏得遊戲
    public GameObject win;
    // Start is called before the first frame update
    void Start()
    {
        // Statics outlive scene loads, so the win flags and the wave counter are cleared before
        // the first wave.
        isWin = false;
        Win = false;
        move = 0;
        // level is static and set from the public setlevel here; seelevel mirrors it every frame.
        level = setlevel;
        seelevel = level;
        //每六秒執行一次演算法
        InvokeRepeating("spwan", 0, 6f);
    }

    // Update is called once per frame
    void Update()
    {
        seelevel = level;
        // Win and isWin are set outside this class; while Win holds, the win screen is shown and
        // time is paused every frame.
        if (Win){
            //贏得遊戲出現時間停止並出現贏得遊戲畫面
            win.SetActive(true);
            Time.timeScale = 0f;
        }
        // Once isWin is set, the boss bar and all three boss names are hidden every frame.
        if (isWin){
            //若最後一關boss死後ui與名字消失
            bossName.SetActive(false);
            bossName2.SetActive(false);
            bossName3.SetActive(false);
            bossui.SetActive(false);
        }
    }
    private void spwan(){
        //每波怪都有概率生怪(UFO5)
        //生怪演算法
        //move為波數
        move++;
        // With int bounds the top is excluded, so luck runs from 1 to 5 and a ufo5 joins about one
        // wave in five, in every stage.
        luck = Random.Range(1, 6); 
        if (luck == 1){
            Instantiate(ufo5, sp.transform.position , sp.transform.rotation);
        }
        //遊戲如一關,生怪最高上限為七隻
        if (level == 0)
        {
            // Waves 1 to 4 send two UFOs, 5 to 9 four, and 10 to 14 six; wave 15 sends none,
            // counts a finished cycle and restarts move at 0, so a cycle is 15 ticks, or 90
            // seconds.
            if(move < 5){
                Instantiate(ufo, sp5.transform.position, sp5.transform.rotation);
                Instantiate(ufo3, sp9.transform.position, sp9.transform.rotation);
            }
            else if (move < 10 && move > 4){
                Instantiate(ufo, sp5.transform.position, sp5.transform.rotation);
                Instantiate(ufo3, sp9.transform.position, sp9.transform.rotation);
                Instantiate(ufo2, sp2.transform.position, sp2.transform.rotation);
                Instantiate(ufo4, sp6.transform.position, sp6.transform.rotation);
            }
            else if (move < 15 && move > 9){
                Instantiate(ufo, sp5.transform.position, sp5.transform.rotation);
                Instantiate(ufo3, sp9.transform.position, sp9.transform.rotation);
                Instantiate(ufo2, sp2.transform.position, sp2.transform.rotation);
                Instantiate(ufo4, sp6.transform.position, sp6.transform.rotation);
                Instantiate(ufo, sp3.transform.position, sp3.transform.rotation);
                Instantiate(ufo3, sp7.transform.position, sp7.transform.rotation);

            }
            else if(move > 14)
            {
                makeboss += 1;
                move = 0;
            }
            //若1關半max值則生boss
            if (makeboss == 3){
                // After the third cycle, on tick 45 or 264 seconds in, the first boss and its UI
                // appear; raising makeboss to 4 keeps this from repeating.
                makeboss += 1;
                Instantiate(boss, bosspo2.transform.position, bosspo2.transform.rotation);
                bossui.SetActive(true);
                bossName.SetActive(true);
            }
        }
        //第二關一半的ant生怪演算法
        else if (boss2.lv1 == true && boss2.lv2 == false)
        {
            //因為需要讓第二關為四條路都生怪模式,所以會將ufo更改成EF
            bossName.SetActive(false);
            bossui.SetActive(false);
            // Used when level is not 0 and the boss2 flags show the first stage done: EF units
            // grow from four to six to eight points over the same 15-wave cycle.
            if (move < 5)
            {
                Instantiate(EF, sp5.transform.position, sp5.transform.rotation);
                Instantiate(EF, sp9.transform.position, sp9.transform.rotation);
                Instantiate(EF, sp2.transform.position, sp2.transform.rotation);
                Instantiate(EF, sp6.transform.position, sp6.transform.rotation);
            }
            else if (move < 10 && move > 4)
            {
                Instantiate(EF, sp5.transform.position, sp5.transform.rotation);
                Instantiate(EF, sp9.transform.position, sp9.transform.rotation);
                Instantiate(EF, sp2.transform.position, sp2.transform.rotation);
                Instantiate(EF, sp6.transform.position, sp6.transform.rotation);
                Instantiate(EF, sp3.transform.position, sp3.transform.rotation);
                Instantiate(EF, sp7.transform.position, sp7.transform.rotation);
            }
            else if (move < 15 && move > 9)
            {
                Instantiate(EF, sp5.transform.position, sp5.transform.rotation);
                Instantiate(EF, sp9.transform.position, sp9.transform.rotation);
                Instantiate(EF, sp2.transform.position, sp2.transform.rotation);
                Instantiate(EF, sp6.transform.position, sp6.transform.rotation);
                Instantiate(EF, sp3.transform.position, sp3.transform.rotation);
                Instantiate(EF, sp7.transform.position, sp7.transform.rotation);
                Instantiate(EF, sp4.transform.position, sp4.transform.rotation);
                Instantiate(EF, sp8.transform.position, sp8.transform.rotation);

            }
            else if (move > 14)
            {
                makeboss += 1;
                move = 0;
            }
            // makeboss keeps counting from level 0; the second boss spawns at 7, and the bump to 8
            // stops a repeat.
            if (makeboss == 7){
                makeboss += 1;
                Instantiate(bosS2, bosspo2.transform.position, bosspo2.transform.rotation);
            }
            // bossui is switched off at the top of this branch on each wave, so it is switched
            // back on here while makeboss is 7 to 11.
            if (makeboss > 6 && makeboss < 12){
                bossui.SetActive(true);
                bossName2.SetActive(true);

            }
        }
        //第三關演算法
        else if (boss2.lv2 == true && boss2.lv3 == false){
            //將關卡二的ui關閉
            bossName.SetActive(false);
            bossName2.SetActive(false);
            bossui.SetActive(false);
            // One Alien for waves 1 to 4, two for 5 to 9 and four for 10 to 12, then the first
            // boss at wave 13 and the second at wave 14, each in a wave of its own.
            if (move < 5)
            {
                Instantiate(Alien, sp.transform.position, sp.transform.rotation);
            }
            else if (move < 10 && move > 4)
            {
                Instantiate(Alien, sp5.transform.position, sp5.transform.rotation);
                Instantiate(Alien, sp9.transform.position, sp9.transform.rotation);
            }
            else if (move < 13 && move > 9)
            {
                Instantiate(Alien, sp5.transform.position, sp5.transform.rotation);
                Instantiate(Alien, sp9.transform.position, sp9.transform.rotation);
                Instantiate(Alien, sp2.transform.position, sp2.transform.rotation);
                Instantiate(Alien, sp6.transform.position, sp6.transform.rotation);
            }
            //我將boss生在最後一波,他的生成需要單獨一波才能維持假boss正確性
            else if(move == 13)
            {
                Instantiate(boss, bosspo2.transform.position, bosspo2.transform.rotation);
                
            }

            else if (move == 14)
            {
                Instantiate(bosS2, bosspo2.transform.position, bosspo2.transform.rotation);
            }

            else if (move > 14)
            {
                // Past wave 14, move is not reset and gains two per tick, while makeboss gains one
                // per tick until it reaches 12; from 8 that takes four ticks.
                makeboss += 1;
                move += 1;
            }
            //最終boss的生成演算法
            if (makeboss == 12)
            {
                // The final boss comes with two Aliens, and move restarts so the Alien waves begin
                // again; makeboss becomes 13, so this block runs once.
                move = 0;
                makeboss += 1;
                Instantiate(boss3, bosspo2.transform.position, bosspo2.transform.rotation);
                Instantiate(Alien, sp2.transform.position, sp2.transform.rotation);
                Instantiate(Alien, sp6.transform.position, sp6.transform.rotation);
                bossui.SetActive(true);
                bossName3.SetActive(true);
            }
            //ui出現
            if (makeboss >= 12){
                // The UI is switched off at the top of this branch, so from the final boss on it
                // is switched back on every wave.
                bossui.SetActive(true);
            }
        }
    }
}
