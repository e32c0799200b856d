/*
 * Spawns the selected fighter at the spawn point on start, and spawns it again whenever another
 * script sets the static respawn flag.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChooseW : MonoBehaviour
{
    public GameObject blueW;
    public GameObject redW;

    public GameObject spawn;
    public static int wType;

    public static bool respawn;

    // Start is called before the first frame update
    void Start()
    {
        List<GameObject> fighters = new List<GameObject>() { blueW, redW };
        // wType counts from 1: a value of 1 picks blueW and 2 picks redW, and any other value
        // falls outside the list.
        Instantiate(fighters[wType - 1], spawn.transform.position, spawn.transform.rotation);
    }

    // Update is called once per frame
    void Update()
    {
        RESPAWN();
    }

    void RESPAWN()
    {
        List<GameObject> fighters = new List<GameObject>() { blueW, redW };
        if (respawn)
        {
            Instantiate(fighters[wType-1], spawn.transform.position, spawn.transform.rotation);
            // Clearing the flag here means each request spawns exactly one fighter.
            respawn = false;
        }
    }
}
