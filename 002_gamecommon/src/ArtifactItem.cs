/*
 * Shows one artifact attribute row. SetData finds the current section's per-level increment and
 * base value for the attribute, then fills the name text and the "current/max" text and sizes the
 * progress bar from the level. ShowEffect and HideEffect keep one effect object per path in
 * _effectDic. An effect is loaded once, replayed on later calls, and destroyed only by HideEffect
 * or Dispose.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ArtifactItem: UIHelper
{
    private GameObject _panel;
    private Image _progressImg;
    private Text _attrValueText;
    private Text _attrNameText;
    private int _propId;
    public int PropId { get { return _propId; } }
    private int _level;
    private int _baseValue;
    private ArtifactModel _artifactModel;
    /// <summary>
    /// Maps each effect path to its loaded object. A null value means the load has started but its
    /// callback has not run yet.
    /// </summary>
    private Dictionary<string, GameObject> _effectDic = new Dictionary<string, GameObject>();
    private string _effectPath = "sfx/prefabs/ui_shenqishuxing_01";
	private string _effectPath2 = "sfx/prefabs/ui_shengqi_shengji_01";
    private int _onceAddValue;
    private int _curPropValue;
    private int _maxPropValue;


    public ArtifactItem(GameObject go)
    {
        _panel = go;
        _progressImg = Search<Image>(_panel, "progressBar");
        _attrNameText = Search<Text>(_panel, "attName");
        _attrValueText = Search<Text>(_panel, "attValue");
        _artifactModel = ModelManager.Get<ArtifactModel>();
        _maxPropValue = 0;
    }

    /// <summary>
    /// 设置属性名
    /// </summary>
    public void SetData(int propId, int lv)
    {
        _propId = propId;
        _level = lv;
        int section = _artifactModel.CurArtifactSection;

        //当前阶级的神器配置数据
        ConfigArtifactupgrade data = _artifactModel.GetArtifactDataByLevel(section) as ConfigArtifactupgrade;
        List<List<int>> upgradeAttrs = data.UpgradeAttrs;

        // The first entry whose element 0 matches the attribute id gives the per-level increment
        // in element 1. If no entry matches, the value from an earlier call stays.
        for (int i = 0; i < upgradeAttrs.Count; i++)
        {
            if (upgradeAttrs[i][0] == propId)
            {
                _onceAddValue = upgradeAttrs[i][1];
                break;
            }
        }

        List<List<int>> baseAttrs = data.BaseAttrs;
        for (int j = 0; j < baseAttrs.Count; j++)
        {
            if (baseAttrs[j][0] == propId)
            {
                _baseValue = baseAttrs[j][1];
                break;
            }
        }

        // Example: increment 5, level 3, base 10 and UpgradeLimit 10 give current 5*3+10 = 25 and
        // max 5*10+10 = 60, shown as "25/60" with current formatted by GetAttriValue.
        _curPropValue = _onceAddValue * lv;
        _maxPropValue = _onceAddValue * data.UpgradeLimit;

        _curPropValue += _baseValue;
        _maxPropValue += _baseValue;
        _attrNameText.text = AttriUtil.GetAttriNameById(_propId);
        _attrValueText.text = string.Format("{0}/{1}", AttriUtil.GetAttriValue(_propId, _curPropValue), _maxPropValue);

        float value = 1f * _curPropValue / _maxPropValue;
        if (value > 1f)
        {
            value = 1f;
        }

        // Bar width grows linearly with level only, as ratio = 0.1 + lv*0.09. Level 0 gives 36 px,
        // level 3 gives 0.37*360 = 133.2 px, and level 10 gives the full 360 px.
        float defaultPercent = 0.1f;
        float ratio = defaultPercent + lv * (1 - defaultPercent) / 10f;
        _progressImg.rectTransform.sizeDelta = new Vector2(360 * ratio, 26);

        // At full level the same two values are rendered through the localized format instead of
        // the plain "current/max" text.
        if (_artifactModel.IsFullLevelByPropId(section, _propId))
        {
            _attrValueText.text = string.Format(LanguageManager.GetWord(1001924), AttriUtil.GetAttriValue(_propId, _curPropValue), _maxPropValue);
        }
    }

	private void ShowEffect(string effectPath,Vector2 pos)
	{
		GameObject gameObject;
		if (!this._effectDic.TryGetValue(effectPath, out gameObject))
		{
			// Storing null before the async AddEffect call sends a second call made during loading
			// into the else branch, where it does nothing, so no duplicate load starts.
			this._effectDic[effectPath] = null;
			ViewManager.Get<WndShape>().AddEffect(effectPath, string.Format("artifactPanel/rightPanel/items/{0}/_progressImg", this._panel.name), pos, delegate(GameObject t)
			{
				this._effectDic[effectPath] = t;
			});
		}
		else
		{
			// Turning a loaded effect inactive and then active again restarts it.
			if (null != gameObject)
			{
				gameObject.SetActive(false);
				gameObject.SetActive(true);
			}
		}
	}

	public void ShowUpgradeEff()
	{
        this.ShowEffect(this._effectPath2, Vector2.zero);
	}

	public void DisposUpgradeEff()
	{
        this.HideEffect(this._effectPath2);
	}

	public void HideEffect(string effectPath)
	{
        if (this._effectDic.ContainsKey(effectPath))
		{
			// Removing the key makes the next ShowEffect for this path load a fresh effect.
			UnityEngine.Object.DestroyImmediate(this._effectDic[effectPath]);
            this._effectDic.Remove(effectPath);
		}
	}

    public void Dispose()
    {
        this.HideEffect(this._effectPath);
        this.HideEffect(this._effectPath2);
    }
}
