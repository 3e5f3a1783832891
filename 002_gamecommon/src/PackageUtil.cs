/*
 * Reports which build is running by comparing AndroidJavaUtil.CurrentPkgName against three fixed
 * package names; each property re-reads the name on every access and is true only on an exact
 * match.
 */
using UnityEngine;

public class PackageUtil
{
    public const string frxm = "com.tencent.tmgp.frxm";
    public const string tx_zztx = "com.tecent.temgp.zztx";
    public const string baidu_zztx = "com.zzsj.union.baidu";

    /// <summary>
    /// 是否是发行线上包
    /// </summary>
    public static bool IsFrxmPkg
    {
        get
        {
            bool result = (AndroidJavaUtil.CurrentPkgName == frxm);
            return result;
        }
    }

    
    public static bool IsTecentZztx
    {
        get
        {
            bool result = false;
            result = AndroidJavaUtil.CurrentPkgName == tx_zztx;
           return result;
        }
    }

    public static bool IsBaiduZztx
    {
        get
        {
            bool result = false;
            result = AndroidJavaUtil.CurrentPkgName == baidu_zztx;
            return result;
        }
    }
}
