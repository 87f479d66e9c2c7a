/*
 * Moves a shot upward in 0.5-unit jumps every 0.5 seconds. On touching an "enemy_collide" object
 * it spawns Sound, adds 150 to the score on Canvas's score_couter, rewrites score_text and
 * destroys both objects. Touching "top" just removes the shot.
 */
using UnityEngine;
using UnityEngine.UI;

public class pew_script : MonoBehaviour
{
    float move_amount = 0.5f;
    float time_to_move = 0.5f;
    float time_left;
    public GameObject Player;
    public GameObject Canvas;
    [SerializeField] GameObject Sound;
    public Text score_text;

    // Start is called before the first frame update
    void Start()
    {
        time_left = time_to_move;
    }

    // Update is called once per frame
    void Update()
    {
        time_left-=Time.deltaTime;
        if(time_left <= 0){
            transform.position += new Vector3(0,move_amount,0);
            time_left = time_to_move;
        }

    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("enemy_collide")){
            Instantiate(Sound, this.transform.position, Quaternion.identity);
            // Canvas must carry a score_couter component, and the lookup is repeated on the next
            // line to read the new total.
            Canvas.GetComponent<score_couter>().score += 150;
            score_text.text = "Score:" + Canvas.GetComponent<score_couter>().score;
            Destroy(other.gameObject);
            Destroy(this.gameObject);
        }
        if(other.gameObject.CompareTag("top")){
            Destroy(this.gameObject);
        }
    }
}
