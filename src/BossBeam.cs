using UnityEngine;

/// <summary>
/// Boss beam. It damages every physics step while overlapping, so the damage grows with contact
/// time.
/// </summary>
public class BossBeam : MonoBehaviour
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

    void OnTriggerStay(Collider collision)
    {
        GameObject other = collision.gameObject;

        fighter fb = other.GetComponent<fighter>();

        if (fb != null)
        {
            fb.TakeDamage(atk);
        }

        bullet bt = other.GetComponent<bullet>();

        if (bt != null)
        {
            // It also wears down the player's bullets inside it.
            bt.touch(atk);
        }
    }
}
