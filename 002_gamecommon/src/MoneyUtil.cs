/*
 * Money helpers: read exchange rates from constant configs, compare required amounts with what
 * BagModel reports as owned, show a shortage tip, and load a currency's icon sprite into a UI
 * Image asynchronously. Money types are item ids, so config lookups and bag counts share the same
 * key.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MoneyUtil
{
    public static int Rate_YuanBaoChangeToBindYuanBao_Id = 8011;
    public static int Rate_YuanBaoChangeToGoldCoin_Id = 8012;
    public static int Rate_YuanBaoChangeToSilverCoin_Id = 8014;
    public static int Rate_GoldCoinChangeToSilverCoin_Id = 8013;

    /// <summary>
    /// Only the pairs 1→2 and 1→3 read a rate, from ConstValue of the matching constant entry;
    /// every other pair, including same-type, returns the default 1.
    /// </summary>
    public static float GetChangeMoneyRate(int fromMoneyType, int toMoneyType)
    {
        double rate = 1;
        if (fromMoneyType == 1)
        {
            if (toMoneyType == 2)
            {
                ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(Rate_YuanBaoChangeToBindYuanBao_Id);
                rate = config.ConstValue;
            }
            else if (toMoneyType == 3)
            {
                ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(Rate_YuanBaoChangeToSilverCoin_Id);
                rate = config.ConstValue;
            }
        }
        return (float)rate;
    }

    //检查缺少的数量
    public static int CheckLackMoneyNum(int moneyType, int needNum)
    {
        // A positive result is the shortfall; zero or negative means enough is owned, e.g. need
        // 100 with 130 owned gives -30.
        return needNum - BagModel.NumOwn(moneyType);
    }

    public static void ShowNotEnoughTip(int moneyType)
    {
        ConfigItemBase _base = ConfigManager.GetConfig<ConfigItemBase>(moneyType);
        QuickTips.ShowMsg(_base.ItemName + LanguageManager.GetWord(1000004));
    }

    public static bool CheckIsEnough(int moneyType, int needNum)
    {
        int ownCount = BagModel.NumOwn(moneyType);

        // Type 2 holdings are topped up with type 1 holdings, so a type 2 cost can be covered by
        // both together.
        if(moneyType == 2)
        {
            int bindNum = BagModel.NumOwn(1);
            ownCount = ownCount + bindNum;
        }
        
        if (ownCount >= needNum)
        {
            return true;
        }

        return false;
    }

    //是否能兑换
    public static bool IsCanExchange(int moneyType)
    {
        if (moneyType == 1 || moneyType == 3)
        {
            return true;
        }

        return false;
    }

    public static void GetMoneyIconSprite(Image img, int id, bool setNative = false)
    {
        {
            string tabName = "";
            var moneyConfig = ConfigManager.GetConfig<ConfigItemBase>(id) as ConfigItemmoney;
            if (moneyConfig == null)
            {
                Log.LogError("未找到货币 id = " + id);
                return;
            }
            // specialIcon must hold at least two entries: the first names the bundle under "ui/",
            // the second the asset inside it.
            List<string> sIcon = moneyConfig.specialIcon;

            string abName = "ui/" + sIcon[0];
            tabName = sIcon[1];
            ResourceManager.LoadAsset(abName, (obj, p) =>
            {
                Sprite s = obj as Sprite;
                // A load that yields no Sprite leaves the Image unchanged.
                if (s == null)
                {
                    return;
                }
                UGUITools.SetSprite(img, s);
                if (setNative)
                {
                    img.SetNativeSize();
                }
            }, tabName);
        }
    }
}
