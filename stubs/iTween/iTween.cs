// Stand-in for the iTween asset: only Hash and RotateTo with y, islocal, delay and time, eased linearly.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    float delay, duration, targetY, startY, elapsed;
    bool local, running;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    /// <summary>Turns the object's y angle to "y" over "time" seconds, after "delay" seconds; a newer tween replaces an older one.</summary>
    public static void RotateTo(GameObject target, Hashtable args)
    {
        foreach (iTween old in target.GetComponents<iTween>()) Destroy(old);
        iTween tween = target.AddComponent<iTween>();
        tween.targetY = Number(args, "y", 0);
        tween.delay = Number(args, "delay", 0);
        tween.duration = Number(args, "time", 1);
        tween.local = args["islocal"] is bool b && b;
    }

    static float Number(Hashtable args, string key, float fallback) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;

    Vector3 Angles { get => local ? transform.localEulerAngles : transform.eulerAngles; set { if (local) transform.localEulerAngles = value; else transform.eulerAngles = value; } }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        if (!running)
        {
            running = true;
            startY = Angles.y;
        }
        float t = duration > 0 ? Mathf.Clamp01((elapsed - delay) / duration) : 1;
        Vector3 e = Angles;
        Angles = new Vector3(e.x, Mathf.LerpAngle(startY, targetY, t), e.z);
        if (t >= 1) Destroy(this);
    }
}
