/*
 * Runs the enemy base's AI. Start sets up three timers: Aimove every 2 seconds after 5 seconds,
 * mine every 5 seconds after 5 seconds, and Endmove after time seconds and then every 60. Aimove
 * rolls rmove from 1 to 100, may heal the base, and spawns farmers. It builds or repairs the wall
 * and, depending on the band the roll falls in, spawns unit boxes that add to soldier. mine turns
 * the farmer count into resources. Once soldier reaches 50, aiatk decides whether ESoldier.move
 * sends every enemy soldier to attack or holds it at the gather point.
 */
using UnityEngine;
using UnityEngine.UI;

public class EHome : MonoBehaviour
{
    //win畫面
    public GameObject WinMenuUI;
    //生命值系統
    public static float hp = maxHp;
    /// <summary>
    /// hp is static and starts at maxHp once per run; Start does not reset it. TakeDamage clamps it
    /// at 0, and the heal in Aimove adds 1500 only while hp is below 1500, which keeps hp under
    /// 3000.
    /// </summary>
    public const float maxHp = 3000f;
    //攻擊力
    public int atk = 50;
    //農民生產速度
    public float rate = 5f;
    //隨機呼叫軍隊的screen點
    public GameObject InPo, InPo2, InPo3, InPo4, InPo5;
    //各路軍隊Box
    public GameObject Box,Farmer,GBox,EBox,KBox;
    //隨機數
    int rnum;
    /// <summary>
    /// rmove holds the last roll from Aimove and stays 0 until the first roll five seconds in;
    /// Update adds it to soldier.
    /// </summary>
    int rmove;
    //出生點
    public GameObject wallPo;
    public GameObject walll;
    // Start is called before the first frame update
    public int EResoure = 10;
    /// <summary>
    /// mi counts farmers spawned here, starting at 1, and is the income that mine adds every five
    /// seconds: with mi at 3, EResoure grows by 3 per tick.
    /// </summary>
    int mi = 1;
    //AI的軍隊有沒有對家的兩倍
    int aiatk;
    /// <summary>
    /// soldier is the shared army size: spawns here add to it, EGuard and ESoldier subtract their
    /// esnum when killed, and EFake and EFakeTarget read it to place or remove the roadblock.
    /// </summary>
    public static int soldier = 1;
    public static bool havewall = false;
    //隨機時間決定何時出現geny
    public float time = 120f;
    void Start()
    {
        //基地開始執行function
        //這個function是AI出生每隔兩秒出生
        InvokeRepeating("Aimove", 5f, 2f);
        //這個是AI出生工人每隔5秒出生
        InvokeRepeating("mine", 5f, 5f);
        //這個是最長時間多久後會出現一炸傷害最後時間
        InvokeRepeating("Endmove", time ,60f );
        //AI SOLDIER MOVE為FALSE
        aiatk = 0;
        // Statics survive scene loads, so the attack flag and the army count are reset before the
        // timers first fire.
        ESoldier.move = false;
        soldier = 1;
    }
    // Update is called once per frame
    void Update()
    {
        //決定生不生軍
        aiatk = rmove + soldier;
    }
    /// <summary>
    /// At 0, hp is clamped, the base is destroyed, the win menu is shown and the game is paused by
    /// setting the time scale to 0.
    /// </summary>
    public void TakeDamage(int hit){
        hp -= hit;
        if (hp <= 0f)
        {
            hp = 0f;
            Debug.Log("Dead!");
            Destroy(gameObject);
            DontDestroyOnLoad(gameObject);
            WinMenuUI.SetActive(true);
            Time.timeScale = 0f;
        } 
    }
    /// <summary>
    /// Any player SoldierMove that touches the base takes atk, 50 by default, on entry; other
    /// colliders are ignored.
    /// </summary>
    void OnTriggerEnter(Collider collision)
    {
        //碰撞功能，單位碰到就會扣血
        SoldierMove soldierMove = collision.gameObject.GetComponent<SoldierMove>();
        if (soldierMove != null)
        {
            soldierMove.TakeDamage(atk);
        }
    }
    //生兵的單位有為一的概率能出生多少數量的兵
    void Aimove(){
        //random number
        rmove = Random.Range(1, 101);
        // On rolls 1 to 15, about 15 percent, with hp under 1500 and more than 20 resources, 20
        // resources buy 1500 hp, so 1200 becomes 2700. The same rolls also fall in the
        // single-soldier band below.
        if(hp < 1500f && EResoure > 20 && rmove < 16)
        {
            EResoure -= 20;
            hp += 1500f;
        }
        //農民上限為5隻
        if (mi < 5)
        {
            Instantiate(Farmer, InPo.transform.position, InPo.transform.rotation);
            mi++;
        }
        // Builds the wall once at least 20 resources are stored; havewall is static, so while it
        // stays true no second wall is built.
        if(havewall == false && EResoure > 19)
        {
            Instantiate(walll, wallPo.transform.position, wallPo.transform.rotation);
            havewall = true;
            EResoure -= 20;
        }
        // With a wall up, 20 resources add 500 to the shared EWall.hp whenever it is below 500.
        if (havewall == true && EResoure > 19 && EWall.hp < 500f)
            {
                EWall.hp += 500f;
                EResoure -= 20;
            }
            
        //概率為百分之四十
        if (rmove > 0 && rmove < 41)
        {
            //如果資源小於2則生農民
            //否則會隨機在五個路線上生兵
            if (EResoure < 2){
                // Rolls 1 to 40, about 40 percent: with fewer than 2 resources a farmer is made
                // instead of a soldier.
                Instantiate(Farmer, InPo.transform.position, InPo.transform.rotation);
                mi++;
            }else if(EResoure >= 2){
                //生一個兵一個人口,並且產生軍隊道
                rnum = Random.Range(1, 6);
                // rnum is an int from 1 to 5, choosing one of five spawn points with equal chance;
                // a Box costs 1 resource and adds 1 to soldier.
                if (rnum == 1)
                {
                    Instantiate(Box, InPo.transform.position, InPo.transform.rotation);
                    EResoure -= 1;
                    soldier += 1;
                }
                else if (rnum == 2)
                {
                    Instantiate(Box, InPo2.transform.position, InPo.transform.rotation);
                    EResoure -= 1;
                    soldier += 1;
                }
                else if (rnum == 3)
                {
                    Instantiate(Box, InPo3.transform.position, InPo.transform.rotation);
                    EResoure -= 1;
                    soldier += 1;
                }
                else if (rnum == 4)
                {
                    Instantiate(Box, InPo4.transform.position, InPo.transform.rotation);
                    EResoure -= 1;
                    soldier += 1;
                }
                else if (rnum == 5)
                {
                    Instantiate(Box, InPo5.transform.position, InPo.transform.rotation);
                    EResoure -= 1;
                    soldier += 1;
                }
            }


        }
        //概率為百分之兩個十
        else if (rmove > 40 && rmove < 61)
        {
            //如果資源小於二則生農民，否則會隨機在五個路線上生兵
            if (EResoure < 2)
            {
                Instantiate(Farmer, InPo.transform.position, InPo.transform.rotation);
                mi++;
            }
            else if(EResoure >= 2)
            {
                //生兩個兵兩個人口,並且產生軍隊道
                rnum = Random.Range(1, 6);
                // Rolls 41 to 60, about 20 percent: a GBox on a random point costs 3 resources and
                // adds 2 to soldier.
                if (rnum == 1)
                {
                    Instantiate(GBox, InPo.transform.position, InPo.transform.rotation);
                    EResoure -= 3;
                    soldier += 2;
                }
                else if (rnum == 2)
                {
                    Instantiate(GBox, InPo2.transform.position, InPo.transform.rotation);
                    EResoure -= 3;
                    soldier += 2;
                }
                else if (rnum == 3)
                {
                    Instantiate(GBox, InPo3.transform.position, InPo.transform.rotation);
                    EResoure -= 3;
                    soldier += 2;
                }
                else if (rnum == 4)
                {
                    Instantiate(GBox, InPo4.transform.position, InPo.transform.rotation);
                    EResoure -= 3;
                    soldier += 2;
                }
                else if (rnum == 5)
                {
                    Instantiate(GBox, InPo5.transform.position, InPo.transform.rotation);
                    EResoure -= 3;
                    soldier += 2;
                }
            }

        }
        //概率為10%
        else if(rmove > 60 && rmove < 71)
        {
            //如果資源小於四則生農民
            if (EResoure < 4)
            {
                // Rolls 61 to 70, about 10 percent: with 4 or more resources, a Box goes to each
                // of the five points at once for 5 resources and 5 soldiers.
                Instantiate(Farmer, InPo.transform.position, InPo.transform.rotation);
                mi++;
            }
            else if (EResoure >= 4)
            {
                //這個會一次在每個路線上生兵
                Instantiate(Box, InPo.transform.position, InPo.transform.rotation);
                Instantiate(Box, InPo2.transform.position, InPo.transform.rotation);
                Instantiate(Box, InPo3.transform.position, InPo.transform.rotation);
                Instantiate(Box, InPo4.transform.position, InPo.transform.rotation);
                Instantiate(Box, InPo5.transform.position, InPo.transform.rotation);
                EResoure -= 5;
                soldier += 5;
            }

        }
        //概率為25%
        else if(rmove > 70 && rmove < 96)
        {
            //如果資源小於20則生農民，否則會隨機在五個路線上生兵
            if (EResoure < 20)
            {
                // Rolls 71 to 95, about 25 percent: below 20 resources a farmer is made; otherwise
                // an EBox on a random point costs 20 resources and adds 10 soldiers.
                Instantiate(Farmer, InPo.transform.position, InPo.transform.rotation);
                mi++;
            }
            else if (EResoure >= 20)
            {
                //生十個兵十個人口,並且產生軍隊道
                rnum = Random.Range(1, 6);
                if (rnum == 1)
                {
                    Instantiate(EBox, InPo.transform.position, InPo.transform.rotation);
                    EResoure -= 20;
                    soldier += 10;
                }
                else if (rnum == 2)
                {
                    Instantiate(EBox, InPo2.transform.position, InPo.transform.rotation);
                    EResoure -= 20;
                    soldier += 10;
                }
                else if (rnum == 3)
                {
                    Instantiate(EBox, InPo3.transform.position, InPo.transform.rotation);
                    EResoure -= 20;
                    soldier += 10;
                }
                else if (rnum == 4)
                {
                    Instantiate(EBox, InPo4.transform.position, InPo.transform.rotation);
                    EResoure -= 20;
                    soldier += 10;
                }
                else if (rnum == 5)
                {
                    Instantiate(EBox, InPo5.transform.position, InPo.transform.rotation);
                    EResoure -= 20;
                    soldier += 10;
                }
            }
        }
        else
        {
            // Rolls 96 to 100, about 5 percent, always add a farmer.
            Instantiate(Farmer, InPo.transform.position, InPo.transform.rotation);
            mi++;
        }
        //生軍的演算法
        if (soldier >= 50 ){
            //如果資源足夠則為TRUE
            if (aiatk > 51 ){
                // Below 50 soldiers the flag keeps its value, so an attack order from Endmove
                // stands until a later check at 50 or more. From 50 on, every ESoldier attacks
                // while aiatk tops 51 and returns to the gather point otherwise.
                ESoldier.move = true;
            }else
            {
                ESoldier.move = false;
            }
        }

    }
    /// <summary>
    /// Adds one resource per farmer counted in mi on each five-second tick.
    /// </summary>
    void mine()
    {
        //每五秒加資源
        EResoure += mi;
    }
    /// <summary>
    /// Orders every ESoldier to attack, first after time seconds (120 by default) and then every 60
    /// seconds.
    /// </summary>
    void Endmove(){
        //時間到ai軍隊出擊
        ESoldier.move = true;
        aiatk = 1000;
    }
}
