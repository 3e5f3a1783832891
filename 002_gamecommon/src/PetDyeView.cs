/*
 * Dye view for pets; its constructor takes the root object but stores nothing.
 */
using UnityEngine;

public class PetDyeView
{
    public PetDyeView(GameObject go)
    { 
    
    }
}
