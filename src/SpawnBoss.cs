/*
 * Spawns a boss at this object's position during boss waves, checking TowerWave.spawnWave every
 * frame. Waves 40, 80, 120 and 160 each use a fixed prefab, and later multiples of 40 pick one of
 * the four at random. On those waves a boss appears each time invokeTime reaches currentTime (10
 * seconds by default), so bosses keep coming for as long as the wave number stays the same.
 */
using UnityEngine;

public class SpawnBoss : MonoBehaviour
{
    /// <summary>
    /// Static, so one interval is shared by every spawner for repeated spawns within a boss wave.
    /// </summary>
    public static float currentTime = 10f;
    public GameObject Boss1;
    public GameObject Boss2;
    public GameObject Boss3;
    public GameObject Boss4;
    public bool canSpawn;
    private float invokeTime;
    public int randomSpawn;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        SpawnTheBoss();
    }

    private void SpawnTheBoss()
    {
        if (TowerWave.spawnWave == 40)
        {
            // The timer only advances on boss waves and keeps its leftover between them, so the
            // first spawn of a later boss wave can come early.
            invokeTime += Time.deltaTime;
            if (invokeTime - currentTime >= 0)
            {
                Instantiate(Boss1, transform.position, transform.rotation);
                Debug.Log("Here come the boss!");
                invokeTime = 0;
            }
        }
        else if (TowerWave.spawnWave == 80)
        {
            invokeTime += Time.deltaTime;
            if (invokeTime - currentTime >= 0)
            {
                Instantiate(Boss2, transform.position, transform.rotation);
                Debug.Log("Here come the boss!");
                invokeTime = 0;
            }
        }
        else if (TowerWave.spawnWave == 120)
        {
            invokeTime += Time.deltaTime;
            if (invokeTime - currentTime >= 0)
            {
                Instantiate(Boss3, transform.position, transform.rotation);
                Debug.Log("Here come the boss!");
                invokeTime = 0;
            }
        }
        else if (TowerWave.spawnWave == 160)
        {
            invokeTime += Time.deltaTime;
            if (invokeTime - currentTime >= 0)
            {
                Instantiate(Boss4, transform.position, transform.rotation);
                Debug.Log("Here come the boss!");
                invokeTime = 0;
            }
        }
        else if (TowerWave.spawnWave > 160 && TowerWave.spawnWave % 40 == 0)
        {
            invokeTime += Time.deltaTime;
            if (invokeTime - currentTime >= 0)
            {
                // Random.Range with ints excludes the upper bound, so values run from 1 to 100 and
                // each boss gets 25 of them; for example, 63 picks Boss3.
                randomSpawn = Random.Range(1, 101);
                if (randomSpawn <= 25)
                {
                    Instantiate(Boss1, transform.position, transform.rotation);
                }
                else if (randomSpawn > 25 && randomSpawn <= 50)
                {
                    Instantiate(Boss2, transform.position, transform.rotation);
                }
                else if (randomSpawn > 50 && randomSpawn <= 75)
                {
                    Instantiate(Boss3, transform.position, transform.rotation);
                }
                else
                {
                    Instantiate(Boss4, transform.position, transform.rotation);
                }

                invokeTime = 0;
            }
        }
    }
}
