/*
 * Header row of a rank table. It fills the base's text slots with column titles and places up to
 * four divider images ("line0" to "line3") at given positions, hiding unused slots. Passing more
 * titles or positions than there are slots logs an error and changes nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
public class RankTitleItem : BaseRankItem
{
    private List<Image> _imageList = new List<Image>();
     
    public RankTitleItem(GameObject go) : base(go)
    {
    }

    protected override void InitView()
    {
        base.InitView();
        for (int i = 0; i < 4; i++)
        {
            Image image = GetComponent<Image>("line" + i);
            _imageList.Add(image);
         }
    }

    public void SetData(List<string> titleNames)
    {
        if (titleNames.Count > _textList.Count)
        {
            Log.LogError("数据过多");
            return;
        }
        for (var i = 0; i < _textList.Count; i++)
        {
            if (i < titleNames.Count)
            {
                _textList[i].gameObject.SetActive(true);
                _textList[i].text = titleNames[i];
            }
            else
            {
                _textList[i].gameObject.SetActive(false);
            }
        }
    }
     
    /// <summary>
    /// posList[i] goes to line i through SetGoPos, e.g. two positions show line0 and line1 and hide
    /// line2 and line3.
    /// </summary>
    public void SetLinesPos(List<float> posList)
    {
        if (_imageList.Count < posList.Count)
        {
            Log.LogError("数据数量过多");
            return;
        }
        for (var i = 0; i < _imageList.Count; i++)
        {
            if (i < posList.Count)
            {
                _imageList[i].gameObject.SetActive(true);
                SetGoPos(_imageList[i].gameObject, posList[i]);
            }
            else
            {
                _imageList[i].gameObject.SetActive(false);
            }
        }
    }
}
