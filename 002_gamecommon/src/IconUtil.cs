/*
 * Puts icons on UGUI images by loading assets through ResourceManager. One overload resolves an
 * item's Icon path from its item config; the other takes a bundle path and asset name directly.
 * Both convert the loaded object inside the load callback and can then resize the image to its
 * native size.
 */
using UnityEngine;
using UnityEngine.UI;

public static class IconUtil
{
    /// <summary>
    /// 设置物品图标
    /// </summary>
    /// <param name="itemid">ITEM的配置ID</param>
    /// /// <param name="setNative">是否恢复原始大小</param>
    static public void FillImage(Image img, int itemid, bool setNative = true, System.Action callback = null)
    {
        if (null == img)
        {
            return;
        }

        ConfigItemBase itembase = ConfigManager.GetConfig<ConfigItemBase>(itemid);
        // An unknown item logs an error and clears the sprite, and the callback is still run,
        // right away instead of after a load.
        if (itembase == null)
        {
            Log.LogError("不存在的物品：" + itemid);
            UGUITools.SetSprite(img, null);
            if (callback != null)
            {
                callback();
            }
        }
        else
        {
            // The icon path is registered for delayed release before loading; the bundle overload
            // below does no such registration.
            ResourceManager.AddDelayRelease(itembase.Icon);
            ResourceManager.LoadAsset(
                itembase.Icon,
                (obj, p) =>
                {
                    // A Sprite is applied as is, a Texture2D is wrapped in a newly created sprite,
                    // and anything else clears the image. Native size is applied only if a sprite
                    // ended up set, and the callback runs after that.
                    if (obj is Sprite)
                    {
                        UGUITools.SetSprite(img, obj as Sprite);
                    }
                    else if (obj is Texture2D)
                    {
                        img.sprite = UGUITools.CreateSprite(obj as Texture2D);
                    }
                    else
                    {
                        UGUITools.SetSprite(img, null);
                    }
                    if (setNative && null != img.sprite)
                    {
                        img.SetNativeSize();
                    }

                    if (callback != null)
                    {
                        callback();
                    }
                }, "");
        }
    }

    /// <summary>
    /// 装备图标
    /// </summary>
    /// <param name="img"></param>
    /// <param name="bundlepath"></param>
    /// <param name="assetname"></param>
    static public void FillImage(Image img, string bundlepath, string assetname, bool setNative = true)
    {
        // Same conversion as the item overload, but with no completion callback.
        if (null == img)
        {
            return;
        }
        ResourceManager.LoadAsset(bundlepath, (obj, path) =>
        {
            if (obj is Sprite)
            {
                UGUITools.SetSprite(img, obj as Sprite);
            }
            else if (obj is Texture2D)
            {
                img.sprite = UGUITools.CreateSprite(obj as Texture2D);
            }
            else
            {
                UGUITools.SetSprite(img, null);
            }
            if (setNative && null != img.sprite)
            {
                img.SetNativeSize();
            }
        }, assetname);
    }
}
