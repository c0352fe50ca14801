/*
 * Freezes the game by setting Time.timeScale to 0 when an object tagged TrainDriver collides with
 * this one.
 */
using UnityEngine;

public class TrainTrigger : MonoBehaviour
{
    public void OnCollisionEnter (Collision other)
    {

        if (other.gameObject.CompareTag ("TrainDriver")) {

            Debug.Log ("Object Trigger");
            Time.timeScale = 0;
        }
    }
    void Start ()
    {

    }

    // Update is called once per frame
    void Update ()
    {
		
    }
}
