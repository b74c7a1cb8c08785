// Stand-in for the iTween tween library: a tween ends where it ends at once, so a From tween leaves the
// object where it is.
using System.Collections;
using UnityEngine;

public class iTween
{
    public enum EaseType { linear, easeOutCubic }

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void ScaleFrom(GameObject target, Hashtable args) { }
    public static void MoveFrom(GameObject target, Hashtable args) { }
}
