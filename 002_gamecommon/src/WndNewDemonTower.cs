/*
 * Window for the demon tower, laid out as horizontal chapter pages of ten levels each. It shows
 * recommended power, history, hang-up efficiency text, the next level's drops, the page's
 * chapter-end rewards, and sweep and fight buttons. Init reads the level total from config and
 * registers for tower info and scene events. OnShow requests tower info, and the arriving event
 * drives UpdateView once InitUI has run. _curPage is a zero-based page shared by dragging, the
 * arrow buttons and UpdateView. UpdateGridPos tweens the grid to that page and sets the arrows,
 * and UpdateChapterAwardListCell shows that page's chapter reward.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class WndNewDemonTower : WndBase
{
   /// <summary>
   /// Levels per page: page p ends at level ID (p+1)*10.
   /// </summary>
   private const int _pageCount = 10;

   private List<TemplateItemCell> _awardCells = new List<TemplateItemCell>();

   private Dictionary<Transform, DemonTowerItemView> _showItemDic = new Dictionary<Transform, DemonTowerItemView>();
   private List<TowerAwardCell> _chapterAwardCells = new List<TowerAwardCell>();//每章最后一关创可通过获得的奖励

   private GameObject _leftBtnGo;
   private GameObject _rightBtnGo;

   private Text _txtRecommendFightValue;//推荐战力
   private Text _txtHistory;
   private Text _txtFightValue;//展示的自己的战力值
   private Text _txtChapterAwardName;
   private Text _txtDropDes;
   private Text _txtFinishAllCopy;
   private Text _txtCurLvGuajiDes; //展示字 当前光灵挂机计算文案
   private Text _txtCurLvGuaji;
   private Text _txtNextLvGuajiDes;
   private Text _txtNextLvGuaji;

   private GameObject _clearFightBtnGo;
   private GameObject _templateGo;
   private GameObject _gridGo;
   private GameObject _scrowRectGo;
   private GameObject _imgMaskGo;
   private GameObject _imgAllFinishGo;
   private GameObject _fightBtnGo;

   private GameObject _awardListGridGo;
   private GameObject _awardCellGameObject;
   private GameObject _chapterAwardGridGo;

   private RectTransform _gridRT;
   private GridScroller _gridScroller;
   private GridLayoutGroup _gridLayoutGroup;

   private DemonTowerItemView _currentItem;

   private ConfigTowerdemon _currentInfo;
   private TowerDemonModel _model;
   private RoleModel _roleModel;

   private Vector2 _gridOriPos;//grid原始坐标

   /// <summary>
   /// Zero-based page index. Page p shows chapter p+1, matching the index+1 keys in OnScrollChange
   /// and the page+1 check in UpdateGridPos.
   /// </summary>
   private int _curPage;

   /// <summary>
   /// Highest chapter the player may page to. Paging right is allowed only while _curPage &lt;
   /// _maxChapter - 1.
   /// </summary>
   private int _maxChapter;

   /// <summary>
   /// Defaults that stay in use when config 51006 is missing.
   /// </summary>
   private int _totalPage = 20;

   private int _totalChapter = 200; //总关数

   /// <summary>
   /// When true, the next scene load reopens WndCopy with 11 and resets the flag.
   /// </summary>
   public bool needShowWnd;

   /// <summary>
   /// Tower info can arrive before InitUI has found the widgets, so ReceiveDemonTowerInfo checks
   /// this flag.
   /// </summary>
   private bool _isUIInit;

   /// <summary>
   /// The grid's local x at drag start, which OnDragOut measures against.
   /// </summary>
   private float _startDragX = 0f;

   public override void Init()
   {
      base.Init();

      _model = ModelManager.Get<TowerDemonModel>();
      _roleModel = ModelManager.Get<RoleModel>();

      ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(51006);
      if (config != null)
      {
         _totalChapter = (int)config.ConstValue;
         // For example, a value of 200 gives 200 / 10 = 20 pages, using integer division.
         _totalPage = _totalChapter / _pageCount;
      }

      EventManager.Regist(EventEnum.OnReceiveNewTowerDemonInfo, ReceiveDemonTowerInfo);

      EventManager.Regist(EventEnum.onLoadingSceneAsset, OnChangeScene);
      EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoaded);
      DependentList.Add("ui/bossiconcircle");
   }

   protected override void InitUI()
   {
      base.InitUI();

      _txtRecommendFightValue = GetComponent<Text>("imgHeidi/recommendFightValue/txtFightValue");
      _txtHistory = GetComponent<Text>("imgHeidi/txtHistory");
      _txtFightValue = GetComponent<Text>("imgHeidi/txtMyFightValue");

      _txtChapterAwardName = GetComponent<Text>("txtChapterAwardName");
      _txtCurLvGuajiDes = GetComponent<Text>("txtGuajiDes"); //当前评级
      _txtCurLvGuaji = GetComponent<Text>("txtGuaji"); //当前评级对应的光灵
      _txtNextLvGuajiDes = GetComponent<Text>("txtNextGuajiDes"); //下一评级
      _txtNextLvGuaji = GetComponent<Text>("txtNextGuaji"); //下一评级对应光灵内容

      _txtDropDes = GetComponent<Text>("txtDropDes");

      _txtFinishAllCopy = GetComponent<Text>("txtFinishAllCopy");
      _txtFinishAllCopy.gameObject.SetActive(false);

      _leftBtnGo = GetGameObject("imgLeft");
      _rightBtnGo = GetGameObject("imgRight");
      // Starts on page 0, which has no left neighbour.
      _leftBtnGo.SetActive(false);

      _awardListGridGo = GetGameObject("dropItemGrid");
      _awardCellGameObject = GetGameObject("dropItemGrid/dropItemCell");
      // Hidden template that drop cells and chapter reward cells are cloned from.
      _awardCellGameObject.SetActive(false);
      _chapterAwardGridGo = GetGameObject("firstFinishChapterItemGrid");

      _templateGo = GetGameObject("scrowView/grid/itemTemplate");
      _templateGo.SetActive(false);
      _gridGo = GetGameObject("scrowView/grid");
      _gridRT = _gridGo.GetComponent<RectTransform>();
      _gridLayoutGroup = _gridGo.GetComponent<GridLayoutGroup>();
      // The page offsets in UpdateGridPos are measured from this original position.
      _gridOriPos = _gridRT.anchoredPosition;
      _scrowRectGo = GetGameObject("scrowView");
      _gridScroller = _scrowRectGo.AddMissingComponent<GridScroller>();
      _gridScroller.MoveType = UIPageViewScrollType.Horizontal;
      _gridScroller._itemPrefab = _templateGo;
      _gridScroller._grid = _gridGo.GetComponent<RectTransform>();
      _gridScroller.Init(OnScrollChange);
      // One scroller item per chapter. The dictionary is keyed from 1, so item index i reads key
      // i+1.
      _gridScroller.UpdateItemCount(_model.chapter2TowerDemonsCfgDic.Count);

      UIButton.Get(_leftBtnGo)._onClick = LeftClickHandler;
      UIButton.Get(_rightBtnGo)._onClick = RightClickHandler;

      _clearFightBtnGo = GetGameObject("clearFightBtn");
      UIButton.Get(_clearFightBtnGo)._onClick = ClearFightBtnClickHandler;

      UIButton.Get(GetGameObject("CommonCloseBtn"))._onClick = ClickClose;
      UIButton.Get(GetGameObject("imgHeidi/rankBtn"))._onClick = RankBtnClickHandler;
      _fightBtnGo = GetGameObject("fightBtn");
      UIButton.Get(_fightBtnGo)._onClick = FightBtnClickHandler;

      var dragListener = UIDragEventListener.Get(_scrowRectGo);
      dragListener._onBeginDrag = this.OnBeginDrag;
      dragListener._onDragOut = this.OnDragOut;

      _imgMaskGo = GetGameObject("imgMask");
      _imgMaskGo.SetActive(false);

      _imgAllFinishGo = GetGameObject("imgAllFinish");
      _imgAllFinishGo.SetActive(false);

      _isUIInit = true;

   }

   protected override void OnShow()
   {
      base.OnShow();
      _model.MsgTowerDemonIfoRequest();
      // Combat power is captured once per show and is not refreshed while the window stays open.
      _txtFightValue.text = _roleModel.SelfScenePlayer.player.combat.ToString();
   }

   protected override void OnEndShow()
   {
      base.OnEndShow();
      sortingOrder = ViewManager.Get<WndCopy>().sortingOrder;
   }

   private void OnChangeScene(object obj)
   {

   }

   private void OnSceneLoaded(object obj)
   {
      if (needShowWnd)
      {
         UIManager.Instance.GetWndIntance<WndCopy>().Show(11);
         needShowWnd = false;
      }
   }

   private void ReceiveDemonTowerInfo(object obj)
   {
      if (IsVisible && _isUIInit)
         UpdateView();
   }

   private void OnBeginDrag(GameObject go)
   {
      this._startDragX = _gridRT.transform.localPosition.x;
   }

   /// <summary>
   /// Snaps to a page after a drag. A move wider than a third of a cell changes the page; a smaller
   /// one snaps back. For example, with 600-wide cells the threshold is 200. A move of x = -250
   /// (grid dragged left) goes to the next page if allowed, while -150 returns to the current page.
   /// </summary>
   private void OnDragOut(GameObject go)
   {
      var cur = _gridRT.transform.localPosition;
      var moveX = (cur.x - this._startDragX);
      var isLeft = moveX < 0 ? 0 : 1;

      var isCanMove = false;
      if (Math.Abs(moveX) > (_gridLayoutGroup.cellSize.x) / 3f)
      {
         isCanMove = true;
      }

      if (!isCanMove)
      {
         UpdateGridPos(_curPage);
         return;
      }

      if (isLeft == 0)
      {
         // Moving forward stops at the last reached chapter and shows error 14007.
         if (_curPage < _totalPage)
         {
            if (_curPage < _maxChapter - 1)
            {
               _curPage++;
            }
            else
            {
               QuickTips.ShowErrorMsg(14007);
            }
         }
      }
      else if (isLeft == 1)
      {
         if (_curPage >= 1)
         {
            _curPage--;
         }
      }

      UpdateGridPos(_curPage);

      // Refreshed even when the page did not change.
      UpdateChapterAwardListCell();// 刷新章节列表
   }

   private void UpdateGridPos(int page)
   {
      Vector2 pos = _gridOriPos;
      // Offset is page × cell width + (page − 1) × spacing. For example, with a 600 cell and 20
      // spacing, page 2 gives 1200 + 20 = 1220 to the left of the original position.
      pos.x -= page * _gridLayoutGroup.cellSize.x + (page - 1) * _gridLayoutGroup.spacing.x;
      TweenUIPosition tween = TweenUIPosition.Begin(_gridGo, 0.1f, pos);
      tween.SetFinishedCallback(() =>
      {
         // After the tween, the mask is shown when chapter page+1 is fully cleared.
         bool isChapterAllFinish = _model.CurChapterIsAllFinish(page + 1);
         _imgMaskGo.SetActive(isChapterAllFinish);
      });

      // The last page hides the right arrow, page 0 hides the left, and middle pages show both.
      if (page == _totalPage - 1)
      {
         _leftBtnGo.SetActive(true);
         _rightBtnGo.SetActive(false);
      }
      else if (page == 0)
      {
         _leftBtnGo.SetActive(false);
         _rightBtnGo.SetActive(true);
      }
      else
      {
         _leftBtnGo.SetActive(true);
         _rightBtnGo.SetActive(true);
      }
   }

   private void UpdateRedPoint()
   {
   }

   private void OnScrollChange(Transform trans, int index)
   {
      if (!_showItemDic.ContainsKey(trans))
      {
         DemonTowerItemView item = new DemonTowerItemView(trans.gameObject);

         _showItemDic.Add(trans, item);
      }
      // Scroller indexes are zero-based and chapter keys start at 1.
      var templates = _model.chapter2TowerDemonsCfgDic[index + 1];
      var itemView = _showItemDic[trans];
      itemView.SetInfo(templates);
   }

   /// <summary>
   /// Refreshes every panel from the model. The recommended power is for the next level, or for the
   /// final level once curDayTowerNum equals the total. For example, 37 reads level 38, and 200 of
   /// 200 reads level 200.
   /// </summary>
   private void UpdateView()
   {
      int curTowerNum = 0;
      int tempEfficency = 0;
      if (_model.curDayTowerNum == _totalChapter)
      {
         curTowerNum = _model.curDayTowerNum;
      }
      else
      {
         curTowerNum = _model.curDayTowerNum + 1;
      }

      var curCfg = ConfigManager.GetConfig<ConfigTowerdemon>(curTowerNum);
      if (curCfg != null)
      {
         var standardPower = curCfg.StandardNumber;
         string des = "";
         // Shown in red when the player's combat is below the standard, yellow otherwise.
         if (_roleModel.SelfScenePlayer.player.combat < standardPower)
         {
            des = "<color=#b50d0d>" + standardPower + "</color>";
         }
         else
         {
            des = "<color=#eaec1b>" + standardPower + "</color>";
         }
         _txtRecommendFightValue.text = des;
      }

      if (_model.curHistoryMaxTowerCfg != null)
      {
         _txtHistory.text = _model.curHistoryMaxTowerCfg.ChapterName + "-" + _model.curHistoryMaxTowerCfg.MonsterName;
         _maxChapter = _model.curHistoryMaxTowerCfg.Chapter; // 可以查看的章节最大值 根据当前通关进度
         // When curDayTowerNum is a multiple of 10, the next chapter is unlocked for browsing. For
         // example, a counter of 30 with history chapter 3 gives _maxChapter 4.
         if (_model.curDayTowerNum % _pageCount == 0)
         {
            _maxChapter++;
         }
         var curValue = Util.ConvertCountToStringDesc(_model.curHistoryMaxTowerCfg.efficiency);
         _txtCurLvGuaji.text = LanguageManager.GetWord(1002409, curValue);
      }
      else
      {
         // With no history, the base efficiency from const 51007 (default 0) fills the current
         // text and is subtracted for the next-level text below. History shows the first chapter
         // name with "-1", and only chapter 1 is browsable.
         tempEfficency = ConstManager.GetConstCfgIntValue(51007, 0);
         var curValue1 = tempEfficency;
         _txtCurLvGuaji.text = LanguageManager.GetWord(1002409, curValue1);

         _txtHistory.text = _model.firstTowerCfg.ChapterName + "-" + 1;
         _maxChapter = 1;
      }

      int curPage = 0;
      var nextCfg = ConfigManager.GetConfig<ConfigTowerdemon>(_model.curDayTowerNum + 1);
      if (nextCfg != null)
      {
         // The page follows the next level's chapter; for example, a level in chapter 4 gives page
         // 3. The next text shows that level's efficiency minus the current one.
         curPage = nextCfg.Chapter - 1;
         if (_model.curHistoryMaxTowerCfg != null)
         {
            int value = nextCfg.efficiency - _model.curHistoryMaxTowerCfg.efficiency;
            string strValue = Util.ConvertCountToStringDesc(value);
            _txtNextLvGuaji.text = LanguageManager.GetWord(1002410, strValue);
         }
         else
         {
            var nextValue = nextCfg.efficiency - tempEfficency;
            var curValue2 = Util.ConvertCountToStringDesc(nextValue);
            _txtNextLvGuaji.text = LanguageManager.GetWord(1002410, curValue2);
         }
      }
      else if (_model.curDayTowerNum == _totalChapter)
      {
         // Everything cleared, so the last page is shown. Any other case without a next config
         // falls back to page 0.
         curPage = _totalPage - 1;
      }
      else
      {
         curPage = 0;
      }

      // The grid is moved only when the derived page differs. A page the player browsed to is
      // pulled back to the progress page, and a refresh on the same page does not tween again.
      if (curPage != _curPage)
      {
         _curPage = curPage;
         UpdateGridPos(_curPage);
      }

      // Drop and chapter lists are rebuilt on every refresh, even when the page is unchanged.
      UpdateAwardCellListView();

      UpdateChapterAwardListCell();//更新每一章首通奖励列表

      // Sweeping is offered only when the history maximum is past today's counter.
      if (_model.historyMaxTowerNum > _model.curDayTowerNum)
      {
         UGUITools.SetGray(_clearFightBtnGo, false);
         _clearFightBtnGo.SetActive(true);
      }
      else
      {
         UGUITools.SetGray(_clearFightBtnGo, true);
         _clearFightBtnGo.SetActive(false);
      }

      // Once all levels are cleared, the finish image and text are shown and the fight button is
      // grayed.
      if (_model.curDayTowerNum == _totalChapter)
      {
         _imgAllFinishGo.SetActive(true);
         _txtFinishAllCopy.gameObject.SetActive(true);
         UGUITools.SetGray(_fightBtnGo, true);
      }
      else
      {
         _imgAllFinishGo.SetActive(false);
         _txtFinishAllCopy.gameObject.SetActive(false);
         UGUITools.SetGray(_fightBtnGo, false);
      }
   }

   /// <summary>
   /// 更新展示的宝箱掉落列表
   /// </summary>
   private void UpdateAwardCellListView()
   {
      // Drops for the next level. Levels the history already reached show AwardList; new ones show
      // FirstAwardList. Cells are pooled: missing ones are cloned, existing ones reactivated, and
      // extras hidden. A missing config leaves the list as it was.
      var cfg = ConfigManager.GetConfig<ConfigTowerdemon>(_model.curDayTowerNum + 1);
      if (cfg != null)
      {
         List<int> awardList = new List<int>();
         if (_model.historyMaxTowerNum >= _model.curDayTowerNum + 1)
            awardList = cfg.AwardList;
         else
            awardList = cfg.FirstAwardList;
         for (int i = 0; i < awardList.Count; i++)
         {
            TemplateItemCell cell = null;
            if (_awardCells.Count <= i)
            {
               cell = new TemplateItemCell();
               cell.go = UGUITools.AddChild(_awardListGridGo, _awardCellGameObject);
               _awardCells.Add(cell);
            }
            else
            {
               cell = _awardCells[i];
               cell.go.SetActive(true);
            }

            cell.templateId = awardList[i];
         }

         for (int i = awardList.Count; i < _awardCells.Count; i++)
         {
            _awardCells[i].go.SetActive(false);
         }
      }
   }

   /// <summary>
   /// 更新章节胜利后奖励列表
   /// </summary>
   private void UpdateChapterAwardListCell()
   {
      // Uses the last level of the current page. For example, page 3 reads level 40, and its name
      // is followed by word 1000561.
      var cfg = ConfigManager.GetConfig<ConfigTowerdemon>((_curPage + 1) * _pageCount);
      if (cfg != null)
      {
         _txtChapterAwardName.text = cfg.ChapterName + LanguageManager.GetWord(1000561);

         List<int> awardList = new List<int>();
         awardList = cfg.ChapterAwardList;

         int awardCount = 0;
         // An empty or null list hides the title, and the loop below then hides every pooled cell.
         if (awardList == null || awardList.Count == 0)
         {
            _txtChapterAwardName.gameObject.SetActive(false);
            awardCount = 0;
         }
         else
         {
            _txtChapterAwardName.gameObject.SetActive(true);
            awardCount = awardList.Count;
         }

         for (int i = 0; i < awardCount; i++)
         {
            TowerAwardCell cell = null;
            if (_chapterAwardCells.Count <= i)
            {
               cell = new TowerAwardCell();
               // Cloned from the drop grid's template into the chapter grid.
               cell.go = UGUITools.AddChild(_chapterAwardGridGo, _awardCellGameObject);
               _chapterAwardCells.Add(cell);
            }
            else
            {
               cell = _chapterAwardCells[i];
               cell.go.SetActive(true);
            }

            cell.templateId = awardList[i];
            // A reward is marked as got once the history maximum has reached that chapter-end
            // level.
            if (_model.historyMaxTowerNum >= cfg.ID)
            {
               cell.SetGotState(true);
            }
            else
            {
               cell.SetGotState(false);
            }
         }

         for (int i = awardCount; i < _chapterAwardCells.Count; i++)
         {
            _chapterAwardCells[i].go.SetActive(false);
         }
      }
   }

   private void LeftClickHandler(GameObject go)
   {
      // Same lower bound as dragging right, with no tween when already on page 0.
      if (_curPage >= 1)
      {
         _curPage--;
         UpdateGridPos(_curPage);

         UpdateChapterAwardListCell();// 刷新下一章节列表
      }
   }

   private void RightClickHandler(GameObject go)
   {
      // Same limits as a forward drag: a page below the total and below _maxChapter - 1.
      if (_curPage < _totalPage)
      {
         if (_curPage < _maxChapter - 1)
         {
            _curPage++;
            UpdateGridPos(_curPage);

            UpdateChapterAwardListCell();// 刷新下一章节列表
         }
         else
         {
            QuickTips.ShowErrorMsg(14007);
         }
      }
   }

   private void RankBtnClickHandler(GameObject go)
   {
      UIManager.Instance.ShowWnd<WndRankList>(27);
   }

   /// <summary>
   /// Sweep cost is the sum of SweepCost over levels curDayTowerNum+1 through historyMaxTowerNum.
   /// For example, levels 31 to 35 at 10 each cost 50, paid in the money type from const 51001. The
   /// owned amount is read before the dialog opens. Confirming checks it against the cost and
   /// either shows a shortage message with the money name or opens WndClearFight.
   /// </summary>
   private void ClearFightBtnClickHandler(GameObject go)
   {
      if (_model.historyMaxTowerNum > _model.curDayTowerNum)
      {
         var moneyCfg = ConfigManager.GetConfig<ConfigConstconfig>(51001);
         var moneyType = (int)moneyCfg.ConstValue;

         int speedMoney = 0;
         for (int i = _model.curDayTowerNum + 1; i <= _model.historyMaxTowerNum; i++)
         {
            var cfg = ConfigManager.GetConfig<ConfigTowerdemon>(i);
            if (cfg != null)
            {
               speedMoney += cfg.SweepCost;
            }
         }

         var moneyCfg1 = ConfigManager.GetConfig<ConfigItemmoney>(moneyType);
         string moneyName = "";
         if (moneyCfg1 != null)
         {
            moneyName = moneyCfg1.ItemName;
         }

         var ownMoney = ModelManager.Get<BagModel>().OwnMoney(moneyType);

         UIManager.Instance.ShowWnd<WndCommonConfirm>().SetInfo(LanguageManager.GetWord(1000042),
            LanguageManager.GetWord(712, _model.curHistoryMaxTowerCfg.ChapterName, _model.curHistoryMaxTowerCfg.MonsterName, speedMoney, moneyName), () =>
 {
    if (ownMoney < speedMoney)
    {
       QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000562), moneyName));
       return;
    }
    else
    {
       UIManager.Instance.ShowWnd<WndClearFight>();
    }
 }, null, 0, 0, ConfirmTickType.Cancel);
      }
   }

   /// <summary>
   /// Fights the next level only when its config exists and the scene allows transfer. If its
   /// standard power exceeds the player's combat, a confirmation comes first; both paths send the
   /// same fight request.
   /// </summary>
   private void FightBtnClickHandler(GameObject go)
   {
      var nextCfg = ConfigManager.GetConfig<ConfigTowerdemon>(_model.curDayTowerNum + 1);
      if (nextCfg != null)
      {
         if (!SceneControl.CanTransfer())
         {
            QuickTips.ShowErrorMsg(1018);
            return;
         }

         if (nextCfg.StandardNumber > _roleModel.SelfScenePlayer.player.combat)
         {
            UIManager.Instance.ShowWnd<WndCommonConfirm>().SetInfo(LanguageManager.GetWord(1000042),
               LanguageManager.GetWord(711, nextCfg.StandardNumber), () =>
               {
                  _model.MsgTowerDemonFight(_model.curDayTowerNum + 1);
               }, null, 0, 0, ConfirmTickType.Cancel);
         }
         else
         {
            _model.MsgTowerDemonFight(_model.curDayTowerNum + 1);
         }
      }
   }

   private void ClickClose(GameObject go)
   {
      IsVisible = false;
   }

   protected override void OnHide()
   {
      base.OnHide();
   }

   public override void Dispose()
   {
      base.Dispose();
   }

   public override void ClearOnChangeRole()
   {
      base.ClearOnChangeRole();

      // Per-role state is reset. The item view cache is emptied, so rows are rebuilt for each
      // Transform.
      _curPage = 0;
      _maxChapter = 0;
      needShowWnd = false;

      _showItemDic.Clear();
   }
}
