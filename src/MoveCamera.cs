using UnityEngine;

public class MoveCamera : MonoBehaviour
{
    public GameObject Camera;
	public float speed = 10;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
     
    }
    /// <summary>
    /// Each call moves one step of speed units along the object's local axes, because Translate
    /// uses Space.Self by default.
    /// </summary>
    public void MoveUp(){
        transform.Translate(Vector3.up * speed);
    }
    public void MoveLeft(){
        transform.Translate(Vector3.left * speed);
    }
    public void MoveRight(){
        transform.Translate(Vector3.right * speed);
    }
    public void MoveDwon(){
        transform.Translate(Vector3.down * speed);
    }
}
