/*
 * Animates a character from per-frame flags: idle and gesture play named legacy clips, while
 * run_or_walk climbs the object upward below the height poosss.
 */
using UnityEngine;

public class character_animation : MonoBehaviour
{
    public bool idle;
    public string idle_anim;

    public bool gesture;
    public string gesture_anim;

    public bool run_or_walk;
    public string run_or_walk_anim;

    public float poosss = 59.25f;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (idle)
        {

            gameObject.GetComponent<Animation>().Play(idle_anim);

        }
        // If both idle and gesture are set, both Play calls run each frame, and gesture runs
        // second.
        if (gesture)
        {
            print("Gesture");
            gameObject.GetComponent<Animation>().Play(gesture_anim);

        }
        if (run_or_walk)
        {
            // With the default 59.25, a character starting at y = 50 rises 0.055 per frame and
            // passes the limit after 169 frames.
            if (gameObject.transform.position.y < poosss)
            {

                gameObject.transform.Translate(0, 0.055f, 0);
                gameObject.GetComponent<Animator>().SetBool("climb", true);
            }
        }

    }
}
