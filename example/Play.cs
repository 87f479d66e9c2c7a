// The start: does the Unity engine's part on the stand-in in stubs/, and shows the scene as text.
using UnityEngine;
using static UnityEngine.SceneManagement.SceneManager;
using UnityEngine.UI;

public static class Play
{
    /// <summary>
    /// Places a new object at (x, y, 0); a positive width adds a width-by-height box collider
    /// centred on that point. With prefab true the object stays out of SceneManager.objects, so it
    /// is never drawn, updated or hit, and serves only as a template for Instantiate.
    /// </summary>
    static GameObject make(string name, float x, float y, float width = 0, float height = 0, bool prefab = false)
    {
        var made = new GameObject(name, prefab);
        made.transform.position = new Vector3(x, y, 0);
        if(width > 0){
            var box = made.AddComponent<Collider2D>();
            (box.width, box.height) = (width, height);
        }
        return made;
    }

    public static void register_scenes()
    {
        scenes["Menu"] = () => make("Menu", 0, 0).AddComponent<play_script>();
        scenes["GameOver"] = () => make("Game over", 0, 0).AddComponent<Game_over_script>();
        scenes["Game"] = () =>
        {
            // The nameless canvas at (-9, 8) carries the score Text, so Main prints that text from
            // row 1, column 3 instead of the empty name.
            var canvas = make("", -9, 8);
            canvas.AddComponent<Game_script>();
            var text = canvas.AddComponent<Text>();
            canvas.AddComponent<score_couter>().score_text = text;
            make("|", -10, 0, 1, 20).tag = "left";
            make("|", 10, 0, 1, 20).tag = "right";
            make("-", 0, 7, 20, 1).tag = "top";
            var enemy = make("X", 0, 0, 1, 1, true);
            enemy.tag = "enemy_collide";
            enemy.AddComponent<enemy_script>().set_field("time_to_move", 0.5f);
            make("", -6, 5).AddComponent<enemy_spawner>().set_field("Enemy_1_prefab", enemy);
            var pew = make("!", 0, 0, 0.2f, 0.2f, true).AddComponent<pew_script>();
            (pew.Canvas, pew.score_text) = (canvas, text);
            pew.set_field("Sound", new GameObject("", true));
            make("A", 0, -5, 1, 1).AddComponent<player_script>().set_field("Pew_prefab", pew.gameObject);
        };
    }

    static void Main()
    {
        register_scenes();
        LoadScene("Menu");
        while(!Application.quit){
            var keys = new List<KeyCode>();
            while(Console.KeyAvailable){
                // Keys are read without echo and lowercased so letters match the KeyCode values 97
                // to 119; Escape (27) and Space (32) pass through unchanged.
                keys.Add((KeyCode)char.ToLower(Console.ReadKey(true).KeyChar));
            }
            frame(0.1f, keys.ToArray());
            Console.Clear();
            foreach(var shown in objects){
                // Each unit of y is one row and each unit of x is two columns, centred on column
                // 21: the player at (0, -5) lands on row 14, column 21, and the walls at x -10 and
                // 10 on columns 1 and 41.
                var (row, column) = (9 - Math.Round(shown.transform.position.y), 21 + Math.Round(shown.transform.position.x * 2));
                if(row > 0 && column > 0){
                    Console.Write($"\x1b[{row};{column}H{shown.GetComponent<Text>()?.text ?? shown.name}");
                }
            }
            Thread.Sleep(100);
        }
    }
}
