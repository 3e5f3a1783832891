/*
 * Binds one loading-screen player slot. SetGo caches the child widgets of a prefab instance and
 * must run first, since the other methods use those fields. SetInfo then fills name, level, career
 * icon and head icon, SetProgress tweens the progress slider and SetPos places the slot.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class MobaLoadingItemView
{
    MobaTeamerData _info;
    GameObject _go;
    private Image _headicon;
    private Image _img_job;
    private Image _img_job_col;
    private Text _name;
    private Text _lev;
    private RectTransform _rt;
    private Slider _sld_progress;
    public void SetGo(GameObject go)
    {
        _go = go;
        _rt = go.transform as RectTransform;
        _headicon = UGUITools.GetComponent<Image>(_go, "Head/Icon");
        _img_job = UGUITools.GetComponent<Image>(_go, "JobIcon/Icon");
        _img_job_col = UGUITools.GetComponent<Image>(_go, "JobIcon/Icon/Handler/Fill");
        _name = UGUITools.GetComponent<Text>(_go, "Text/Name");
        _lev = UGUITools.GetComponent<Text>(_go, "Text/Level");
        _sld_progress = UGUITools.GetComponent<Slider>(_go, "JobIcon");
        _sld_progress.value = 0;
    }

    public void SetInfo(MobaTeamerData info)
    {
        _info = info;
        // A null info hides the slot and skips filling.
        _go.SetActive(null != _info);
        if (_info == null)
            return;

        _name.text = _info.name;
        _lev.text = _info.level.ToString();
        CareerUtil.GetCareerIconSprite(_img_job, _info.career, "ui/syncpvp", true);
        HeaderUtil.SetHeadIcon(_headicon, _info.modelid);
        SetProgress(0);
    }

    public void SetProgress(int progress)
    {
        // progress is a percentage, so 50 gives 0.5. The slider only moves forward: from 0.2 to
        // 0.5 the tween lasts (0.5 - 0.2) * 2 = 0.6. A target at or below the current value is
        // ignored.
        var targetValue = progress / 100f;
        if(targetValue > _sld_progress.value)
        {
            var duration = (targetValue - _sld_progress.value)*2;
            TweenSliderValue.Begin(_sld_progress.gameObject, duration, targetValue, null);
            return;
        }
    }

    public void SetPos(float x, float y)
    {
        if (null != _rt)
        {
            UIUtil.SetXY(_rt, x, y);
        }
    }

}
