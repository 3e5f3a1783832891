/*
 * Holds a player's city location parsed from a network message and turns it into display text or
 * into a CityMomentInfo for posting. Both outputs honour the hide flag unless the caller overrides
 * it.
 */
using game_common.net_msg;

public class LocationInfo
{
    public int cityCode;
    public string cityDes;
    public int countryCode;
    public string provienceDes;
    public bool hideState;
    public bool hasLocated;

    public void Prase(CityData citydata)
    {
        cityCode = citydata.city_code;
        // Removes every occurrence of one localized word from the city name; the line below does
        // the same with another word for the province name.
        cityDes = citydata.city_des.Replace(LanguageManager.GetWord(1001594), "");
        countryCode = citydata.country_code;
        provienceDes = citydata.province_des.Replace(LanguageManager.GetWord(1001593), "");
        hideState = citydata.is_hide == 1;
        // Checks the raw city_des, before stripping, so a name that strips to empty still counts
        // as located here.
        if (citydata.city_code == 0 || string.IsNullOrEmpty(citydata.city_des))
        {
            hasLocated = false;
        }
        else
        {
            hasLocated = true;
        }
        //记录数据修改，需要看这个事件
        EventManager.Send(EventEnum.OnLocationChange);
    }

    public string toString(bool ignoreHideState = false)
    {
        if (hasLocated && (!hideState || ignoreHideState))
        {
            return string.Format("{0}·{1}", provienceDes, cityDes);
        }
        return LanguageManager.GetWord(1001601);
    }

    public CityMomentInfo ToCityMomentInfo(bool ignoreHideState = false)
    {
        // Also rejects a stripped city name that became empty, which toString would still print.
        if (!hasLocated || cityCode==0||string.IsNullOrEmpty(cityDes)||(hideState && !ignoreHideState))
        {
            return null;
        }
        else
        {
            CityMomentInfo result = new CityMomentInfo();
            result.city_code = cityCode;
            result.city_des = cityDes;
            result.country_code = countryCode;
            result.province_des = provienceDes;
            return result;
        }
    }
}
