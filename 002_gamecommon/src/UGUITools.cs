using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shortcuts for finding children by path, cloning templates under a parent, setting sprites
/// and greying out parts of the UI.
/// </summary>
public static class UGUITools
{
    private static Material _grayMaterial;

    /// <summary>
    /// The child at path (slash separated) under root, or null; an empty path gives root.
    /// </summary>
    public static GameObject Find(this GameObject root, string path)
    {
        if (root == null)
        {
            return null;
        }
        return Find(root.transform, path);
    }

    public static GameObject Find(Component root, string path)
    {
        if (root == null)
        {
            return null;
        }
        if (string.IsNullOrEmpty(path))
        {
            return root.gameObject;
        }
        Transform t = root.transform.Find(path);
        return t != null ? t.gameObject : null;
    }

    public static T GetComponent<T>(GameObject root, string path) where T : Component
    {
        GameObject go = Find(root, path);
        return go != null ? go.GetComponent<T>() : null;
    }

    public static T GetComponent<T>(Component root, string path) where T : Component
    {
        GameObject go = Find(root, path);
        return go != null ? go.GetComponent<T>() : null;
    }

    /// <summary>
    /// Clones prefab under parent with a reset local transform and shows the clone.
    /// </summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = UnityEngine.Object.Instantiate(prefab);
        go.name = prefab.name;
        if (parent != null)
        {
            Transform t = go.transform;
            t.SetParent(parent.transform, false);
            t.localPosition = prefab.transform.localPosition;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        go.SetActive(true);
        return go;
    }

    /// <summary>
    /// Makes a new child object under parent holding a T.
    /// </summary>
    public static T AddChild<T>(GameObject parent) where T : Component
    {
        GameObject go = new GameObject(typeof(T).Name);
        if (parent != null)
        {
            go.transform.SetParent(parent.transform, false);
            go.layer = parent.layer;
        }
        return go.AddComponent<T>();
    }

    public static T AddMissingComponent<T>(this GameObject go) where T : Component
    {
        T comp = go.GetComponent<T>();
        if (comp == null)
        {
            comp = go.AddComponent<T>();
        }
        return comp;
    }

    /// <summary>
    /// Clones template under grid until grid holds count items (the template itself, when it sits
    /// in grid, does not count). Returns only the clones made by this call.
    /// </summary>
    public static List<GameObject> CheckCreateItems(int count, GameObject grid, GameObject template)
    {
        List<GameObject> created = new List<GameObject>();
        int existing = 0;
        Transform gridTrans = grid.transform;
        for (int i = 0; i < gridTrans.childCount; i++)
        {
            if (gridTrans.GetChild(i).gameObject != template)
            {
                existing++;
            }
        }
        for (int i = existing; i < count; i++)
        {
            created.Add(AddChild(grid, template));
        }
        return created;
    }

    public static void SetSprite(this Image image, Sprite sprite)
    {
        if (image == null)
        {
            return;
        }
        image.sprite = sprite;
    }

    /// <summary>
    /// Loads the sprite from its bundle and sets it on image when it arrives.
    /// </summary>
    public static void SetImageSprite(this Image image, string bundleName, string spriteName = "", bool setNativeSize = false, Action callback = null)
    {
        if (image == null || string.IsNullOrEmpty(bundleName))
        {
            return;
        }
        ResourceManager.LoadAsset(bundleName, (obj, path) =>
        {
            if (image == null)
            {
                return;
            }
            Sprite sprite = obj as Sprite;
            if (sprite == null && obj is Texture2D)
            {
                sprite = CreateSprite(obj as Texture2D);
            }
            if (sprite != null)
            {
                image.sprite = sprite;
                if (setNativeSize)
                {
                    image.SetNativeSize();
                }
            }
            if (callback != null)
            {
                callback();
            }
        }, spriteName);
    }

    public static Sprite CreateSprite(this Texture2D texture)
    {
        if (texture == null)
        {
            return null;
        }
        return Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
    }

    /// <summary>
    /// Greys every graphic under go (or gives them back their own material), except the children
    /// whose names are listed in exclude.
    /// </summary>
    public static void SetGray(this GameObject go, bool isGray = true, List<string> exclude = null)
    {
        if (go == null)
        {
            return;
        }
        Graphic[] graphics = go.GetComponentsInChildren<Graphic>(true);
        for (int i = 0; i < graphics.Length; i++)
        {
            Graphic g = graphics[i];
            if (exclude != null && exclude.Contains(g.gameObject.name))
            {
                continue;
            }
            g.material = isGray ? GrayMaterial : null;
        }
    }

    /// <summary>SetGray on the component's object (a button, an image …).</summary>
    public static void SetGray(this Component c, bool isGray = true)
    {
        if (c == null)
        {
            return;
        }
        SetGray(c.gameObject, isGray);
    }

    /// <summary>
    /// Shows or hides a graphic through its alpha (1 or 0) and leaves the object active.
    /// </summary>
    public static void SetImageShowByAlpha(this Graphic graphic, bool show)
    {
        if (graphic == null)
        {
            return;
        }
        Color color = graphic.color;
        color.a = show ? 1f : 0f;
        graphic.color = color;
    }

    /// <summary>The object's UIButton, added if missing (UIButton.Get).</summary>
    public static UIButton UIButton(this GameObject go)
    {
        return global::UIButton.Get(go);
    }

    private static Material GrayMaterial
    {
        get
        {
            if (_grayMaterial == null)
            {
                _grayMaterial = new Material(Shader.Find("UI/Gray"));
                _grayMaterial.name = "UIGray";
            }
            return _grayMaterial;
        }
    }

    public static TweenPosition GetTweenPosition(this GameObject go, float duration, Action finishCallback = null)
    {
        TweenPosition tween = AddMissingComponent<TweenPosition>(go);
        tween.enabled = false;
        tween.duration = duration;
        tween.SetFinishedCallback(finishCallback);
        return tween;
    }

    public static TweenScale GetTweenScale(GameObject go, float duration, Action finishCallback = null)
    {
        TweenScale tween = AddMissingComponent<TweenScale>(go);
        tween.enabled = false;
        tween.duration = duration;
        tween.SetFinishedCallback(finishCallback);
        return tween;
    }
}
