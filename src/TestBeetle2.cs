/*
 * Turns to face the object tagged BeetleCar and creeps toward it until within one unit.
 */
using UnityEngine;

public class TestBeetle2 : MonoBehaviour
{
    Transform player;
    Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("BeetleCar").transform;
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        anim.SetBool("Go", true);

        if (Vector3.Distance(player.position, this.transform.position) < 5000)
        {
            Vector3 direction = player.position - this.transform.position;
            // Zeroing the height difference keeps the turn to yaw only.
            direction.y = 0;

            // A Slerp factor of 1 turns fully onto the target in one frame.
            this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.LookRotation(direction), 1f);

            if (direction.magnitude > 1)
            {
                // A fixed 0.025 units each frame, not scaled by deltaTime, so the speed follows
                // the frame rate.
                this.transform.Translate(0, 0, 0.025f);
            }
        }
    }
}
