/*
 * Holds only static references and counters. Unity does not serialize static fields, so these stay
 * null or zero unless some code assigns them.
 */
using UnityEngine;

public class MakeE : MonoBehaviour
{
    public static GameObject InPo;
    public static GameObject InPo2;
    public static GameObject InPo3;
    public static GameObject InPo4;
    public static GameObject InPo5;
    public static GameObject Box;
    public static GameObject Farmer;
    public static GameObject GBox;
    public static GameObject EBox;
    public static int rnum;
    public static int rmove;

    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
