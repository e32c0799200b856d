/*
 * Spends the shared Resoure.x on units and buildings, with one public method per button. Each unit
 * method checks a threshold, rolls a spawn point with Random.Range(1, 6), instantiates a prefab
 * there with InPo's rotation, then lowers Resoure.x, raises Soldier.x or FarmerNum.x and rewrites
 * each counter's text. Below the threshold, MakeS, MakeG and MakeK grant one resource instead,
 * while MakeMS, MakeF, MakeE, repair and wall change nothing. The static havewall flag switches
 * wall from building to reinforcing.
 */
using UnityEngine;

public class Make : MonoBehaviour
{
    //兵營標題位置點
    public GameObject InPo;
    public GameObject InPo2;
    public GameObject InPo3;
    public GameObject InPo4;
    public GameObject InPo5;
    
    //匯入的實體
    public GameObject Box;
    /// <summary>
    /// Box is used by MakeS and MakeMS, GBox by MakeG, FBox by MakeF and EBox by MakeE.
    /// </summary>
    public GameObject GBox;
    public GameObject FBox;
    public GameObject EBox;

    /// <summary>
    /// Last rolled spawn index, from 1 to 5, overwritten on each roll.
    /// </summary>
    int rnum;
    
    /// <summary>
    /// Position and rotation used when wall first places the wall prefab.
    /// </summary>
    public GameObject wallPo;

    public GameObject walll;
    /// <summary>
    /// Static, so every Make instance shares it; it starts false and only a successful build in
    /// wall sets it.
    /// </summary>
    public static bool havewall;
    public GameObject wallUI;
    /// <summary>
    /// Shown, while wallUI is hidden, when the wall is first built.
    /// </summary>
    public GameObject bwallui;

    
    /// <summary>
    /// Prefab spawned by MakeK.
    /// </summary>
    public GameObject KBox;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }






    /// <summary>
    /// Costs 1 resource for 1 soldier. The check is x &gt; 0 and the else branch adds 1, so a click
    /// at 0 gives 1 resource and the next click spends it, leaving 0.
    /// </summary>
    public void MakeS()
    {
        if (Resoure.x > 0)
        {
            // Integer Range excludes the upper bound, so exactly one of the five branches below
            // runs.
            rnum = Random.Range(1, 6);
            if (rnum == 1)
            {
                // Only the position changes between branches; every branch takes InPo's rotation.
                Instantiate(Box, InPo.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 1;
                // The text is rebuilt from the value just updated, so it has to follow the
                // subtraction.
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                // Soldier.x counts units, not spawned objects: one spawn adds 1 here, 2 in MakeG,
                // 3 in MakeK and 10 in MakeE.
                Soldier.x = Soldier.x + 1;
                Soldier.txt.text = ("士兵數:" + Soldier.x.ToString());
            }
            else if (rnum == 2)
            {
                Instantiate(Box, InPo2.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 1;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 1;
                Soldier.txt.text = ("士兵數:" + Soldier.x.ToString());
            }
            else if (rnum == 3)
            {
                Instantiate(Box, InPo3.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 1;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 1;
                Soldier.txt.text = ("士兵數:" + Soldier.x.ToString());
            }
            else if (rnum == 4)
            {
                Instantiate(Box, InPo4.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 1;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 1;
                Soldier.txt.text = ("士兵數:" + Soldier.x.ToString());
            }
            else if (rnum == 5)
            {
                Instantiate(Box, InPo5.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 1;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 1;
                Soldier.txt.text = ("士兵數:" + Soldier.x.ToString());
            }
        }
        else
        {
            // With no resources, the button yields one resource instead of a soldier.
            Resoure.x = Resoure.x + 1;
            Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
        }
    }

     /// <summary>
     /// Costs 3 resources for 2 soldiers and requires x &gt; 2, so x = 3 ends at 0, while a click
     /// at x = 2 instead raises it to 3.
     /// </summary>
     public void MakeG()
        {
        if (Resoure.x > 2)
        {
            rnum = Random.Range(1, 6);
            if (rnum == 1)
            {
                Instantiate(GBox, InPo.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 3;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 2;
                Soldier.txt.text = ("士兵數:" + Soldier.x.ToString());
            }
            else if (rnum == 2)
            {
                Instantiate(GBox, InPo2.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 3;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 2;
                Soldier.txt.text = ("士兵數:" + Soldier.x.ToString());
            }
            else if (rnum == 3)
            {
                Instantiate(GBox, InPo3.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 3;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 2;
                Soldier.txt.text = ("士兵數:" + Soldier.x.ToString());
            }
            else if (rnum == 4)
            {
                Instantiate(GBox, InPo4.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 3;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 2;
                Soldier.txt.text = ("士兵數:" + Soldier.x.ToString());
            }
            else if (rnum == 5)
            {
                Instantiate(GBox, InPo5.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 3;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 2;
                Soldier.txt.text = ("士兵數:" + Soldier.x.ToString());
            }
        }
        else
        {
            Resoure.x = Resoure.x + 1;
            Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
        }
    }

    /// <summary>
    /// Spawns one Box at each of the five points for 5 resources and 5 soldiers. It needs x &gt; 4,
    /// so x = 5 ends at 0, and at 4 or less nothing changes.
    /// </summary>
    public void MakeMS()
    {
        if (Resoure.x > 4)
        {
            Instantiate(Box, InPo.transform.position, InPo.transform.rotation);
            Instantiate(Box, InPo2.transform.position, InPo.transform.rotation);
            Instantiate(Box, InPo3.transform.position, InPo.transform.rotation);
            Instantiate(Box, InPo4.transform.position, InPo.transform.rotation);
            Instantiate(Box, InPo5.transform.position, InPo.transform.rotation);
            // The cost per soldier is the same as MakeS, but there is no random roll because all
            // five points are used.
            Resoure.x = Resoure.x - 5;
            Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
            Soldier.x = Soldier.x + 5;
            Soldier.txt.text = ("士兵數:" + Soldier.x.ToString());
        }
    }

    /// <summary>
    /// Costs 1 resource for 1 farmer. With no else branch, a click at 0 does nothing.
    /// </summary>
    public void MakeF()
    {
        if (Resoure.x > 0)
        {
            rnum = Random.Range(1, 6);
            if (rnum == 1)
            {
                Instantiate(FBox, InPo.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 1;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                FarmerNum.x = FarmerNum.x + 1;
                // Farmers go to FarmerNum, so Soldier.x is left unchanged.
                FarmerNum.txt.text = ("農民數:" + FarmerNum.x.ToString());
            }
            else if (rnum == 2)
            {
                Instantiate(FBox, InPo2.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 1;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                FarmerNum.x = FarmerNum.x + 1;
                FarmerNum.txt.text = ("農民數:" + FarmerNum.x.ToString());
            }
            else if (rnum == 3)
            {
                Instantiate(FBox, InPo3.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 1;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                FarmerNum.x = FarmerNum.x + 1;
                FarmerNum.txt.text = ("農民數:" + FarmerNum.x.ToString());
            }
            else if (rnum == 4)
            {
                Instantiate(FBox, InPo4.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 1;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                FarmerNum.x = FarmerNum.x + 1;
                FarmerNum.txt.text = ("農民數:" + FarmerNum.x.ToString());
            }
            else if (rnum == 5)
            {
                Instantiate(FBox, InPo5.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 1;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                FarmerNum.x = FarmerNum.x + 1;
                FarmerNum.txt.text = ("農民數:" + FarmerNum.x.ToString());
            }

        }
        
    }

    /// <summary>
    /// Costs 20 resources for 10 soldiers. Because the check is x &gt; 19, exactly 20 is enough and
    /// ends at 0; below that nothing happens.
    /// </summary>
    public void MakeE()
    {
        if (Resoure.x > 19)
        {
            rnum = Random.Range(1, 6);
            if (rnum == 1)
            {
                Instantiate(EBox, InPo.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 20;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 10;
                Soldier.txt.text = ("士兵數:" + Soldier.x.ToString());
            }
            else if (rnum == 2)
            {
                Instantiate(EBox, InPo2.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 20;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 10;
                Soldier.txt.text = ("士兵數:" + Soldier.x.ToString());
            }
            else if (rnum == 3)
            {
                Instantiate(EBox, InPo3.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 20;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 10;
                Soldier.txt.text = ("士兵數:" + Soldier.x.ToString());
            }
            else if (rnum == 4)
            {
                Instantiate(EBox, InPo4.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 20;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 10;
                Soldier.txt.text = ("士兵數:" + Soldier.x.ToString());
            }
            else if (rnum == 5)
            {
                Instantiate(EBox, InPo5.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 20;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 10;
                Soldier.txt.text = ("士兵數:" + Soldier.x.ToString());
            }

        }
    }

    /// <summary>
    /// Adds 1500 durability to HomeHp.x for 20 resources. The check is x &gt; 20, so 21 are needed
    /// even though 20 are spent. Nothing caps the sum at Home.maxHp, so 2000 becomes 3500. Home.hp
    /// only picks up the new value on the home's next TakeDamage.
    /// </summary>
    public void repair()
    {
        if (Resoure.x > 20)
        {
            HomeHp.x = HomeHp.x + 1500;
            HomeHp.txt.text = ("主城耐久:" + HomeHp.x.ToString());
            Resoure.x = Resoure.x - 20;
            Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
        }
    }

    /// <summary>
    /// The first successful call builds the wall and later calls reinforce it. Both paths need x
    /// &gt; 20 and spend 20, which leaves at least 1.
    /// </summary>
    public void wall()
    {
        
        if (havewall == false)
        {
            if (Resoure.x > 20)
            {
                // The two UI objects are toggled in opposite directions, and nothing in this class
                // toggles them back.
                wallUI.SetActive(false);
                bwallui.SetActive(true);
                // Placed with wallPo's own rotation, unlike the unit spawns.
                Instantiate(walll, wallPo.transform.position, wallPo.transform.rotation);
                Resoure.x = Resoure.x - 20;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                // Set only after the wall is spawned and paid for, so a failed resource check
                // keeps the next call on the build path.
                havewall = true;
                // Shows the new wall's starting durability rather than reading Wall.hp.
                WallHp.txt.text = ("城墻耐久:" + Wall.maxHp.ToString());
            }
        }
        else if (havewall == true)
        {
            if (Resoure.x > 20)
            {
                // Adds 500 to the static Wall.hp, so 800 becomes 1300 and the label then shows
                // 1300.
                Wall.hp = Wall.hp + 500;
                Resoure.x = Resoure.x - 20;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                WallHp.txt.text = ("城墻耐久:" + Wall.hp.ToString());
            }
        }
    }

    /// <summary>
    /// Costs 5 resources for 3 soldiers using KBox and needs x &gt; 4. Below that a click adds one
    /// resource, so x = 4 rises to 5 and the next click spends all 5.
    /// </summary>
    public void MakeK()
    {
        if (Resoure.x > 4)
        {
            rnum = Random.Range(1, 6);
            if (rnum == 1)
            {
                // One KBox object adds 3 to Soldier.x.
                Instantiate(KBox, InPo.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 5;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 3;
                Soldier.txt.text = ("士兵數:" + Soldier.x.ToString());
            }
            else if (rnum == 2)
            {
                Instantiate(KBox, InPo2.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 5;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 3;
                Soldier.txt.text = ("士兵數:" + Soldier.x.ToString());
            }
            else if (rnum == 3)
            {
                Instantiate(KBox, InPo3.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 5;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 3;
                Soldier.txt.text = ("士兵數:" + Soldier.x.ToString());
            }
            else if (rnum == 4)
            {
                Instantiate(KBox, InPo4.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 5;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 3;
                Soldier.txt.text = ("士兵數:" + Soldier.x.ToString());
            }
            else if (rnum == 5)
            {
                Instantiate(KBox, InPo5.transform.position, InPo.transform.rotation);
                Resoure.x = Resoure.x - 5;
                Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
                Soldier.x = Soldier.x + 3;
                Soldier.txt.text = ("士兵數:" + Soldier.x.ToString());
            }
        }
        else
        {
            // Same fallback as MakeS and MakeG: a click with too few resources grants one.
            Resoure.x = Resoure.x + 1;
            Resoure.txt.text = ("資源數:" + Resoure.x.ToString());
        }
    }
}
