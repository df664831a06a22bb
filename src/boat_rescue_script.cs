/*
 * When a Player enters this trigger, it shows the rope and camera and freezes the copter's
 * physics. Then, every three seconds, it moves the next character to the rope and starts its
 * boat_climb climb.
 */
using UnityEngine;

public class boat_rescue_script : MonoBehaviour
{
    public GameObject[] character;
    public GameObject copter;
    public GameObject rope;
    public GameObject rope_pos;
    public int total_man;
    public int cur_man;
    public Camera camera;
    public RuntimeAnimatorController climb_animator;

    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {


        if (other.gameObject.tag == "Player")
        {
            print(other.gameObject.tag);

            rope.gameObject.SetActive(true);
            camera.gameObject.SetActive(true);
            copter.gameObject.GetComponent<Rigidbody>().isKinematic = true;

            // The first call happens at once, then every 3 seconds; with total_man 3, characters
            // 0, 1 and 2 appear at 0, 3 and 6 seconds.
            InvokeRepeating("active_man", 0, 3);
            gameObject.SetActive(false);
        }

    }

    public void active_man()
    {

        // After the last character, later repeats only print; total_man must not exceed
        // character.Length, or character[cur_man] indexes past the array.
        if (cur_man == total_man)
        {
            print("GC");
        }
        else{
            print("Man");
            character[cur_man].gameObject.transform.position = rope_pos.transform.position;
            character[cur_man].gameObject.GetComponent<boat_climb>().run_or_walk = true;
              cur_man++;
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
