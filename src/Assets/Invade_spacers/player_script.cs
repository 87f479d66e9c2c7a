/*
 * Moves the player one unit per W/A/S/D press and fires on Space under a cooldown. Because
 * time_left falls every frame whatever the input, a Space press spawns Pew_prefab 0.6 units above
 * the player once a second has passed, then restarts the wait.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class player_script : MonoBehaviour
{
    [SerializeField] GameObject Pew_prefab;
    float move_amount = 1f;
    float spawn_height = 0.6f;
    float time_to_shoot = 1;
    float time_left;
    // Start is called before the first frame update
    void Start()
    {
        time_left = time_to_shoot;
    }
    // Update is called once per frame

    void Update()
    {
        time_left-=Time.deltaTime;  
        if(Input.GetKeyDown(KeyCode.W)){
            transform.position += new Vector3(0, move_amount, 0);
        }
        if(Input.GetKeyDown(KeyCode.D)){
            transform.position += new Vector3(move_amount, 0, 0);
        }
        if(Input.GetKeyDown(KeyCode.A)){
            transform.position += new Vector3(-move_amount, 0, 0);
        }
        if(Input.GetKeyDown(KeyCode.S)){
            transform.position += new Vector3(0, -move_amount, 0);
        }
        // A Space press while time_left is still positive is dropped, not queued for later.
        if(Input.GetKeyDown(KeyCode.Space) && time_left <= 0){
            Vector3 pew_pos = transform.position + new Vector3(0,spawn_height,0);
            Instantiate(Pew_prefab, pew_pos, Quaternion.identity);
            time_left = time_to_shoot;
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Touching any "enemy_collide" object ends the run by loading the GameOver scene.
        if (other.gameObject.CompareTag("enemy_collide")){
            SceneManager.LoadScene("GameOver");
        }
    }
}
