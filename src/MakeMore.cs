/*
 * Spawns one Box at each of five points in a single click for five resources and adds five to
 * Soldier.x.
 */
using UnityEngine;

public class MakeMore : MonoBehaviour
{
    public GameObject InPo;
    public GameObject InPo2;
    public GameObject InPo3;
    public GameObject InPo4;
    public GameObject InPo5;
    
    public GameObject Box;
    
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    /// <summary>
    /// Requires Resoure.x &gt; 4 and has no else branch: at 5 it ends at 0, and at 4 or below
    /// nothing happens. All five copies take InPo's rotation.
    /// </summary>
    public void MakemS()
    {
        if (Resoure.x > 4)
        {
            Instantiate(Box, InPo.transform.position, InPo.transform.rotation);
            Instantiate(Box, InPo2.transform.position, InPo.transform.rotation);
            Instantiate(Box, InPo3.transform.position, InPo.transform.rotation);
            Instantiate(Box, InPo4.transform.position, InPo.transform.rotation);
            Instantiate(Box, InPo5.transform.position, InPo.transform.rotation);
            Resoure.x = Resoure.x - 5;
            Resoure.txt.text = ("Resource:" + Resoure.x.ToString());
            Soldier.x = Soldier.x + 5;
            Soldier.txt.text = ("Soldier:" + Soldier.x.ToString());
        }
    }
}
