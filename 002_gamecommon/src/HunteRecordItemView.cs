/*
 * Fills one row of a ranked score list from a player entry. SetInfo writes rank, name and score,
 * stripes the background, or hides the whole row.
 */
using UnityEngine.UI;
using UnityEngine;

public class HunteRecordItemView : BaseItemView
{
    private Text rank;
    private Text name;
    private Text score;
    private Image bg;

    public HunteRecordItemView(GameObject go) : base(go, null)
    {
        rank = GetComponent<Text>("rank");
        name = GetComponent<Text>("name");
        score = GetComponent<Text>("score");
        bg = GetComponent<Image>("Bg");
    }

    public void SetInfo(int index,game_common.net_msg.SyncPlayerHuntWarInfo info)
    {
        // A missing entry or a zero score hides the row instead of showing an empty line.
        if(info == null || info.score == 0)
        {
            if(Active)
            {
                Active = false;
            }
            return;
        }

        if(!Active)
        {
            Active = true;
        }

        rank.text = (index + 1).ToString() + ".";
        name.text = info.player_name;
        score.text = info.score.ToString();
        // The background shows only on even indexes, so rows 0, 2 and 4 are striped and row 1 is
        // not.
        bg.gameObject.SetActive(index %2 != 0 ? false : true);
    }

}
