using UnityEngine;
//炸彈發射位置，時間。
public class End : MonoBehaviour
{
    public GameObject endpo;
    public GameObject endcube;
    public float time = 300f;
    public GameObject ui;
    // Start is called before the first frame update
    void Start()
    {
        // The blast happens once at time seconds. The 10000-second repeat makes a second blast
        // practically impossible.
        InvokeRepeating("Endmove", time, 10000f );
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void Endmove(){
        // Hides the UI before the blast cube appears.
        ui.SetActive(false);
        Instantiate(endcube, endpo.transform.position, endpo.transform.rotation);
    }   
}
