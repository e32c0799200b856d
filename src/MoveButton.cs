/*
 * Button handlers that give soldiers a standing order. Each sets one of SoldierMove's four static
 * flags true and the other three false, so at most one order holds at a time. SoldierMove reads
 * the flags every frame.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class MoveButton : MonoBehaviour
{
    void Start()
    {
        

    }

    // Update is called once per frame
    void Update()
    { 
               
        
    }
    public void getE(){
          SoldierMove.gete = true;
          SoldierMove.geteh = false;
          SoldierMove.goh = false;
          SoldierMove.gob = false;
    }
    public void getEH(){
          SoldierMove.geteh = true;
          SoldierMove.gete = false;
          SoldierMove.goh = false;
          SoldierMove.gob = false;
    }
    public void goH(){
          SoldierMove.goh = true;
          SoldierMove.gete = false;
          SoldierMove.geteh = false;
          SoldierMove.gob = false;
    }
    public void goB(){
          SoldierMove.gob = true;
          SoldierMove.gete = false;
          SoldierMove.geteh = false;
          SoldierMove.goh = false;
    }
}
