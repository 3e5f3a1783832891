/*
 * Fills one row of the marriage title list from a config row read as [title id, needed break_lv,
 * needed star, needed intimacy]: title image, a requirements line and a progress bar.
 * WndMarryTitle creates one item per scroll row and calls SetData again whenever that row is
 * reused for another index.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class MarryTitleItem : BaseItemView
{
    private int _curId;
    private int _needImmortal;
    private int _needStar;
    private int _needQimidu;

    private Image _imgTitle;
    private Text _textDesc;
    private Image _levelBar;
    private Text _levelPer;

    private GameObject _goEffect;

    public MarryTitleItem(GameObject go) : base(go, null)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();
        _imgTitle = GetComponent<Image>("imgTitle");
        _textDesc = GetComponent<Text>("textGetDesc");
        _levelBar = GetComponent<Image>("GoPro/pro");
        _levelPer = GetComponent<Text>("GoPro/proText");
    }

    /// <summary>
    /// Break_lv and star are judged together: if either falls short, both current values show in
    /// red; otherwise both needed values show. Intimacy is judged on its own.
    /// </summary>
    public void SetData(List<int> data)
    {
        _curId = data[0];
        _needImmortal = data[1];
        _needStar = data[2];
        _needQimidu = data[3];

        ConfigTitleconfig _titleConfig = ConfigManager.GetConfig<ConfigTitleconfig>(_curId);
        ResourceManager.LoadAsset("ui/title", (o, p) =>
        {
            _imgTitle.gameObject.SetActive(true);
            UGUITools.SetSprite(_imgTitle, o as Sprite);
            _imgTitle.SetNativeSize();
        }, _titleConfig.PicName);

        int _immoHave = ModelManager.Get<RoleModel>().SelfScenePlayer.player.immortal.break_lv;
        int _starHave = ModelManager.Get<RoleModel>().SelfScenePlayer.player.immortal.star;
        int _qimidu = ModelManager.Get<LoveModel>().LoverIntimacy;
        string _immoStr = "";
        string _starStr = "";
        string _qimiduStr = "";
        if (_immoHave < _needImmortal || _starHave < _needStar)
        {
            _immoStr = string.Format("<color={0}>{1}</color>", "#b50d0d", _immoHave);
            _starStr = string.Format("<color={0}>{1}</color>", "#b50d0d", _starHave);
        }
        else
        {
            _immoStr = _needImmortal.ToString();
            _starStr = _needStar.ToString();
        }
        if (_qimidu >= _needQimidu)
        {
            _qimiduStr = _needQimidu.ToString();
        }
        else
        {
            _qimiduStr = string.Format("<color={0}>{1}</color>", "#b50d0d", _qimidu);
        }
        _textDesc.text = string.Format(LanguageManager.GetWord(530012), _immoStr, _starStr, _needImmortal, _needStar, _qimiduStr, _needQimidu);

        // Progress is the average of the three have/need ratios, each capped at 1, and the bar
        // width is 620 times it. Break_lv 2 of 4, star met and intimacy 0 of 200 gives 0.5, shown
        // as 50% with a 310-wide bar.
        float _proImmo = _immoHave * 1f / _needImmortal;
        _proImmo = _proImmo > 1 ? 1 : _proImmo;
        float _proStar = _starHave * 1f / _needStar;
        _proStar = _proStar > 1 ? 1 : _proStar;
        float _proQimi = _qimidu * 1f / _needQimidu;
        _proQimi = _proQimi > 1 ? 1 : _proQimi;
        float _pro = (_proImmo + _proStar + _proQimi) / 3;
        _levelPer.text = string.Format("{0}%", (int)(_pro * 100));
        _levelBar.rectTransform.sizeDelta = new Vector2(620 * _pro, 27.2f);
    }

    private void OnEffectLoaded(GameObject go)
    {
        _goEffect = go;
        _goEffect.SetActive(true);
    }
}
