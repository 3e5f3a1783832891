/*
 * Defines a reward cell for the activity-point strip, extending TemplateItemCell with claimed
 * overlays and a lazily loaded highlight effect. SetValue takes an item pair and config row and
 * sets the gray state from the claimed state. SetStateAnimation shows the effect for state 0 and
 * hides it otherwise. While the effect is visible, clicks go to _onClick (the claim request);
 * otherwise they fall back to the base item click.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC.Base.Utils;

public class DailyRewardItemCell : TemplateItemCell
{
    public int rewardActId;

    private GameObject _effectGo;
    private bool _isLoadingEffect;

    public int cuIndex;

    protected override void Init()
    {
        base.Init();
        this._text.color = Color.white;
        // The claimed overlays are found by name under cfd and toggled together by SetGray.
        this._imgGet = UnityUtils.Search(cfd, "get");
        this._imgMask = UnityUtils.Search(cfd, "mask");
    }

    protected override void OnClick(GameObject go)
    {
        //特效状态可点击
        if (_effectGo != null && _effectGo.activeSelf)
        {
            if (this._onClick != null)
            {
                this._onClick(this);
            }
        }
        else
        {
            base.OnClick(go);
        }
    }

    /// <summary>
    /// //0达到可领取 -1未达到  1已领取
    /// </summary>
    /// <param name="state"></param>
    public void SetStateAnimation(int state)
    {
        if (state == 0)
        {
            if (null != _effectGo)
            {
                _effectGo.SetActive(true);
                _effectGo.transform.SetParent(this.cfd.transform);
                (_effectGo.transform as RectTransform).anchoredPosition = new Vector2();
            }
            else
            {
                // The flag stops repeated AddEffect requests while a load is pending. The effect
                // is parented by path to the clone named reward<cuIndex>, matching the names given
                // in DailyActivityReward.
                if (!_isLoadingEffect)
                {
                    _isLoadingEffect = true;
                    WndDailyActivites wnd = ViewManager.Get<WndDailyActivites>();
                    wnd.AddEffect("sfx/prefabs/ui_dituzhiyin", "ConReward/rewardLayout/reward" + cuIndex, new Vector2(), delegate(GameObject t)
                    {
                        _isLoadingEffect = false;
                        _effectGo = t;
                        // A failed load leaves _effectGo null with the flag already cleared, so
                        // the next state-0 call tries again.
                        if (null == _effectGo)
                        {
                            return;
                        }

                        // Forces x and y scale to 1 and keeps the loaded z scale.
                        var scale = _effectGo.transform.localScale;
                        scale.x = 1;
                        scale.y = 1;
                        _effectGo.transform.localScale = scale;
                    });
                }
            }
        }
        else
        {
            if (null != _effectGo)
            {
                _effectGo.SetActive(false);
            }
        }
    }
	
    /// <summary>
    /// keyvalue 键值对 keyvalue.key
    /// </summary>
    /// <param name="keyvalue"></param>
    public void SetValue(List<int> keyvalue, ConfigActrewardconfig actReward, int state)
    {
        // keyvalue needs at least two entries: [0] is the item template id and [1] is the count.
        this.templateId = keyvalue[0];
        this.count      = keyvalue[1];
        this.rewardActId = actReward.ID;

        cuIndex         = actReward.ID;
        // State 1 (claimed) grays the cell; states 0 and -1 clear the overlays.
        this.SetGray(state == 1);
    }

    private GameObject _imgGet;
	private GameObject _imgMask;
    //是否置为灰
    private bool isGray;

    public void SetGray(bool isG)
    {
        isGray = isG;
        _imgGet.SetActive(isG);
        _imgMask.SetActive(isG);
    }

    protected override void OnLoadedEnd()
    {
        // Reapplies the last stored gray flag once template loading ends.
        this.SetGray(this.isGray);
    }

    public void ClearAnimation()
    {
        // Destroys the effect and resets the loading flag so a later state-0 call loads a fresh
        // one.
        if (null != _effectGo)
        {
            UnityEngine.Object.Destroy(_effectGo);
            _isLoadingEffect = false;
            _effectGo = null;
        }
    }
}
