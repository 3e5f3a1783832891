/*
 * Holds an object's id, type, position, rotation, story id and radius.
 */
using UnityEngine;

public class ObjData
{
    public int id;
    public int type;
    public Vector3 pos;
    public Vector3 rot;

    public int storyId; //所属故事id

    public float Radius = 1;
}
