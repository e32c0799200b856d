using UnityEngine;

/// <summary>
/// Keeps at least two enemies counted by adding one whenever numOfEnemy drops to 1 or below.
/// </summary>
public class SpawnFake : MonoBehaviour
{
    public GameObject fakeEnemy;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(TowerWave.numOfEnemy <= 1)
        {
            Instantiate(fakeEnemy, transform.position, transform.rotation);
            // Incremented here so the next frame does not spawn another.
            TowerWave.numOfEnemy++;
        }
    }
}
