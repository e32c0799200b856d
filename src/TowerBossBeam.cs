using UnityEngine;

/// <summary>
/// Boss beam: deals a flat 1000 damage to the tower or any robot it touches.
/// </summary>
public class TowerBossBeam : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider collision)
    {
        GameObject cObj = collision.gameObject;
        PlayerTower collisionP = cObj.GetComponent<PlayerTower>();
        if (collisionP != null)
        {
            collisionP.TakeDamage(1000);
        }
        TowerRobot collisionR = cObj.GetComponent<TowerRobot>();
        if (collisionR != null)
        {
            collisionR.TakeDamage(1000);
        }
    }
}
