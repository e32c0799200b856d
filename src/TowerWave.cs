/*
 * Runs the wave clock and the difficulty values other scripts read through statics. Every
 * currentTime seconds (16 by default), it advances spawnWave and raises MonExHp. Every fifth wave
 * it also raises MonBody, exBank and exBigBank and sets TowerSpawn's check interval to 1 second;
 * other waves set it back to 5. The see fields copy the statics each frame so they appear in the
 * Inspector.
 */
using UnityEngine;

public class TowerWave : MonoBehaviour
{
    public static int spawnWave = 1;
    public static int MonExHp = 0;
    public static int MonBody = 0;
    public static int exBank = 0;
    public static int exBigBank = 0;
    public static float currentTime = 16f;
    public static int numOfEnemy;
    float invokeTime;
    public int seeExtraHp;
    public int seeMonBody;
    public int seeExBank;
    public int seeExBigBank;
    public int seeWave;
    public int seeNumOfEnemy;
    void Start()
    {   
        spawnWave = 1;
        MonExHp = 0;
        MonBody = 0;
        numOfEnemy = 0;
    }

    
    void Update()
    {   
        WaveCount();
        seeExtraHp = MonExHp;
        seeMonBody = MonBody;
        seeExBank = exBank;
        seeExBigBank = exBigBank;
        seeWave = spawnWave;
        seeNumOfEnemy = numOfEnemy;
    }

    void WaveCount()
    {   
        invokeTime += Time.deltaTime;
        
        if(invokeTime-currentTime >= 0f)
        {
            spawnWave += 1;
            invokeTime = 0f;
            // Worked example: reaching wave 20 adds 5+20=25, then 40 for a multiple of 5, then
            // 4000 for a multiple of 20, which is 4065 in all. Wave 2 adds just 7.
            MonExHp += 5+spawnWave;
            if(spawnWave % 5 == 0)
            { 
                TowerSpawn.currentTime = 1f;
                MonExHp += spawnWave*2;
                MonBody += 5;
                exBank += spawnWave;
                exBigBank += spawnWave;
            }

            else
            {
                TowerSpawn.currentTime = 5f;
            }

            if(spawnWave % 20 == 0)
            {   
                MonExHp += spawnWave*200;
            }
        }
    }
}
