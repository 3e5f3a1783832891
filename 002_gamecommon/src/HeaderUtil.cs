/*
 * Sets head images on UI Image components using config tables and atlases that ResourceManager
 * loads asynchronously. Each setter chooses an atlas path and a sprite name. These come from a
 * config row, or from a random petNameList entry when isHideName is nonzero. Then it starts a load
 * whose callback applies the sprite and, if requested, resizes the image to its native size.
 * GetChangeHeadList builds a lookup of head icon configs on first use and reuses it afterward. The
 * lookup key packs career and sex as career + 100 * sex, the same packing GetDefaultHeadId uses.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class HeaderUtil
{
    /// <summary>
    /// Each entry is placed after "ui/itemicon_" to form an asset path. The random branches pick
    /// one with Random.Range(0, Count), whose upper bound is exclusive, so every index is valid.
    /// </summary>
    public static List<string> petNameList = new List<string>                       
    {
        "pet_ciwei",
        "pet_daershou",
        "pet_duduzhu",
        "pet_fenghuang",
        "pet_fuquxianzi",
        "pet_hongdouding",
        "pet_hudiexianzi","pet_huluxia","pet_huoqilin","pet_jiaolong","pet_jienigui","pet_landouding","pet_longmao","pet_meirenyu","pet_micailu",
        "pet_miemieyang","pet_sunxiaosheng","pet_tianbing","pet_xianlingyang","pet_xiaohujiang","pet_xiaomanxiong","pet_xiongmao","pet_xuerenbaobao","pet_yejingling","pet_youhun","pet_yutu"
    };
    /// <summary>
    /// An isHideName of 0 shows the career's configured icon from "ui/bossicon": Icon for Square
    /// and Icon2 for any other shape. Any other value shows a random pet icon.
    /// </summary>
    public static void GetHeaderIconSprite(Image img,int id, ImageShape imgShape = ImageShape.Square, SetImgSize size = SetImgSize.SetNativeSize,int isHideName=0)
    {
        string strPath;
        // Stays empty when no career config matches id, so the load still runs with an empty
        // sprite name.
        string strImg = "";
        if (isHideName == 0)
        {

            strPath = "ui/bossicon";
            // 从配置表中读取出图像
            ConfigCareerconfig confbossIcon= ConfigManager.GetConfig<ConfigCareerconfig>(id);
            if (confbossIcon != null)
            {
                if (imgShape == ImageShape.Square)
                {
                    strImg = confbossIcon.Icon;
                }
        
                else
                {
                    strImg = confbossIcon.Icon2;
                }
            }
        }
        else
        {
            // 生成随机头像
            int randomNum = UnityEngine.Random.Range(0, petNameList.Count);
            strImg = petNameList[randomNum];
            // In this branch the pet name goes into the path and the sprite name passed to
            // LoadAsset is empty. AddRef is called on that path before the load.
            strPath = "ui/itemicon_" + strImg;
            strImg = "";
            ResourceManager.AddRef(strPath, false);
        }
        System.Action<UnityEngine.Object,string> onIconLoad = null;
        onIconLoad = (obj,p) =>
        {

            // A load that does not yield a Sprite leaves the image unchanged.
            Sprite spr = obj as Sprite;
            if (spr == null)
            {
                return;
            }

            UGUITools.SetSprite(img, spr);
            if (size == SetImgSize.SetNativeSize)
            {
                img.SetNativeSize();
            }
        };

        ResourceManager.LoadAsset(strPath, onIconLoad, strImg);
    }
    /// <summary>
    /// Filled by the first GetChangeHeadList call while it is null, and reused by later calls.
    /// </summary>
    public static Dictionary<int, List<ConfigHeadicon>> _roleHeadDic;
    public static List<ConfigHeadicon> GetChangeHeadList(int careerId, int sex)
    {
        if (_roleHeadDic == null)
        {
            _roleHeadDic = new Dictionary<int, List<ConfigHeadicon>>();
            List<ConfigBase> allHeadList = ConfigManager.GetConfigs<ConfigHeadicon>();
            for (int i = 0; i < allHeadList.Count; i++)
            {
                ConfigHeadicon head = allHeadList[i] as ConfigHeadicon;
                // Sex goes into the hundreds, so career 3 with sex 1 gives key 103. Keys stay
                // distinct per career and sex while CareerId stays between 0 and 99.
                int key = head.CareerId + 100 * head.Sex;
                if (!_roleHeadDic.ContainsKey(key))
                {
                    _roleHeadDic.Add(key, new List<ConfigHeadicon>());
                }
                _roleHeadDic[key].Add(head);
            }
        }
        // Uses the same packing as the cache keys. When no head icon matches, the method returns
        // null, not an empty list.
        int index = careerId + sex * 100;
        if (_roleHeadDic.ContainsKey(index))
        {
            return _roleHeadDic[index];
        }
        return null;
    }
    
    /// <summary>
    /// 获取默认的HeadId
    /// </summary>
    static private int GetDefaultHeadId(int modelId)
    {
        // Returned when no career config matches modelId. Otherwise the id comes from the same
        // career + 100 * sex packing, so career 2 with sex 1 gives 102.
        int headIconId = 2000;
        ConfigCareerconfig confCareer = ConfigManager.GetConfig<ConfigCareerconfig>(modelId);
        if (confCareer != null)
        {
            headIconId = confCareer.CareerId + 100 * confCareer.Sex;
        }
        return headIconId;
    }

    /// <summary>
    /// 设置头像
    /// </summary>
    /// <param name="icon">要设置的Icon</param>
    /// <param name="headId">Icon的ID，如果ID=0,获取默认的headId</param>
    /// <param name="imgShape">ICON形状</param>
    /// <param name="size">Icon大小</param>
    static public void SetHeadIcon(Image icon, int headId, ImageShape imgShape = ImageShape.Square, SetImgSize size = SetImgSize.NotSetSize,int isHideName=0)
    {
        // A null image returns before any config lookup or load starts.
        if (icon == null)
        {
            return;
        }
        System.Action<UnityEngine.Object, string> onIconLoad = (obj, p) =>
        {
            Sprite spr = obj as Sprite;
            if (spr == null)
            {
                return;
            }

            UGUITools.SetSprite(icon, spr);
            if (size == SetImgSize.SetNativeSize)
            {
                icon.SetNativeSize();
            }
        };

        // An isHideName of 0 uses the fashion head config. A headId of 0 is replaced with the
        // result of GetDefaultHeadId, and the shape selects HeadIcon2 for Cycle or HeadIcon for
        // Square.
        if (isHideName == 0)
        {
            if (headId == 0)
            {
                headId = GetDefaultHeadId(headId);
            }
            string strPath = "ui/bossicon";
            ConfigFashionheadicon confHeadIcon = ConfigManager.GetConfig<ConfigFashionheadicon>(headId);
            if (confHeadIcon != null)
            {
                string strIcon = null;
                switch (imgShape)
                {
                    case ImageShape.Cycle:
                        strIcon = confHeadIcon.HeadIcon2;
                        break;
                    case ImageShape.Square:
                        strIcon = confHeadIcon.HeadIcon;
                        break;
                }
                // Any shape other than Cycle or Square leaves strIcon null, so nothing is loaded
                // and the image keeps its current sprite.
                if (strIcon != null)
                {
                    ResourceManager.LoadAsset(strPath, onIconLoad, strIcon);
                }
            }
            else
            {
                // A missing config row is logged and no load starts.
                Log.LogError("不存在HeadId = " + headId);
            }
        }
        else
        {
            // 随机生成头像
            int randomNum = UnityEngine.Random.Range(0, petNameList.Count);
            string strIcon = petNameList[randomNum];
            string path = "ui/itemicon_" + strIcon;
            strIcon = "";
            ResourceManager.AddRef(path, false);
            ResourceManager.LoadAsset(path, onIconLoad, strIcon);
        }
    }


    public static void SetRoleHeadBg(Image img, int headBgCfgId, SetImgSize size = SetImgSize.NotSetSize,
            System.Action callback = null)
    {
        // A null image runs the callback at once; otherwise the callback is called after
        // the load.
        if (null == img)
        {
            if (null != callback)
            {
                callback();
            }
            return;
        }
        string strPath = "ui/chat";
        string strIcon = "";
        // A missing background config falls back to the "touxiangkuang" sprite in "ui/common".
        // Both branches assign strPath, so its initial value is never used.
        ConfigFashionheadbg confHeadBg = ConfigManager.GetConfig<ConfigFashionheadbg>(headBgCfgId);
        if (confHeadBg == null)
        {
            strPath = "ui/common";
            strIcon = "touxiangkuang";
        }
        else
        {
            strPath = "ui/chat";
            strIcon = confHeadBg.HeadBgRes;
        }

        ResourceManager.AddRef(strPath, false);

        ResourceManager.LoadAsset(strPath, (obj, p) =>
        {
            // Unlike the head icon setters, this passes the cast result on even when it is null.
            // The callback runs every time this load callback fires, whatever was loaded.
            UGUITools.SetSprite(img, obj as Sprite);
            if (size == SetImgSize.SetNativeSize)
            {
                img.SetNativeSize();
            }
            if (null != callback)
            {
                callback();
            }
        }, strIcon);
    }
}
