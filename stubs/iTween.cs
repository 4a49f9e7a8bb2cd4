// Stand-in for iTween (an asset-store tween script): MoveTo, ScaleTo and FadeTo run over the given time on the engine's frames and land on the target.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    // One running tween per kind on this object: 0 move, 1 scale, 2 fade; a new one of a kind replaces the old.
    Vector3[] from = new Vector3[3], to = new Vector3[3];
    float[] duration = new float[3], elapsed = new float[3];
    bool[] running = new bool[3], begun = new bool[3];

    public static Hashtable Hash(params object[] args)
    {
        var h = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    public static void MoveTo(GameObject target, Vector3 position, float time) { Launch(target, 0, position, time); }
    public static void ScaleTo(GameObject target, Vector3 scale, float time) { Launch(target, 1, scale, time); }
    // Fades the alpha of the material colour of the object's renderer and its children's; one second, iTween's default time.
    public static void FadeTo(GameObject target, Hashtable args) { Launch(target, 2, new Vector3(System.Convert.ToSingle(args["alpha"]), 0, 0), 1f); }

    static void Launch(GameObject target, int kind, Vector3 value, float time)
    {
        var t = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        t.to[kind] = value; t.duration[kind] = time; t.elapsed[kind] = 0; t.running[kind] = true; t.begun[kind] = false;
    }

    void Update()
    {
        for (int kind = 0; kind < 3; kind++)
        {
            if (!running[kind]) continue;
            if (!begun[kind])
            {
                begun[kind] = true;
                var r = GetComponent<Renderer>();
                from[kind] = kind == 0 ? transform.position : kind == 1 ? transform.localScale : new Vector3(r != null ? r.material.color.a : 1f, 0, 0);
            }
            elapsed[kind] += Time.deltaTime;
            bool end = elapsed[kind] >= duration[kind];
            Vector3 v = end ? to[kind] : from[kind] + (to[kind] - from[kind]) * (elapsed[kind] / duration[kind]);
            if (kind == 0) transform.position = v;
            else if (kind == 1) transform.localScale = v;
            else SetAlpha(transform, v.x);
            if (end) running[kind] = false;
        }
    }

    static void SetAlpha(Transform t, float alpha)
    {
        var r = t.GetComponent<Renderer>();
        if (r != null) { var c = r.material.color; c.a = alpha; r.material.color = c; }
        for (int i = 0; i < t.childCount; i++) SetAlpha(t.GetChild(i), alpha);
    }
}
