/*
 * An empty MonoBehaviour; attached, it contributes only its component type.
 */
using UnityEngine;

public class T4MPlantObjSC : MonoBehaviour
{
}
