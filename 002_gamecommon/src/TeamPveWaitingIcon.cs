/*
 * Shows one teammate's name, head icon and state text in the team dungeon waiting window. The
 * caller can refresh a countdown that appears only beside the first of the three state texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class TeamPveWaitingIcon
{
    public GameObject _go;
    private Image _headerIcon;
    private Text _nameText;
    private Text txtState;
    private string desc = "";
    /// <summary>
    /// Last countdown value, starting at 15. SetData redraws with it, so a state change keeps the
    /// current count.
    /// </summary>
    private int CountS = 15;

    public TeamPveWaitingIcon(GameObject go)
    {
        _go = go;
        InitView();
    }

    protected void InitView()
    {
        _headerIcon = UGUITools.GetComponent<Image>(_go, "headerIcon");

        _nameText = UGUITools.GetComponent<Text>(_go, "txtName");
        txtState = UGUITools.GetComponent<Text>(_go, "txtState");
    }

    public void SetData(TeamPvePlayerData stateData)
    {
        _nameText.text = stateData.Name;
        // career here holds the head id that TeamPveWaitingModel copies from the team roster.
        HeaderUtil.SetHeadIcon(_headerIcon, stateData.career, ImageShape.Square, SetImgSize.NotSetSize);
        if (stateData.state == 0)
        {
            txtState.color = GlobalDefine.COLOR_PRI;
            desc = LanguageManager.GetWord(1002158);
        }
        else if (stateData.state == 2)
        {
            txtState.color = GlobalDefine.COLOR_RED;
            desc = LanguageManager.GetWord(1002159);
        }
        else if (stateData.state == 1)
        {
            txtState.color = GlobalDefine.COLOR_GREEN;
            desc = LanguageManager.GetWord(1002160);
        }
        // A state other than 0, 1 or 2 leaves desc and the colour from the previous call
        // unchanged.
        ChangeDesc(CountS);
    }
    public void ChangeDesc(int counts)
    {
        CountS = counts;
        // The stored text is compared with word 1002158, so only state 0 gets the count suffix.
        // For example, counts 9 renders desc followed by "(9)".
        if (desc == LanguageManager.GetWord(1002158))
        {
            txtState.text = desc + "(" + CountS + ")";
        }
        else
        {
            txtState.text = desc;
        }

    }
}
