/*
 * Turns a turret toward objects that stay inside its trigger and carry a target or TowerEnemy
 * component, and sets the static canFire flag that AutoGun and GunRotate read to shoot and spin.
 */
using UnityEngine;

public class findenemy : MonoBehaviour
{
    public static bool canFire;
    //炮塔转动速度
    private float TurnSpeed = 0.3f;

    private Transform Enemy;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    //让炮塔看向最近的敌人
    void LookAtEnemy()
    {
        // Slerp with t 0.3 closes 30 percent of the remaining angle per call, so a 90 degree gap
        // shrinks to 63, then about 44.
        Vector3 dir = Enemy.transform.position - transform.position;
        dir.y = 0; //让炮塔只按y轴旋转
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(dir), TurnSpeed); //从当前角度，到看向目标的旋转之间的插值
    }
    void OnTriggerStay(Collider collision)
    {
        var ObjHit = collision.gameObject;
        var istarget = ObjHit.GetComponent<target>();
        var isenemy = ObjHit.GetComponent<TowerEnemy>();
        if (istarget != null)
        {
            Enemy = ObjHit.transform;
            LookAtEnemy();
            canFire = true;
        }
        if(isenemy != null)
        {
            Enemy = ObjHit.transform;
            LookAtEnemy();
            canFire = true;
        }
    }
}
