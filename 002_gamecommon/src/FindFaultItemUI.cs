/*
 * Loads a background picture and spawns one clickable part per row of a list of string rows,
 * placing and sizing each part from that row's numbers. SetInfo first destroys the previous parts
 * and blanks the picture, then loads the new background asynchronously. A click reports the part's
 * index in creation order to the callback given at construction. Mark shows a "mark" child on the
 * part at that index, and showParts decides whether each part also loads its own image.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FindFaultItemUI : BaseSubView
{
    System.Action<int> _onClickPart;

    UnityEngine.UI.Image _pic;
    GameObject _partParentGo;
    GameObject _partPrefab; 

    List<GameObject> _parts;
    ConfigFindfault _cfg;

    public FindFaultItemUI(GameObject go, GameObject partPrefab, Action<int> onClickPart)
        : base(go)
    {
        _partPrefab = partPrefab;
        _onClickPart = onClickPart;
        _parts = new List<GameObject>();
    }

    /// <summary>
    /// showParts is read while SetInfo builds the parts, so it must be set before SetInfo to affect
    /// them.
    /// </summary>
    public bool showParts
    {
        get;
        set;
    }
    protected override void InitView()
    {
        _pic = GetComponent<Image>("pic");
        _partParentGo = GetGameObject("parts");
    }

    /// <summary>
    /// Only the alpha channel changes and the RGB values are kept; a null image is ignored.
    /// </summary>
    void SetAlpha(Image img, float v)
    {
        if (null != img)
        {
            Color color = img.color;
            color.a = v;
            img.color = color;
        }
    }
    public void SetInfo(ConfigFindfault value, List<List<string>> list2V)
    {
        _cfg = value;
        // Clear runs before the null check, so passing null both removes the old parts and hides
        // the item.
        Clear();
        if (_cfg == null)
        {
            isActive = false;
            return;
        }
        isActive = true;
        
        //背景
        ResourceManager.LoadAsset("ui/findfault", OnBg, _cfg.bg);

        // 个数
        Vector2 anchor = new Vector2(0.5f, 0.5f);
        // In each row, entry 0 is the image name, entries 1 and 2 are the anchored x and y, and
        // entries 3 and 4 are the width and height; a missing entry stays 0. For example, the row
        // ["a","10","-20","50","40"] places a 50 by 40 part 10 right of and 20 below the parent's
        // center.
        for (int i = 0; i < list2V.Count; i++)
        {
            List<string> item = list2V[i];

            GameObject go = UGUITools.AddChild(_partParentGo, _partPrefab);
            _parts.Add(go);

            UIEventListener.Get(go)._onClick = OnClickPart;

            RectTransform trans = go.transform as RectTransform;

            // A centered pivot and centered anchors make the anchored position an offset from the
            // parent's center.
            trans.pivot = new Vector2(0.5f, 0.5f);

            trans.anchorMax = anchor;
            trans.anchorMin = anchor;

            //0是图片名字 
            Vector2 anchoredPos = new Vector2();
            //有可能为空   如有会错乱
            if (item.Count > 1)
                anchoredPos.x = float.Parse(item[1]);
            if (item.Count > 2)
                anchoredPos.y = float.Parse(item[2]);
            trans.anchoredPosition = anchoredPos;

            // The same vector is reused for the size, so it is zeroed first; otherwise missing
            // size entries would keep the position values.
            anchoredPos.x = anchoredPos.y = 0;
            if (item.Count > 3)
                anchoredPos.x = float.Parse(item[3]);
            if (item.Count > 4)
                anchoredPos.y = float.Parse(item[4]);
            trans.sizeDelta = anchoredPos;

            if (showParts)
            {
                Image icon = go.GetComponent<Image>();
                // The loaded asset may be a Sprite or a Texture2D, which is turned into a sprite;
                // any other type clears the icon. Alpha is raised to full only when a sprite ends
                // up set.
                ResourceManager.LoadAsset("ui/findfault", (p, o) =>
                {
                    if (p is Sprite)
                    {
                        icon.SetSprite(p as Sprite);
                    }
                    else if (p is Texture2D)
                    {
                        icon.SetSprite((p as Texture2D).CreateSprite());
                    }
                    else
                    {
                        icon.SetSprite(null);
                    }

                    if (null != icon.sprite)
                    {
                        SetAlpha(icon, 1f);
                    }
                }, item[0]);
            }
        }
    }

    /// <summary>
    /// An asset of another type leaves the picture as Clear left it, with no sprite and alpha 0, so
    /// nothing shows.
    /// </summary>
    void OnBg(UnityEngine.Object obj, string path)
    {
        if (obj is Sprite)
        {
            _pic.SetSprite(obj as Sprite);
        }
        else if (obj is Texture2D)
        {
            _pic.SetSprite((obj as Texture2D).CreateSprite());
        }

        if (null != _pic.sprite)
        {
            SetAlpha(_pic, 1f);
        }
    }

    void OnClickPart(GameObject go)
    {
        if (_onClickPart != null)
        {
            // IndexOf gives the part's position in _parts, which follows the row order of the list
            // passed to SetInfo.
            _onClickPart(_parts.IndexOf(go));
        }
    }

    public void Mark(int i)
    {
        // An empty list or an out-of-range index is ignored.
        if(_parts == null || i < 0 || i >= _parts.Count)
        {
            return;
        }
        GameObject go = _parts[i];
        var markGo = UGUITools.Find(go, "mark");
        markGo.SetActive(true);
    }

    void Clear()
    {
        // 销毁prefab
        if (null != _parts && _parts.Count > 0)
        {
            for (int i = 0; i < _parts.Count; i++)
            {
                GameObject.Destroy(_parts[i]);
            }
            _parts.Clear();
        }

        // 清空图片
        if (null != _pic)
        {
            // The old background is blanked and made transparent, so it does not show while the
            // new one loads.
            _pic.SetSprite(null);
            SetAlpha(_pic, 0f);  
        }
    }
 }
