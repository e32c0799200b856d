/*
 * Spends one resource to spawn a farmer prefab at one of five random points and raises
 * FarmerNum.x, using English counter labels.
 */
using UnityEngine;

public class MakeFarmer : MonoBehaviour
{
    /// <summary>
    /// First spawn point; its rotation is also used at the other four points.
    /// </summary>
    public GameObject InPo;

    /// <summary>
    /// Prefab spawned for each farmer.
    /// </summary>
    public GameObject Box;

    public GameObject InPo2;
    public GameObject InPo3;
    public GameObject InPo4;
    public GameObject InPo5;

    /// <summary>
    /// Spawn index rolled on each click, from 1 to 5.
    /// </summary>
    int rnum;
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    /// <summary>
    /// Requires Resoure.x &gt; 0 and has no else branch, so a click at 0 changes nothing. At 3, a
    /// click leaves 2 resources and adds one farmer.
    /// </summary>
    public void MakeF()
    {
        if (Resoure.x > 0)
        {
            // Random.Range with ints excludes 6, so exactly one of the five branches runs.
            rnum = Random.Range(1, 6);
            if (rnum == 1)
            {
                Instantiate(Box, InPo.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 1;
                Resoure.txt.text = ("Resource:" + Resoure.x.ToString());
                // Only FarmerNum rises here; Soldier.x is untouched.
                FarmerNum.x = FarmerNum.x + 1;
                FarmerNum.txt.text = ("Farmer:" + FarmerNum.x.ToString());
            }
            else if (rnum == 2)
            {
                // The position comes from InPo2 while the rotation stays InPo's.
                Instantiate(Box, InPo2.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 1;
                Resoure.txt.text = ("Resource:" + Resoure.x.ToString());
                FarmerNum.x = FarmerNum.x + 1;
                FarmerNum.txt.text = ("Farmer:" + FarmerNum.x.ToString());
            }
            else if (rnum == 3)
            {
                Instantiate(Box, InPo3.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 1;
                Resoure.txt.text = ("Resource:" + Resoure.x.ToString());
                FarmerNum.x = FarmerNum.x + 1;
                FarmerNum.txt.text = ("Farmer:" + FarmerNum.x.ToString());
            }
            else if (rnum == 4)
            {
                Instantiate(Box, InPo4.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 1;
                Resoure.txt.text = ("Resource:" + Resoure.x.ToString());
                FarmerNum.x = FarmerNum.x + 1;
                FarmerNum.txt.text = ("Farmer:" + FarmerNum.x.ToString());
            }
            else if (rnum == 5)
            {
                Instantiate(Box, InPo5.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 1;
                Resoure.txt.text = ("Resource:" + Resoure.x.ToString());
                FarmerNum.x = FarmerNum.x + 1;
                FarmerNum.txt.text = ("Farmer:" + FarmerNum.x.ToString());
            }

        }
        
    }
}
