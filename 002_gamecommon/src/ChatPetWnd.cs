/*
 * Sets up the pet page with the base paging fixed at one page and one page tag, and records the
 * small grid template and its width.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class ChatPetWnd : BaseExtentionWnd
{
    GameObject _smallGridGoTemplate;
    private const int PAGE_COUNT_PET = 4;
    private float _oriGridWidth;

    List<ChatPetGridView> _itemViewList = new List<ChatPetGridView>();
    public override void InitView (GameObject go)
    {
        base.InitView (go);
        _smallGridGoTemplate = UGUITools.Find (_go, "scrollrect/grid/smallGrid");
        _oriGridWidth = _smallGridGoTemplate.GetComponent<RectTransform> ().rect.width;
        _totalPage = 1;
        CreatePageTag (_totalPage);
        UpdateView ();
    
    }
    public override void UpdateView ()
    {
        base.UpdateView ();

    }
}
