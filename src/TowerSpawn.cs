/*
 * Spawns enemy prefabs at this object's position and rotation on a timer whose length is set from
 * outside. Each frame Update adds the elapsed time. Once that reaches the static currentTime,
 * which TowerWave sets to 1 or 5 seconds, a roll of 1–100 plus TowerWave.spawnWave must reach 70
 * for an enemy to appear, and the timer restarts either way. WillSpawn counts the enemy in
 * TowerWave.numOfEnemy and picks one of the Spawnwave tables. It chooses by brackets of ten waves
 * up to wave 210, and after that by a second roll. Each table maps that roll to one of the sixteen
 * prefab fields.
 */
using UnityEngine;

public class TowerSpawn : MonoBehaviour
{   
    /// <summary>
    /// Prefab slots read by the Spawnwave tables. A table can spawn an enemy only if its slot is
    /// assigned, because Instantiate fails on an unset reference.
    /// </summary>
    public GameObject enemy1;
    public GameObject enemy2;
    public GameObject enemy3;
    public GameObject enemy4;
    public GameObject enemy5;
    public GameObject enemy6;
    public GameObject enemy7;
    public GameObject enemy8;
    public GameObject enemy9;
    public GameObject enemy10;
    public GameObject enemy11;
    public GameObject enemy12;
    public GameObject enemy13;
    public GameObject enemy14;
    public GameObject enemy15;
    public GameObject enemy16;
    /// <summary>
    /// Seconds between spawn checks. It is static so TowerWave can set it: 1 on every fifth wave
    /// and 5 otherwise.
    /// </summary>
    public static float currentTime = 5f;
    /// <summary>
    /// A roll of 1–100 made once per spawn in WillSpawn. Past wave 210 it selects the table, and
    /// the chosen table also reads it to pick the prefab.
    /// </summary>
    public int randomSpawn;
    /// <summary>
    /// Rerolled every frame as 1–100, since Random.Range with int bounds excludes the upper one. It
    /// is only read when the timer has elapsed.
    /// </summary>
    public int willSpawn;
    /// <summary>
    /// Seconds gathered since the last spawn check.
    /// </summary>
    float invokeTime;

    
    void Start()
    {   
        
    }

    
    void Update()
    {   
        // Runs the timer and the spawn check once per frame.
        SpawnEnemy();
        
    }

    void SpawnEnemy()
    {   
        invokeTime += Time.deltaTime;
        willSpawn = Random.Range(1, 101);

        // A check fires once invokeTime reaches currentTime. The spawn chance rises with the wave.
        // At wave 1, willSpawn must be 69 or more, which is 32 of 100 values. From wave 69 on, the
        // sum is at least 70, so every check spawns.
        if(invokeTime-currentTime >= 0f)
        {   
            if(willSpawn+TowerWave.spawnWave >= 70)
            {   
                WillSpawn();
            }
            
            // The timer restarts from zero after every check, whether or not an enemy came out, so
            // a failed roll means waiting a full interval again.
            invokeTime = 0f;
        }
    }

    void WillSpawn()
    {
        // This one roll is used for both the table choice after wave 210 and the prefab choice
        // inside the table.
        randomSpawn = Random.Range(1, 101);
        // Counted before the table is chosen, so numOfEnemy rises by one on every call.
        TowerWave.numOfEnemy++;

        // Waves 1–210 pick a table by brackets of ten. Waves 31–40 and 41–50 both use Spawnwave4,
        // so from wave 51 on the table number is one below the bracket number: 51–60 uses
        // Spawnwave5 and 201–210 uses Spawnwave20.
        if(TowerWave.spawnWave >= 1 && TowerWave.spawnWave < 11)
        {
            Spawnwave1();
        }
        else if(TowerWave.spawnWave >= 11 && TowerWave.spawnWave < 21)
        {
            Spawnwave2();
        }
        else if(TowerWave.spawnWave >= 21 && TowerWave.spawnWave < 31)
        {
            Spawnwave3();
        }
        else if(TowerWave.spawnWave >= 31 && TowerWave.spawnWave < 41)
        {
            Spawnwave4();
        }
        else if(TowerWave.spawnWave >= 41 && TowerWave.spawnWave < 51)
        {
            Spawnwave4();
        }
        else if(TowerWave.spawnWave >= 51 && TowerWave.spawnWave < 61)
        {
            Spawnwave5();
        }
        else if(TowerWave.spawnWave >= 61 && TowerWave.spawnWave < 71)
        {
            Spawnwave6();
        }
        else if(TowerWave.spawnWave >= 71 && TowerWave.spawnWave < 81)
        {
            Spawnwave7();
        }
        else if(TowerWave.spawnWave >= 81 && TowerWave.spawnWave < 91)
        {
            Spawnwave8();
        }
        else if(TowerWave.spawnWave >= 91 && TowerWave.spawnWave < 101)
        {
            Spawnwave9();
        }
        else if(TowerWave.spawnWave >= 101 && TowerWave.spawnWave < 111)
        {
            Spawnwave10();
        }
        else if(TowerWave.spawnWave >= 111 && TowerWave.spawnWave < 121)
        {
            Spawnwave11();
        }
        else if(TowerWave.spawnWave >= 121 && TowerWave.spawnWave < 131)
        {
            Spawnwave12();
        }
        else if(TowerWave.spawnWave >= 131 && TowerWave.spawnWave < 141)
        {
            Spawnwave13();
        }
        else if(TowerWave.spawnWave >= 141 && TowerWave.spawnWave < 151)
        {
            Spawnwave14();
        }
        else if(TowerWave.spawnWave >= 151 && TowerWave.spawnWave < 161)
        {
            Spawnwave15();
        }
        else if(TowerWave.spawnWave >= 161 && TowerWave.spawnWave < 171)
        {
            Spawnwave16();
        }
        else if(TowerWave.spawnWave >= 171 && TowerWave.spawnWave < 181)
        {
            Spawnwave17();
        }
        else if(TowerWave.spawnWave >= 181 && TowerWave.spawnWave < 191)
        {
            Spawnwave18();
        }
        else if(TowerWave.spawnWave >= 191 && TowerWave.spawnWave < 201)
        {
            Spawnwave19();
        }
        else if(TowerWave.spawnWave >= 201 && TowerWave.spawnWave < 211)
        {
            Spawnwave20();
        }
        
        else if(randomSpawn <= 5)
        {
            // Past wave 210 the same roll picks the table in slices of five: 1–5 here, 6–10
            // Spawnwave2, and so on up to 96–100 for Spawnwave20. Because the table then reads
            // that roll again, the results are tied. Rolls 1–5 are all 90 or below, so this branch
            // always yields enemy1, and rolls 6–10 in Spawnwave2 always yield enemy1 as well.
            Spawnwave1();
        }
        else if(randomSpawn <= 10 && randomSpawn > 5)
        {
            Spawnwave2();
        }
        else if(randomSpawn <= 15 && randomSpawn > 10)
        {
            Spawnwave3();
        }
        else if(randomSpawn <= 20 && randomSpawn > 15)
        {
            Spawnwave4();
        }
        else if(randomSpawn <= 25 && randomSpawn > 20)
        {
            Spawnwave5();
        }
        else if(randomSpawn <= 30 && randomSpawn > 25)
        {
            Spawnwave6();
        }
        else if(randomSpawn <= 35 && randomSpawn > 30)
        {
            Spawnwave7();
        }
        else if(randomSpawn <= 40 && randomSpawn > 35)
        {
            Spawnwave8();
        }
        else if(randomSpawn <= 45 && randomSpawn > 40)
        {
            Spawnwave9();
        }
        else if(randomSpawn <= 50 && randomSpawn > 45)
        {
            Spawnwave10();
        }
        else if(randomSpawn <= 55 && randomSpawn > 50)
        {
            Spawnwave11();
        }
        else if(randomSpawn <= 60 && randomSpawn > 55)
        {
            Spawnwave12();
        }
        else if(randomSpawn <= 65 && randomSpawn > 60)
        {
            Spawnwave13();
        }
        else if(randomSpawn <= 70 && randomSpawn > 65)
        {
            Spawnwave14();
        }
        else if(randomSpawn <= 75 && randomSpawn > 70)
        {
            Spawnwave15();
        }
        else if(randomSpawn <= 80 && randomSpawn > 75)
        {
            Spawnwave16();
        }
        else if(randomSpawn <= 85 && randomSpawn > 80)
        {
            Spawnwave17();
        }
        else if(randomSpawn <= 90 && randomSpawn > 85)
        {
            Spawnwave18();
        }
        else if(randomSpawn <= 95 && randomSpawn > 90)
        {
            Spawnwave19();
        }
        else
        {
            // Rolls 96–100 land in the last slice of Spawnwave20 and so always yield enemy10.
            Spawnwave20();
        }
    
        
        
    }

    /// <summary>
    /// Each Spawnwave method maps randomSpawn 1–100 to a prefab through rising thresholds and
    /// spawns it at this object's position and rotation. Here 1–90 gives enemy1 (90%) and 91–100
    /// gives enemy2 (10%).
    /// </summary>
    void Spawnwave1()
    {
        if(randomSpawn <= 90)
        {
            Instantiate(enemy1, transform.position, transform.rotation);
        }

        else
        {
            Instantiate(enemy2, transform.position, transform.rotation);
        }
    }

    /// <summary>
    /// 1–50 enemy1, 51–70 enemy2, 71–100 enemy3: a 50/20/30 percent split.
    /// </summary>
    void Spawnwave2()
    {
        if(randomSpawn <= 50)
        {
            Instantiate(enemy1, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 70 && randomSpawn > 50)
        {
            Instantiate(enemy2, transform.position, transform.rotation);
        }

        else
        {
            Instantiate(enemy3, transform.position, transform.rotation);
        }
    }

    /// <summary>
    /// enemy1 20%, enemy2 50%, enemy3 10%, enemy4 20%.
    /// </summary>
    void Spawnwave3()
    {
        if(randomSpawn <= 20)
        {
            Instantiate(enemy1, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 70 && randomSpawn > 20)
        {
            Instantiate(enemy2, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 80 && randomSpawn > 70)
        {
            Instantiate(enemy3, transform.position, transform.rotation);
        }

        else
        {
            Instantiate(enemy4, transform.position, transform.rotation);
        }
    }

    /// <summary>
    /// Used for waves 31–50. Shares: enemy1 10%, enemy2 10%, enemy3 30%, enemy4 20%, enemy5 30%.
    /// </summary>
    void Spawnwave4()
    {
        if(randomSpawn <= 10)
        {
            Instantiate(enemy1, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 20 && randomSpawn > 10)
        {
            Instantiate(enemy2, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 50 && randomSpawn > 20)
        {
            Instantiate(enemy3, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 70 && randomSpawn > 50)
        {
            Instantiate(enemy4, transform.position, transform.rotation);
        }

        else
        {
            Instantiate(enemy5, transform.position, transform.rotation);
        }
    }

    /// <summary>
    /// enemy2 leads with 50%. enemy3 gets only 61–62 (2%), enemy4 gets 63–65 (3%), enemy5 gets
    /// 66–70 (5%), and enemy6 takes the top 30.
    /// </summary>
    void Spawnwave5()
    {
        if(randomSpawn <= 10)
        {
            Instantiate(enemy1, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 60 && randomSpawn > 10)
        {
            Instantiate(enemy2, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 62 && randomSpawn > 60)
        {
            Instantiate(enemy3, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 65 && randomSpawn > 62)
        {
            Instantiate(enemy4, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 70 && randomSpawn > 65)
        {
            Instantiate(enemy5, transform.position, transform.rotation);
        }

        else
        {
            Instantiate(enemy6, transform.position, transform.rotation);
        }
    }

    /// <summary>
    /// enemy1 through enemy6 get 10% each, and 61–100 gives enemy7 (40%).
    /// </summary>
    void Spawnwave6()
    {
        if(randomSpawn <= 10)
        {
            Instantiate(enemy1, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 20 && randomSpawn > 10)
        {
            Instantiate(enemy2, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 30 && randomSpawn > 20)
        {
            Instantiate(enemy3, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 40 && randomSpawn > 30)
        {
            Instantiate(enemy4, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 50 && randomSpawn > 40)
        {
            Instantiate(enemy5, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 60 && randomSpawn > 50)
        {
            Instantiate(enemy6, transform.position, transform.rotation);
        }

        else
        {
            Instantiate(enemy7, transform.position, transform.rotation);
        }
    }

    /// <summary>
    /// No branch tests 51–60, so those rolls reach the final else along with 81–100. As a result
    /// enemy8 gets 30%, and enemy1 through enemy7 get 10% each.
    /// </summary>
    void Spawnwave7()
    {
        if(randomSpawn <= 10)
        {
            Instantiate(enemy1, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 20 && randomSpawn > 10)
        {
            Instantiate(enemy2, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 30 && randomSpawn > 20)
        {
            Instantiate(enemy3, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 40 && randomSpawn > 30)
        {
            Instantiate(enemy4, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 50 && randomSpawn > 40)
        {
            Instantiate(enemy5, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 70 && randomSpawn > 60)
        {
            Instantiate(enemy6, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 80 && randomSpawn > 70)
        {
            Instantiate(enemy7, transform.position, transform.rotation);
        }

        else
        {
            Instantiate(enemy8, transform.position, transform.rotation);
        }
    }

    /// <summary>
    /// From here the tables move to enemy7 and up: enemy7 50%, enemy8 25%, enemy9 25%.
    /// </summary>
    void Spawnwave8()
    {
        if(randomSpawn <= 50)
        {
            Instantiate(enemy7, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 75 && randomSpawn > 50)
        {
            Instantiate(enemy8, transform.position, transform.rotation);
        }

        else
        {
            Instantiate(enemy9, transform.position, transform.rotation);
        }
    }

    /// <summary>
    /// enemy7 20%, enemy8 10%, enemy9 50%, enemy10 20%.
    /// </summary>
    void Spawnwave9()
    {
        if(randomSpawn <= 20)
        {
            Instantiate(enemy7, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 30 && randomSpawn > 20)
        {
            Instantiate(enemy8, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 80 && randomSpawn > 30)
        {
            Instantiate(enemy9, transform.position, transform.rotation);
        }

        else
        {
            Instantiate(enemy10, transform.position, transform.rotation);
        }
    }

    /// <summary>
    /// enemy7 20%, enemy8 10%, enemy9 20%. enemy10 gets only 66–70 (5%). Rolls 51–65 and 71–100
    /// match no other branch and give enemy11, 45% in all.
    /// </summary>
    void Spawnwave10()
    {
        if(randomSpawn <= 20)
        {
            Instantiate(enemy7, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 30 && randomSpawn > 20)
        {
            Instantiate(enemy8, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 50 && randomSpawn > 30)
        {
            Instantiate(enemy9, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 70 && randomSpawn > 65)
        {
            Instantiate(enemy10, transform.position, transform.rotation);
        }

        else
        {
            Instantiate(enemy11, transform.position, transform.rotation);
        }
    }

    /// <summary>
    /// An even split between enemy11 and enemy12.
    /// </summary>
    void Spawnwave11()
    {
        if(randomSpawn <= 50)
        {
            Instantiate(enemy11, transform.position, transform.rotation);
        }

        else
        {
            Instantiate(enemy12, transform.position, transform.rotation);
        }
    }

    /// <summary>
    /// enemy11 50%, enemy12 20%, enemy13 30%.
    /// </summary>
    void Spawnwave12()
    {
        if(randomSpawn <= 50)
        {
            Instantiate(enemy11, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 70 && randomSpawn > 50)
        {
            Instantiate(enemy12, transform.position, transform.rotation);
        }

        else
        {
            Instantiate(enemy13, transform.position, transform.rotation);
        }
    }

    /// <summary>
    /// enemy11 40%, then enemy12, enemy13 and enemy14 at 20% each.
    /// </summary>
    void Spawnwave13()
    {
        if(randomSpawn <= 40)
        {
            Instantiate(enemy11, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 60 && randomSpawn > 40)
        {
            Instantiate(enemy12, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 80 && randomSpawn > 60)
        {
            Instantiate(enemy13, transform.position, transform.rotation);
        }

        else
        {
            Instantiate(enemy14, transform.position, transform.rotation);
        }
    }

    /// <summary>
    /// enemy14 60%, enemy15 40%.
    /// </summary>
    void Spawnwave14()
    {
        if(randomSpawn <= 60)
        {
            Instantiate(enemy14, transform.position, transform.rotation);
        }

        else
        {
            Instantiate(enemy15, transform.position, transform.rotation);
        }
    }

    /// <summary>
    /// enemy15 60%, enemy16 40%.
    /// </summary>
    void Spawnwave15()
    {
        if(randomSpawn <= 60)
        {
            Instantiate(enemy15, transform.position, transform.rotation);
        }

        else
        {
            Instantiate(enemy16, transform.position, transform.rotation);
        }
    }

    /// <summary>
    /// Ignores the roll and always spawns enemy16.
    /// </summary>
    void Spawnwave16()
    {
        Instantiate(enemy16, transform.position, transform.rotation);
    }

    /// <summary>
    /// Goes back to early prefabs: enemy2 or enemy6, half each.
    /// </summary>
    void Spawnwave17()
    {
        if(randomSpawn <= 50)
        {
            Instantiate(enemy2, transform.position, transform.rotation);
        }

        else
        {
            Instantiate(enemy6, transform.position, transform.rotation);
        }
    }

    /// <summary>
    /// enemy1, enemy3, enemy4 and enemy5 at 25% each. enemy2 is not used here.
    /// </summary>
    void Spawnwave18()
    {
        if(randomSpawn <= 25)
        {
            Instantiate(enemy1, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 50 && randomSpawn > 25)
        {
            Instantiate(enemy3, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 75 && randomSpawn > 50)
        {
            Instantiate(enemy4, transform.position, transform.rotation);
        }

        else
        {
            Instantiate(enemy5, transform.position, transform.rotation);
        }
    }

    /// <summary>
    /// Near-thirds: enemy11 on 1–33, enemy12 on 34–66, enemy13 on 67–100 (34%).
    /// </summary>
    void Spawnwave19()
    {
        if(randomSpawn <= 33)
        {
            Instantiate(enemy11, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 66 && randomSpawn > 33)
        {
            Instantiate(enemy12, transform.position, transform.rotation);
        }

        else
        {
            Instantiate(enemy13, transform.position, transform.rotation);
        }
    }

    /// <summary>
    /// enemy7 through enemy10 at 25% each.
    /// </summary>
    void Spawnwave20()
    {
        if(randomSpawn <= 25)
        {
            Instantiate(enemy7, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 50 && randomSpawn > 25)
        {
            Instantiate(enemy8, transform.position, transform.rotation);
        }

        else if(randomSpawn <= 75 && randomSpawn > 50)
        {
            Instantiate(enemy9, transform.position, transform.rotation);
        }

        else
        {
            Instantiate(enemy10, transform.position, transform.rotation);
        }
    }
}
