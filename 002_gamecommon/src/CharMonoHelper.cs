/*
 * Get returns the CharMonoHelper on a GameObject, adding one if it is missing; a null object gives
 * null.
 */
using UnityEngine;

public class CharMonoHelper : MonoBehaviour
{
    public uint uid;

    public static CharMonoHelper Get(GameObject go)
    {
        if (null == go)
            return null;
        CharMonoHelper comb = go.GetComponent<CharMonoHelper>();
        if (null == comb)
        {
            comb = go.AddComponent<CharMonoHelper>();
        }
        return comb;
    }
}
