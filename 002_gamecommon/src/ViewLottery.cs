/*
 * Drives the online-reward panel. On activation it asks the RewardModel for fresh online-award
 * data, and it asks again on each new day. About every 0.5 s, Update redraws a countdown from the
 * model's leftCanGetTime. Nine cells are kept, with the separate award cell last. The claim button
 * is grayed and disabled together by DisGetBtn.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
/// <summary>
/// 在线奖励
/// </summary>
public class ViewLottery : ToggleView
{
		private List<OnlineRewardCell> _itemCells = new List<OnlineRewardCell>();
		public const int TOTAL_ITEM_NUM = 9;

		private Text _leftTimeTxt;
		private Text _desTxt;
		private GameObject _getBtn;
		private Text _btnTxt;
		private Image _luckImg;
		GameObject _arrowImg;
		OnlineRewardCell _awardCell;

		private RewardModel _model;

		private float _delTime;
		const float SYNC_TIME = 0.5f;
		TimeInfo info = new TimeInfo(0);

		protected override void InitView()
		{
				base.InitView();
				_leftTimeTxt = GetComponent<Text>("txts/time");
				_desTxt = GetComponent<Text>("txts/des");
				_getBtn = GetGameObject("button");
				_btnTxt = GetComponent<Text>("button/Text");
				_luckImg = GetComponent<Image>("luckCircle");
				_arrowImg = GetGameObject("arrow");
				_awardCell = new OnlineRewardCell();
				_awardCell.gameObject = GetGameObject("cell");
				_itemCells.Clear();
				// Eight item cells from "items/item0" to "items/item7", then the award cell at
				// index 8.
				for (int i = 0; i < TOTAL_ITEM_NUM - 1; i++)
				{
						OnlineRewardCell cell = new OnlineRewardCell();
						cell.gameObject = GetGameObject("items/item" + i);
						_itemCells.Add(cell);
				}
				_itemCells.Add(_awardCell);

				_model = ModelManager.Get<RewardModel>();
				_desTxt.text = LanguageManager.GetWord(BRIBETECWordID.L_37001);
		}

		protected override void InitEvent()
		{
				base.InitEvent();
		}

		protected override void OnDeactive()
		{
				base.OnDeactive();
				EventManager.UnRegist(EventEnum.RewardUpdate, OnAwardUpdate);
				EventManager.UnRegist(EventEnum.NewDay, OnDayChange);
		}

		protected override void OnActive()
		{
				base.OnActive();
				_model.ReqOnLineAwardInfo();
				EventManager.Regist(EventEnum.RewardUpdate, OnAwardUpdate);
				EventManager.Regist(EventEnum.NewDay, OnDayChange);
				OnAwardUpdate(null);
				// The cast applies before the multiply, so a fractional time of 12.7 s gives 12000
				// ms.
				info.totalMs = (int)_model.leftCanGetTime * 1000;
				UpdateText();
		}

		void OnDayChange(object obj)
		{
				_model.ReqOnLineAwardInfo();
		}

		void OnAwardUpdate(object obj)
		{
		}

		void UpdateBtnState()
		{
				_btnTxt.text = LanguageManager.GetWord(BRIBETECWordID.L_1000077);
				if (_model.CanGetOnLineGift())
				{
						DisGetBtn(false);
				}
				else
				{
						DisGetBtn(true);
				}
		}

		/// <summary>
		/// Graying and disabling the button always happen together, so the look matches the
		/// clickability.
		/// </summary>
		void DisGetBtn(bool dis)
		{
				UGUITools.SetGray(_getBtn.gameObject, dis);
				UIButton.Get(_getBtn.gameObject).enable = !dis;
		}

		/// <summary>
		/// Angle for an item index. Index 0 gives 45×8−22 = 338 and index 7 gives 23. Index -1, or
		/// 8 and above, gives 0.
		/// </summary>
		float GetFinishEuler(int index)
		{
				if (index == -1)
				{
						return 0;
				}
				if (index >= TOTAL_ITEM_NUM - 1)
				{
						return 0;
				}
				int result = 45 * (8 - index) - 22;
				float _result = result;
				if (_result < 0)
				{
						return _result + 360;
				}
				return _result;
		}

		public void Update()
		{
				if (gameObject == null || !isActive)
				{
						return;
				}
				// Time builds up until it reaches 0.5 s. It is then reset to 0, with the remainder
				// dropped, so the text redraws about twice a second.
				if (_delTime < SYNC_TIME)
				{
						_delTime += Time.deltaTime;
						return;
				}
				_delTime = 0;
				UpdateText();
		}

		private void UpdateText()
		{
				if (!_leftTimeTxt)
				{
						return;
				}
				// After nine claims the countdown is hidden, as it also is when no time is left.
				if (_model.onLineGetCount >= TOTAL_ITEM_NUM && _leftTimeTxt.gameObject.activeSelf)
				{
						_leftTimeTxt.gameObject.SetActive(false);
						return;
				}
				if (_model.leftCanGetTime <= 0)
				{
						_leftTimeTxt.gameObject.SetActive(false);
						return;
				}
				if (!_leftTimeTxt.gameObject.activeSelf)
				{
						_leftTimeTxt.gameObject.SetActive(true);
				}

				info.totalMs = (int)_model.leftCanGetTime * 1000;

				_leftTimeTxt.text = LanguageManager.GetWord(BRIBETECWordID.L_1001812) + info.ToTimeString();
		}
}
