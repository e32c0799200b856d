using UnityEngine;

public class FakeTowerEnemy : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Removes itself and decrements the count only while more than one enemy remains.
        if(TowerWave.numOfEnemy > 1)
        {
            Destroy(gameObject);
            TowerWave.numOfEnemy--;
        }
    }
}
