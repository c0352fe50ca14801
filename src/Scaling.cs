/*
 * Pulses the object's scale between 1 and 0.8 forever. ScaleIn and ScaleOut each start a
 * one-second linear iTween and call the other one second later through Invoke.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scaling : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        ScaleIn();
    }
	
    // Update is called once per frame
    void Update()
    {
	
    }
	
    void ScaleIn()
    {
        // Each tween waits 0.1 s, so it runs from 0.1 to 1.1 s and overlaps the next tween by 0.1
        // s.
        Invoke("ScaleOut", 1.0f);
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 1.0f, "delay", 0.1f, "easeType", iTween.EaseType.linear));
    }
    void ScaleOut()
    {
        Invoke("ScaleIn", 1.0f);
        iTween.ScaleTo(gameObject, iTween.Hash("x", 0.8f, "y", 0.8f, "time", 1.0f, "delay", 0.1f, "easeType", iTween.EaseType.linear));
    }


}
