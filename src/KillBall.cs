using UnityEngine;

public class KillBall : MonoBehaviour
{
    public int atk = 10;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Damages any Ball that enters this trigger, by atk per contact.
    /// </summary>
    void OnTriggerEnter(Collider collision)
    {
    
        GameObject otherObj = collision.gameObject;

    
        Ball ball= otherObj.GetComponent<Ball>();
        if (ball != null)
        {
            ball.TakeDamage(atk);
        }
    }
}
