/*
 * Builds one of three slots in a recommended-equipment row from a child object, hiding connecting
 * pieces by position. Slot 1 has no left bar; slot 3 has no right bar and no lines. It wraps the
 * item child in a reward cell and hooks the click handlers.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class MobaOneRecommonItem : DailyActivityItemBase
{
    Image imgLeft;
    Image imgRight;

    Image imgLine1;
    Image imgLine2;

    Text txt;
    GameObject item;
    int equipId;

    DailyRewardItemCell cell;

    public MobaOneRecommonItem(GameObject _gameObject, int index)
    : base(_gameObject, index)
    {
        imgLeft = GetComponent<Image>("hengL");
        imgRight = GetComponent<Image>("hengR");

        imgLine1 = GetComponent<Image>("line1");
        imgLine2 = GetComponent<Image>("line2");
        txt = GetComponent<Text>("txt");

        txt.text = "";

        item = GetGameObject("item");

        if (index == 1)
        {
            imgLeft.gameObject.SetActive(false);
        }
        else if (index == 3)
        {
            imgRight.gameObject.SetActive(false);
            imgLine1.gameObject.SetActive(false);
            imgLine2.gameObject.SetActive(false);
        }


        // The cell wraps the existing item child object rather than creating a new one.
        cell = new DailyRewardItemCell();
        cell.go = item;
        cell._onClick = OnlickGet;

        UIEventListener.Get(gameObject)._onClick = OnClickHandler;

    }

    void OnlickGet(CellBase obj)
    {
    }
    void OnClickHandler(GameObject go)
    {
        if( _index == 3 )
        {
            return;
        }
    }


}
