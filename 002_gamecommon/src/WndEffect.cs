/*
 * Handles a window that plays pop-up effects and shows a PvP revive countdown. The countdown is
 * drawn as digit images, with an optional paid revive button and a one-time tip in MOBA scenes.
 * OnPVPWaitReborn events drive the countdown through a per-second timer. While it runs, the window
 * moves under the main UI with a mask that does not block clicks, and afterwards it returns to the
 * top of the popup layer. ShowEffect stores a pending effect that OnShow adds again on every show
 * until ClearShowEffectdBack is called.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class WndEffect : WndBase
{
	GameObject fullScreenMask;
	private CanvasGroup cg_mask;
	private GameObject numParent;
	private List<Image> numList;
	private Action<GameObject> effectCallback;
	private string effectPath;
	private bool isShowEffect = false;
	private Vector2 position;

	Image moba_tips;
	private int mobaTipsTimerId = -1;

	//等复活正计时
	private int timeCount;
	private int timerId;
	private TweenUIPosition tweenPos;
	GameObject go_relifebtn;
	Text txt_relifecost;

	public override void Init()
	{
		base.Init();
	}

	void ShowPvpWaitReborn(object obj)
	{
		// Cancels a countdown that is already running, so two timers never both decrement
		// timeCount.
		if(timerId != 0)
		{
			TimerManager.UnRegist(timerId);
			timerId = 0;
		}
		timeCount = (int)obj;
		int revivalType = SceneControl.CurScene._configMapConfig.RevivalType;
		// A count of zero only ends the countdown display and puts the window back on top of the
		// popup layer.
		if(timeCount == 0)
		{
			numParent.SetActive(false);
			go_relifebtn.SetActive(false);
			ShowFullScreenMask(false,true);
			this.ChangeLayer(UIConfig.UILayer.popup);
			CachedTramsform.SetAsLastSibling();
			return;
		}
		SetNum(timeCount);
		numParent.SetActive(true);
		if (revivalType == 5)
		{
			go_relifebtn.SetActive(true);
			var  config = ConfigManager.GetConfig<ConfigConstconfig>(19340);
			txt_relifecost.text = string.Format(LanguageManager.GetWord(1002300), config.ConstValue,config.ConstValueEx);
			
		}
		// ignore=true turns off blocksRaycasts, so the mask darkens the screen but lets clicks
		// through. As the first sibling in mainui, the window sits beneath the other main UI
		// windows.
		ShowFullScreenMask(true,true);
		ChangeLayer(UIConfig.UILayer.mainui);
		CachedTramsform.SetAsFirstSibling();
		// Example with obj=3: the display starts at 3, then the ticks show 2, 1 and 0; at 0 the
		// timer is removed and the digits, button and mask are hidden.
		Action<int> tick = (int id)=>
		{
			this.timeCount--;
			SetNum(timeCount);
			if(timeCount <=0)
			{
				TimerManager.UnRegist(timerId);
				timerId = 0;
				numParent.SetActive(false);
				go_relifebtn.SetActive(false);
				ShowFullScreenMask(false,true);
				this.ChangeLayer(UIConfig.UILayer.popup);
				CachedTramsform.SetAsLastSibling();
			}
		};
		timerId = TimerManager.Regist(1,tick,this.timeCount);
		PlayMobaTipsEffect();

		if (!IsVisible)
			this.IsVisible = true;
	}


	void ClickBtnRelife(GameObject go)
	{
		var revivalType = SceneControl.CurScene._configMapConfig.RevivalType;
		ModelManager.Get<SceneModel>().MsgDoRevival(0);
	}

	private void PlayMobaTipsEffect()
	{
		// The tip appears once per SceneMoba instance; showMobaTipsTag blocks repeats within that
		// scene.
		if(!SceneControl.IsInMobaScene)
		{
			return;
		}

		SceneMoba _sceneMoba = SceneControl.CurScene as SceneMoba;
		if(_sceneMoba.showMobaTipsTag)
		{
			return;
		}
		_sceneMoba.showMobaTipsTag = true;

		moba_tips.gameObject.SetActive(true);
		// Resets the tip to y=45 and fully transparent, and stops a leftover slide from a previous
		// exit, before fading in over 0.7.
		moba_tips.rectTransform.anchoredPosition = new Vector2(0f,45f);
		Color _temp = moba_tips.color;
		_temp.a = 0f;
		moba_tips.color = _temp;

		if(tweenPos != null)
		{
			tweenPos.enabled = false;
		}
		TweenUIAlpha _tw = TweenUIAlpha.Begin(moba_tips.gameObject,0.7f,1f);
		_tw.ResetToBeginning();
		_tw.enabled = true;

		//进入倒计时 3秒进入滑动阶段
		if(mobaTipsTimerId != -1)
		{
			TimerManager.UnRegist(mobaTipsTimerId);
			mobaTipsTimerId = -1;
		}

		mobaTipsTimerId = TimerManager.Regist(3f,(int id)=>
		{
			MobaTipsOut();
		});
	}

	void ClickMobaTips(GameObject go)
	{
		MobaTipsOut();
	}


	/// <summary>
	/// 移除MobaTips.
	/// </summary>
	private void MobaTipsOut()
	{
		// Cancels the automatic timer, so clicking the tip early does not run this exit a second
		// time.
		if(mobaTipsTimerId != -1)
		{
			TimerManager.UnRegist(mobaTipsTimerId);
			mobaTipsTimerId = -1;
		}

		moba_tips.color = Color.white;
		TweenUIAlpha _tw = TweenUIAlpha.Begin(moba_tips.gameObject,0.75f,0f);
		_tw.callBack = ()=>
		{
			moba_tips.gameObject.SetActive(false);
		};
		_tw.ResetToBeginning();
		_tw.enabled = true;
		// The tip slides to y=130 over 0.7 while fading out over 0.75, and the fade's callback
		// hides it. The position tween is created once and rewound on later exits.
		if(tweenPos == null)
		{
			tweenPos = TweenUIPosition.Begin(moba_tips.gameObject,0.7f,new Vector2(0f,130f));
		}
		else
		{
			tweenPos.ResetToBeginning();
			tweenPos.enabled = true;
		}
	}


    protected void ChangeLayer(UIConfig.UILayer LayerConfig)
    {
        // Removes the window from its current layer before InitLayer attaches it to the layer set
        // in _uiLayerConfig.
        Layer.RemoveChild(this);
        _uiLayerConfig = LayerConfig;
        InitLayer();
    }
	protected override void InitUI()
	{
		fullScreenMask = this.GetGameObject("FullScreenMask");
		fullScreenMask.SetActive(false);;
		cg_mask = UGUITools.AddMissingComponent<CanvasGroup>(fullScreenMask);

		moba_tips = this.GetComponent<Image>("MobaTips");
		moba_tips.gameObject.SetActive(false);
		UIButton _btn = UIButton.Get(moba_tips.gameObject);
		_btn._onClick = ClickMobaTips;
		_btn._scalingFactor = 1;

		go_relifebtn = GetGameObject("btnRelife");
		UIButton.Get(go_relifebtn)._onClick = ClickBtnRelife;
		go_relifebtn.SetActive(false);
		txt_relifecost = this.GetComponent<Text>("btnRelife/money");

		numList = new List<Image>();
		numParent = this.GetGameObject("Num");
		// Every child of "Num" becomes a digit slot. More slots are cloned from the first one when
		// a number has more digits than there are children.
		for (int i = 0,count = numParent.transform.childCount; i < count; i++)
		{
			numList.Add(numParent.transform.GetChild(i).GetComponent<Image>());
		}
		numParent.SetActive(false);

		EventManager.Regist(EventEnum.OnPVPWaitReborn,ShowPvpWaitReborn);
    }
	protected override void OnShow()
	{
		base.OnShow();
		// isShowEffect stays true until ClearShowEffectdBack, so each later show adds the stored
		// effect again.
		if (isShowEffect)
		{
            this.AddEffect(effectPath, "effect", position, effectCallback);
            this.ChangeLayer(UIConfig.UILayer.popup);
            CachedTramsform.SetAsLastSibling();
		}
	}
	public void ShowEffect(string path, Action<GameObject> callback, Vector2 pos = new Vector2())
	{
		effectCallback = callback;
		effectPath = path;
		isShowEffect = true;
		position = pos;
		// When hidden, only the pending fields are stored and IsVisible is set; OnShow then adds
		// the effect from those fields. When already visible, the effect is added at once.
		if (!IsVisible)
			this.IsVisible = true;
		else
			this.AddEffect(effectPath, "effect", pos, effectCallback);
	}
	
	public void ClearShowEffectdBack()
	{
		isShowEffect = false;
		effectCallback = null;
	}

	public void SetNum(int num)
	{
		numParent.SetActive(true);
		char[] charList = splitNumToChar(num);
		checkToCreateNumImage(numList, charList);
	}
	public void ShowFullScreenMask(bool isShow,bool ignore = false)
	{
		fullScreenMask.SetActive(isShow);
		cg_mask.blocksRaycasts = !ignore;
	}

	private char[] splitNumToChar(int num)
	{
		return num.ToString().ToCharArray();
	}

	private void checkToCreateNumImage(List<Image> list , char[] charList)
	{
		// Example: 120 with two slots clones one more from slot 0. Slots then show sprites "1",
		// "2" and "0" from "ui/syncpvp", and any extra slots are hidden. Cloning needs at least
		// one slot.
		int needNum = charList.Length - list.Count;
		if(needNum > 0)
		{
			for(int i = 0 ; i < needNum ; i++)
			{
				GameObject obj = GameObject.Instantiate(list[0].gameObject);
				if(obj != null)
				{
					obj.name = (list.Count + 2 + i).ToString();
					obj.transform.parent = list[0].transform.parent;
					list.Add(obj.GetComponent<Image>());
				}
			}
		}
		for(int i = 0, totalCount = list.Count ; i < totalCount ;i++)
		{
			if(i < charList.Length)
			{
				list[i].gameObject.SetActive(true);
				UGUITools.SetImageSprite(list[i], "ui/syncpvp", charList[i].ToString());
			}
			else
			{
				list[i].gameObject.SetActive(false);
			}
		}
	}

}
