/*
 * Loads a sprite asset through ResourceManager and adds one reference per load; UnloadSprite drops
 * one reference for that path.
 */
using UnityEngine;
using System;

public class SpriteManager : Singleton<SpriteManager>
{
    public void LoadSprite(string path, Action<UnityEngine.Object, string> callback)
    {
        ResourceManager.LoadAsset(path, callback);
        ResourceManager.AddRef(path);
    }

    public void UnloadSprite(string path)
    {
        ResourceManager.RemoveRef(path);
    }
}
