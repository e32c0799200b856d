/*
 * Spawns one ball prefab every mb seconds, starting at once; each tick picks one of five prefab
 * and point pairs.
 */
using UnityEngine;

public class MakeBall : MonoBehaviour
{

    public GameObject InPo;
    public GameObject InPo2;
    public GameObject InPo3;
    public GameObject InPo4;
    public GameObject InPo5;
    
    public GameObject Ball;
    public GameObject Ball2;
    public GameObject Ball3;
    public GameObject Ball4;
    public GameObject Ball5;
    public float mb=1;

    int rnum;
    void Start()
    {
        // The string must match the Makeball method name. mb is read only here, so changing it
        // after Start does not alter the interval.
        InvokeRepeating("Makeball", 0, mb);
    }

    void Update()
    {
        
    }
   
    void Makeball()
    {
        rnum = Random.Range(1, 6);
            if (rnum == 1)
            {
                // Each branch uses its own prefab and its own point's rotation.
                Instantiate(Ball, InPo.transform.position, InPo.transform.rotation);
            }
            else if (rnum == 2)
            {
                Instantiate(Ball2, InPo2.transform.position, InPo2.transform.rotation);
            }
            else if (rnum == 3)
            {
                Instantiate(Ball3, InPo3.transform.position, InPo3.transform.rotation);
            }
            else if (rnum == 4)
            {
                Instantiate(Ball4, InPo4.transform.position, InPo4.transform.rotation);
            }
            else if (rnum == 5)
            {
                Instantiate(Ball5, InPo5.transform.position, InPo5.transform.rotation);
            }
    }
}
