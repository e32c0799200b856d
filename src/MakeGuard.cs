/*
 * Spends three resources to spawn a guard prefab at one of five random points and adds one to
 * Soldier.x. With too few resources, a click grants one resource instead.
 */
using UnityEngine;

public class MakeGuard : MonoBehaviour
{

     /// <summary>
     /// Spawn points; InPo's rotation is used at all of them.
     /// </summary>
     public GameObject InPo;
    public GameObject InPo2;
    public GameObject InPo3;
    public GameObject InPo4;
    public GameObject InPo5;

    /// <summary>
    /// Prefab spawned on each successful click.
    /// </summary>
    public GameObject Box;

    int rnum;
    void Start()
    {
         
    }

    void Update()
    {}

/// <summary>
/// Needs Resoure.x &gt; 2. At x = 3 one click spawns a guard and leaves 0. At x = 2 the click adds
/// 1, so one extra click is needed before a guard can be afforded.
/// </summary>
public void MakeS()
    {
        if (Resoure.x > 2)
        {
            // Integer Random.Range returns 1 to 5, so exactly one branch below runs.
            rnum = Random.Range(1, 6);
            if (rnum == 1)
            {
                Instantiate(Box, InPo.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 3;
                Resoure.txt.text = ("Resource:" + Resoure.x.ToString());
                // Adds 1 here, while Guard.TakeDamage subtracts the dying guard's soldierNum,
                // which defaults to 2 in Guard.
                Soldier.x = Soldier.x + 1;
                Soldier.txt.text = ("Soldier:" + Soldier.x.ToString());
            }
            else if (rnum == 2)
            {
                Instantiate(Box, InPo2.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 3;
                Resoure.txt.text = ("Resource:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 1;
                Soldier.txt.text = ("Soldier:" + Soldier.x.ToString());
            }
            else if (rnum == 3)
            {
                Instantiate(Box, InPo3.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 3;
                Resoure.txt.text = ("Resource:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 1;
                Soldier.txt.text = ("Soldier:" + Soldier.x.ToString());
            }
            else if (rnum == 4)
            {
                Instantiate(Box, InPo4.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 3;
                Resoure.txt.text = ("Resource:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 1;
                Soldier.txt.text = ("Soldier:" + Soldier.x.ToString());
            }
            else if (rnum == 5)
            {
                Instantiate(Box, InPo5.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 3;
                Resoure.txt.text = ("Resource:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 1;
                Soldier.txt.text = ("Soldier:" + Soldier.x.ToString());
            }
        }
        else
        {
            // Each click below the cost adds one resource, so from 0 the counter goes 1, 2, 3 and
            // the fourth click spawns.
            Resoure.x = Resoure.x + 1;
            Resoure.txt.text = ("Resource:" + Resoure.x.ToString());
        }
    }

}
