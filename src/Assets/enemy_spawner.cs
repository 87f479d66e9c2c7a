using UnityEngine;

public class enemy_spawner : MonoBehaviour
{
    [SerializeField] private GameObject Enemy_1_prefab; 
    // Start is called before the first frame update
    void Start()
    {
        for(int k = 0; k < 9 ; k++){
            // The += moves the spawner itself, so nine enemies sit one unit apart.
            Instantiate(Enemy_1_prefab, this.transform.position += new Vector3(1,0,0), Quaternion.identity);
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
