using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
//這個控制reource模式是這個遊戲第一關模式,只能前往礦場而不上戰場
public class Farmer : MonoBehaviour
{
    //導航器
    private NavMeshAgent pathfinder;
    //礦場目標
    Transform Mine;
    //礦場的ent序號
    public int i;
    //一礦採集時間
    int rate = 5;
    /// <summary>
    /// Resources added per mineder call.
    /// </summary>
    int mine = 1;
    // Start is called before the first frame update
    void Start()
    {
        //抓導航器
        pathfinder = GetComponent<NavMeshAgent>();
        //找礦場位置
        Mine = GameObject.FindGameObjectWithTag("Mine").transform;
        //導引至礦場
        pathfinder.SetDestination(Mine.position);
    }
    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// On reaching a Mine, starts income every rate seconds.
    /// </summary>
    void OnTriggerEnter(Collider collision)
    {
        //當碰到礦場時開始採集資源
        if (collision.gameObject.GetComponent<Mine>() != null && !IsInvoking("mineder"))
        {
            InvokeRepeating("mineder", 0, rate);
        }
    }
    //採集資源
    void mineder()
    {
        // Resoure.txt must be set before the first call, or this line throws.
        Resoure.x += mine;
        Resoure.txt.text = "資源數:" + Resoure.x.ToString();
    }
}
