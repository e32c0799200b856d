using UnityEngine;

/// <summary>
/// Enemy that holds hp and drop settings; only the NavMeshAgent is read here.
/// </summary>
public class Alien : MonoBehaviour
{
    UnityEngine.AI.NavMeshAgent pathfinder;
    public float hp = maxHp;
    public const float maxHp = 300f;

    public int luck;
    public int dropitem;
    public int dropitem2;
    public GameObject upItem;
    public GameObject hpItem;
    // Start is called before the first frame update
    void Start()
    {

        // Null if the object has no NavMeshAgent.
        pathfinder = GetComponent<UnityEngine.AI.NavMeshAgent>();
    }

    // Update is called once per frame
    void Update()
    {
    }

}
