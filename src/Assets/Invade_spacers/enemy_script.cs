/*
 * Moves an enemy sideways in timed jumps: when time_left falls to zero it shifts by move along x
 * and reloads from time_to_move.
 */
using UnityEngine;

public class enemy_script : MonoBehaviour
{
    [SerializeField] float time_to_move;
    [SerializeField] float time_left;
    float move = 0.5f;
    // Start is called before the first frame update
    void Start()
    {
        time_left = time_to_move;
    }

    // Update is called once per frame
    void Update()
    {
        time_left -= Time.deltaTime;
        if(time_left <= 0){
            transform.position += new Vector3(move,0,0);
            time_left = time_to_move;
        }
           

    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("right")){
            // After the first edge, each step is a full unit instead of the starting 0.5, and each
            // edge contact also lowers the enemy by 0.5.
            move = -1;
            transform.position += new Vector3(0,-0.5f,0);
        }
        if (other.gameObject.CompareTag("left")){
            move = 1;
            transform.position += new Vector3(0,-0.5f,0);
        }
    }
}
