// Small working replacement for the iTween library: only what Scaling calls.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear
    }

    Hashtable args;
    float begin;
    Vector3 from;
    bool moving;

    public static Hashtable Hash (params object[] args)
    {
        Hashtable table = new Hashtable ();
        for (int i = 0; i < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    public static void ScaleTo (GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween> ();
        tween.args = args;
        tween.begin = Time.time + (float)args["delay"];
    }

    // Linear from the scale at the end of the delay to (x, y).
    void Update ()
    {
        if (Time.time < begin)
            return;
        if (!moving) {
            moving = true;
            from = gameObject.transform.localScale;
        }
        float done = Math.Min (1, (Time.time - begin) / (float)args["time"]);
        gameObject.transform.localScale = new Vector3 { x = from.x + ((float)args["x"] - from.x) * done, y = from.y + ((float)args["y"] - from.y) * done, z = from.z };
        if (done == 1)
            scene.Remove (this);
    }
}
