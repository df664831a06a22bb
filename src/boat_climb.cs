/*
 * Drives a character from public flags checked every frame. The idle flag plays the named legacy
 * Animation clip. The run_or_walk flag sets the Animator's climb parameter and moves the object
 * upward until y reaches -11.
 */
using UnityEngine;

public class boat_climb : MonoBehaviour
{
    public bool idle;
    public string idle_anim;

    public bool gesture;
    public string gesture_anim;

    public bool run_or_walk;
    public string run_or_walk_anim;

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
        if (gesture)
        {

        }
        if (run_or_walk)
        {
            gameObject.GetComponent<Animator>().SetBool("climb", true);

            if (gameObject.transform.position.y < -11)
            {

                // Translate works in local space, so each frame adds 0.02 along the object's own
                // up axis, and the climb speed depends on frame rate.
                gameObject.transform.Translate(0, 0.02f, 0);

            }

        }

    }
}
