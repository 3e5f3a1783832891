/*
 * Builds one recommended-equipment row by wrapping its three GridContent children as slots
 * numbered 1 to 3, which the slot class uses to hide edge pieces.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using game_common.net_msg;

public class MobaOneRecommonLineItem : DailyActivityItemBase
{
    public int equipItemId;

    List<MobaOneRecommonItem> linesList = new List<MobaOneRecommonItem>();

    public MobaOneRecommonLineItem(GameObject _gameObject, int index)
    : base(_gameObject, index)
    {

        linesList.Add(new MobaOneRecommonItem(GetGameObject("GridContent/item1"),1));
        linesList.Add(new MobaOneRecommonItem(GetGameObject("GridContent/item2"), 2));
        linesList.Add(new MobaOneRecommonItem(GetGameObject("GridContent/item3"), 3));
    }
}
