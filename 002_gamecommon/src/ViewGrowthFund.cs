/*
 * Growth fund tab: shows the fund rows for the player's current phase, a background and discount
 * digits from the matching extra config, and a buy button. InitView loads both config lists once
 * and builds the digit image slots. OnActive and each pay event call Refresh, which picks the
 * phase's rows and extra config, sorts the rows, fills the scroll list and updates the digits and
 * the button. The buy button depends on the _curElseItem set by the last Refresh to choose its
 * product.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

using System.Linq;
using System.Globalization;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class ViewGrowthFund : ToggleView
{
		private GameObject _content;
		private GameObject _scrollRoot;
		private GameObject _itemTemplateGo;
		private UIScrollView _scrollView;
		private UIButton _btn;
		private Text _btnText;
		private Image _rechargeBg;
		private GameObject _dotGo;
		/// <summary>
		/// Set by Refresh to the extra config for the current phase, and read by the buy button as
		/// its product type.
		/// </summary>
		private ConfigPaygrowthfundelse _curElseItem;

		private PayModel _payModel;

		/// <summary>
		/// Three slots for the multiple, filled right to left: decimal digit, ones, then tens.
		/// </summary>
		private List<IconHelper> _zheKouImgList = new List<IconHelper>();
		/// <summary>
		/// Five slots for the rebate digits, ones digit first.
		/// </summary>
		private List<IconHelper> _totalImgList = new List<IconHelper>();

		protected override void InitView()
		{
				base.InitView();

				_content = GetGameObject("content");
				_scrollRoot = GetGameObject("content/scrollView");
				_itemTemplateGo = GetGameObject("content/scrollView/item");
				_rechargeBg = GetComponent<Image>("itemBgs/bgs");
				_scrollView = new UIScrollView(_scrollRoot, _itemTemplateGo, "GrowthFundItem", 775, 390);
				_scrollView.SetDir(UIScrollViewScrollType.Vertical);
				

				// Both config lists are read once here and reused by every Refresh.
				listGrowth = ConfigManager.GetConfigs<ConfigPaygrowthfund>().Cast<object>().ToList();
				listGrowthElse = ConfigManager.GetConfigs<ConfigPaygrowthfundelse>().Cast<object>().ToList();

				_payModel = ModelManager.Get<PayModel>();
				_btn = UIButton.Get(UGUITools.Find(_content, "btn"));
				_btn._onClick = (GameObject t) =>
				{
					if (_payModel.IsBuyGrowthFund())
					{
						QuickTips.ShowMsg(LanguageManager.GetWord(BRIBETECWordID.L_1001810));
						return;
					}
					int id = _payModel.GetProductId(PayEventType.GrowthFund, _curElseItem.type);
					_payModel.RequestGoldBuyPayProduct(id);
				};

				_btnText = GetComponent<Text>("content/btn/Text");
				_dotGo = GetGameObject("itemBgs/zhekou/dot");

				for (int i = 0; i < 3; i++)
				{
						Image img = GetComponent<Image>("itemBgs/zhekou/zhekou" + (i + 1));
						IconHelper helper = new IconHelper(img, true);
						_zheKouImgList.Add(helper);
				}

				for (int i = 0; i < 5; i++)
				{
						Image img = GetComponent<Image>("itemBgs/total/total" + (i + 1));
						IconHelper helper = new IconHelper(img, true);
						_totalImgList.Add(helper);
				}
		}

		void AddListener()
		{
				EventManager.Regist(EventEnum.OnPayEventChange, OnPayEventChange);
		}

		void RemoveListener()
		{
				EventManager.UnRegist(EventEnum.OnPayEventChange, OnPayEventChange);
		}

		void OnPayEventChange(object obj)
		{
				Refresh();
		}


		protected override void OnActive()
		{
				AddListener();
				Refresh();
		}

		protected override void OnDeactive()
		{
				RemoveListener();
		}

		public override void OnDispose()
		{
				_scrollView.Dispose();

				for (int i = 0; i < _zheKouImgList.Count; i++)
				{
						_zheKouImgList[i].Dispose();
				}
				_zheKouImgList.Clear();

				for (int i = 0; i < _totalImgList.Count; i++)
				{
						_totalImgList[i].Dispose();
				}
				_totalImgList.Clear();
		}

		private List<object> listGrowth = new List<object>();
		private List<object> listGrowthElse = new List<object>();
		private void Refresh()
		{
				// If listGrowthElse is empty, this new instance stays in place and its default
				// fields are used below.
				_curElseItem = new ConfigPaygrowthfundelse();

				int phase = ModelManager.Get<PayModel>().GrowthFundData.phase;

				List<object> tList = new List<object>();
				for (int i = 0; i < listGrowth.Count; i++)
				{
						GrowthFundItemData itemData = new GrowthFundItemData();
						itemData.config = listGrowth[i] as ConfigPaygrowthfund;
						itemData.rData = _payModel.GetGrowthFuncFundReceiveDataById(itemData.config.ID);

						// Claim records are looked up for every row, but only rows whose type
						// equals the phase are listed.
						if (itemData.config.type == phase)
						{
								tList.Add(itemData);
						}
				}

				// The loop stops at the first config matching the phase; if none matches,
				// _curElseItem is left as the last entry checked.
				for (int i = 0; i < listGrowthElse.Count; i++)
				{
						_curElseItem = listGrowthElse[i] as ConfigPaygrowthfundelse;
						if (_curElseItem.type == phase)
						{
								break;
						}
				}

				_rechargeBg.SetImage("ui/reward", _curElseItem.background);

				tList = SortGrowthFunc(tList);

				_scrollView.SetDatas(tList);

				SetRechargeFund(_curElseItem.multiple, _curElseItem.rebate);

				SetState();
		}

		private List<object> SortGrowthFunc(List<object> list)
		{
				List<object> resultList = new List<object>();

				List<GrowthFundItemData> listNoReceive = new List<GrowthFundItemData>();
				List<GrowthFundItemData> listReceived = new List<GrowthFundItemData>();

				foreach (var item in list)
				{
						GrowthFundItemData data = item as GrowthFundItemData;
						if (data.hasReceived)
						{
								listReceived.Add(data);
						}
						else
						{
								listNoReceive.Add(data);
						}
				}

				// Unclaimed rows come first, then claimed rows, each in ascending config ID. For
				// example, ID 3 claimed with IDs 1 and 2 unclaimed gives the order 1, 2, 3.
				listNoReceive.Sort((a, b) =>
				{
						return a.config.ID > b.config.ID ? 1 : -1;
				});

				listReceived.Sort((a, b) =>
				{
						return a.config.ID > b.config.ID ? 1 : -1;
				});

				foreach (var item in listNoReceive)
				{
						resultList.Add(item);
				}

				foreach (var item in listReceived)
				{
						resultList.Add(item);
				}

				return resultList;
		}

		/// <summary>
		/// 充值返利
		/// </summary>
		/// <param name="multiple">Multiple.</param>
		/// <param name="rebate">Rebate.</param>
		private void SetRechargeFund(float multiple, int rebate)
		{
				string rebateStr = rebate.ToString();
				// Invariant culture keeps the decimal separator as '.', so the split and the dot
				// check behave the same under any locale.
				string[] multipleArray = multiple.ToString(CultureInfo.InvariantCulture).Split('.');
				// The dot image shows only when the multiple's text contains a decimal point.
				Util.SetActiveExt(_dotGo, !(multiple.ToString(CultureInfo.InvariantCulture).IndexOf(".") == -1));
				if (multipleArray[0].Length > 2)
				{
						Debug.LogError("Error Multiple in ConfigPaygrowthfundelse");
				}
				else if (multipleArray[0].Length == 2)
				{
						// Two integer digits: 12.5 fills the slots with 5, Floor(2.5)=2 and
						// Floor(1.25)=1, all three visible. A whole 15 fills 5 and 1 and hides the
						// third slot.
						if (multiple.ToString(CultureInfo.InvariantCulture).IndexOf(".") != -1)
						{
								_zheKouImgList[0].SetIcon("ui/common", "common_digit" + multipleArray[1]);
								_zheKouImgList[1].SetIcon("ui/common", "common_digit" + Mathf.Floor(multiple % 10));
								_zheKouImgList[2].SetIcon("ui/common", "common_digit" + Mathf.Floor(multiple / 10));
								for (int i = 0; i < 3; i++)
								{
										_zheKouImgList[i].SetIconVisible(true);
								}
						}
						else
						{
								_zheKouImgList[0].SetIcon("ui/common", "common_digit" + Mathf.Floor(multiple % 10));
								_zheKouImgList[1].SetIcon("ui/common", "common_digit" + Mathf.Floor(multiple / 10));
								for (int i = 0; i < 2; i++)
								{
										_zheKouImgList[i].SetIconVisible(true);
								}
								_zheKouImgList[2].SetIconVisible(false);
						}
				}
				else
				{
						// One integer digit with a decimal part, such as 1.5, puts 5 in slot 0 and
						// 1 in slot 1.
						_zheKouImgList[0].SetIcon("ui/common", "common_digit" + multipleArray[1]);
						_zheKouImgList[1].SetIcon("ui/common", "common_digit" + multipleArray[0]);
						for (int i = 0; i < 2; i++)
						{
								_zheKouImgList[i].SetIconVisible(true);
						}
						_zheKouImgList[2].SetIconVisible(false);
				}

				// Rebate digits go into the slots starting from the last digit, so 3000 puts 0, 0,
				// 0 and 3 in slots 0 to 3. The rebate must have at most five digits, one for each
				// slot.
				for (int i = 0; i < rebateStr.Length; i++)
				{
						char c = rebateStr[rebateStr.Length - i - 1];
						_totalImgList[i].SetIcon("ui/common", "common_digit" + c);
						_totalImgList[i].SetIconVisible(true);
				}
				// Every slot beyond the rebate's length is hidden.
				for (int i = rebateStr.Length; i < _totalImgList.Count; i++)
				{
						_totalImgList[i].SetIconVisible(false);
				}
		}

		private void SetState()
		{
				// Once the fund is bought the button is greyed, and its click handler shows a
				// message instead of buying.
				if (_payModel.IsBuyGrowthFund())
				{
						_btnText.text = LanguageManager.GetWord(BRIBETECWordID.L_1001806);
						_btn.SetGray(true);
				}
				else
				{
						_btnText.text = LanguageManager.GetWord(BRIBETECWordID.L_1001805);
						_btn.SetGray(false);
				}
		}
}
