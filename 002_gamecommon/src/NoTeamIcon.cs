/*
 * A placeholder view for the no-team state that holds an image and a label, with a write-only text
 * property that sets the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoTeamIcon : BaseSubView
{  

    private Image _noTeamIcon;
    private Text _noTeamTxt;



    public string text
    {
        set
        {
            _noTeamTxt.text = value;
        }
    }

    public NoTeamIcon(GameObject go = null) : base(go) { }

    protected override void InitView()
    {
        base.InitView();
        _noTeamIcon = GetComponent<Image>("noTeamIcon");
        _noTeamTxt = GetComponent<Text>("noTeamTxt");
    }
}
