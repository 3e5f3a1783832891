/*
 * Declares an empty panel class with no members or behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class MakingPanel
{

}
