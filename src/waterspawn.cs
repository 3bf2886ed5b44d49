using UnityEngine;

/// <summary>
/// Spawns water drops at a random x between -8.2 and 8.2 at y 6. Spawning starts three seconds
/// after Restart.reset is 1, repeats every delay seconds, and stops when reset is 2.
/// </summary>
public class waterspawn : MonoBehaviour
{
    public GameObject water;
    public GameObject restart;
    public float delay;
    public GameObject del;
    void Start()
    {
        
    }

    void Update()
    {
        if(restart.GetComponent<Restart>().reset == 1)
        {
            InvokeRepeating("Waterspawn", 3, delay);
        }
        if (restart.GetComponent<Restart>().reset  == 2)
        {
            CancelInvoke();
        }
        
    }

    private void Waterspawn()
    {
        Vector3 position = new Vector3(Random.Range(-8.2f,8.2f), 6, 0);
        Instantiate(water, position, Quaternion.identity);
    }
}
