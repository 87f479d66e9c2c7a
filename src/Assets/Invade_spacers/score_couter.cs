using UnityEngine;
using UnityEngine.UI;

public class score_couter : MonoBehaviour
{
    public Text score_text;
    public float score;
    // Start is called before the first frame update
    void Start()
    {
        score = 0;
        
    }

    // Update is called once per frame
    void Update()
    {
        // The label is rebuilt from score every frame.
        score_text.text = "Score:" + score;
    }
}
