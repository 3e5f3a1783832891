/*
 * Runs the chat-bubble tab of a fashion panel built on BaseFashionPanel. It lists bubbles in a
 * recycled scroll, tracks the selected one in FashionModel.curSelectFashionChatBubbleItemInfo, and
 * draws that selection's name, preview sprite, star slots, owned stars, red point, unlock or
 * upgrade cost and attribute preview. Clicking an entry changes the selection and redraws the
 * panel, and events for bag and bubble data changes redraw the parts they affect. Star icons and
 * attribute rows come from pools that grow by cloning templates and are reused by toggling their
 * active state. The button handlers check the selection and its cost, then send unlock/upgrade or
 * use requests through FashionModel, and hiding resets the model's default selection.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class ChatBubblePanel : BaseFashionPanel
{
        Image _imgCenter;
        GameObject _starBgGo; //five star template
        GameObject _starGo; //five star template
        GameObject _starBgGridGo;
        GameObject _starGridGo;
        List<GameObject> _starBgGameObjectList = new List<GameObject>();
        List<GameObject> _starGameObjectList = new List<GameObject>();
        /// <summary>
        /// Scratch list reused by UpdateAttriItemView and cleared before each fill.
        /// </summary>
        List<AttriInfo> nextUnlockAttriInfoList = new List<AttriInfo>();
        public ChatBubblePanel(GameObject gameObject) : base(gameObject)
        {

        }

        /// <summary>
        /// Subscribes the same three events as each ChatBubbleItemView; RemoveEvent must unregister
        /// the same handler delegates for them to detach.
        /// </summary>
        protected override void AddEvent()
        {
                EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
                EventManager.Regist(EventEnum.onUsingChatBubbleFashionDataUpdate, OnUsingChatBubbleFashionDataUpdate);
                EventManager.Regist(EventEnum.onChatBubbleFashionDataUpdate, OnChatBubbleFashionDataUpdate);
        }
        protected override void RemoveEvent()
        {
                EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
                EventManager.UnRegist(EventEnum.onUsingChatBubbleFashionDataUpdate, OnUsingChatBubbleFashionDataUpdate);
                EventManager.UnRegist(EventEnum.onChatBubbleFashionDataUpdate, OnChatBubbleFashionDataUpdate);
        }

        protected override void InitView()
        {
                base.InitView();
                _imgCenter = GetComponent<Image>("left/rawImage");
                _starBgGo = GetGameObject("star/starBg/star1");
                // The templates are hidden, so only their clones in the grids are visible.
                _starBgGo.SetActive(false);
                _starBgGridGo = GetGameObject("star/starBg");
                _starGo = GetGameObject("star/star/star1");
                _starGo.SetActive(false);
                _starGridGo = GetGameObject("star/star");
        }
        /// <summary>
        /// These handlers read curSelectFashionChatBubbleItemInfo without a null check (only
        /// UpdateCostView checks it), so a selection must exist while the events are registered.
        /// </summary>
        void OnBagUpdate(object obj)
        {
                SetUnlockOrUpgradeRedPoint();
        }
        void OnUsingChatBubbleFashionDataUpdate(object obj)
        {
                UpdateCostView();
                UpdateAttriItemView();
                SetUnlockOrUpgradeRedPoint();
        }
        void OnChatBubbleFashionDataUpdate(object obj)
        {
                UpdateCostView();
                UpdateAttriItemView();
                UpdateStarView();
                SetUnlockOrUpgradeRedPoint();
        }

        /// <summary>
        /// The scroll reuses item transforms. Each transform gets one ChatBubbleItemView, created
        /// the first time it appears and cached in _showFashionItemDic, which is then rebound to
        /// the info at index. _showFashionItemMap maps a bubble ID to the view last bound to it,
        /// and a recycled view also stays under its old ID, which is why DefaultSelectView checks
        /// the ID again.
        /// </summary>
        protected override void OnRightScrollChange(Transform trans, int index)
        {
                if (!_showFashionItemDic.ContainsKey(trans)) {
                        var initItemView = new ChatBubbleItemView(trans.gameObject);
                        initItemView.clickCallback = ChatBubbleItemFashionClickCallback;
                        _showFashionItemDic.Add(trans, initItemView);
                }
                ChatBubbleItemView initFashionView = _showFashionItemDic[trans] as ChatBubbleItemView;
                ChatBubbleItemInfo info = _fashionItemInfoList[index] as ChatBubbleItemInfo;

                if (_showFashionItemMap.ContainsKey(info.cfg.ID)) {
                        _showFashionItemMap[info.cfg.ID] = initFashionView;
                } else {
                        _showFashionItemMap.Add(info.cfg.ID, initFashionView);
                }

                initFashionView.info = info;
                //用于在UGUIScrollRect一个元件滚动控件打开情况下单击，当一个元件滚动控件关闭时，再打开该元件滚动控件，重新从子节点取回来的数据是默认显示的数据。因此要在打开元件滚动控件中调用选中状态
                if (_currentFashionItemInfo != null) {
                        initFashionView.Select(false);
                        ChatBubbleItemInfo tmpInfo = _currentFashionItemInfo as ChatBubbleItemInfo;
                        if (tmpInfo.cfg.ID == initFashionView.info.cfg.ID) {
                                initFashionView.Select(true);
                                _currentFashionItem = initFashionView;
                        }
                }
        }

        /// <summary>
        /// Clears the old entry's frame, records the new entry in the panel and in FashionModel,
        /// then redraws the detail area. UpdateView must come after the model assignment because it
        /// reads the model's selection.
        /// </summary>
        private void ChatBubbleItemFashionClickCallback(BaseFashionItemView itemView)
        {
                var tmpView = itemView as ChatBubbleItemView;
                if (_currentFashionItem != null) {
                        _currentFashionItem.Select(false);
                }
                _currentFashionItem = tmpView;
                _currentFashionItemInfo = tmpView.info;
                _currentFashionItem.Select(true);

                _fashionModel.curSelectFashionChatBubbleItemInfo = _currentFashionItemInfo as ChatBubbleItemInfo;
                UpdateView();
                UpdateCostView();
                UpdateAttriItemView();
        }

        void UpdateCenterImage()
        {

                string iconName = "ui/chat";
                ResourceManager.AddRef(iconName);
                // The reference is added before loading, and the center image gets the sprite
                // named BubbleRes + "_self" from "ui/chat" inside the load callback rather than
                // directly in this method.
                ResourceManager.LoadAsset(iconName, (UnityEngine.Object obj, string p) =>
                {
                        UGUITools.SetSprite(_imgCenter, obj as Sprite);
                }, _fashionModel.curSelectFashionChatBubbleItemInfo.cfg.BubbleRes + "_self");
        }
        void UpdateStarBgView()
        {
                // Shows one background slot per possible star (StarLimit). Example: with a pool of
                // 3 and a limit of 5, 2 more are cloned, the 3 existing slots are activated and
                // none are hidden; with a pool of 5 and a limit of 2, slots 0–1 are activated and
                // 2–4 hidden. Clones added in this call are not explicitly activated here.
                int needUpdateCount = _fashionModel.curSelectFashionChatBubbleItemInfo.cfg.StarLimit;
                int initStarBGCount = _starBgGameObjectList.Count;

                if (needUpdateCount > initStarBGCount) {
                        for (int i = initStarBGCount; i < needUpdateCount; i++) {
                                GameObject starBgGameObject = UGUITools.AddChild(_starBgGridGo, _starBgGo);
                                _starBgGameObjectList.Add(starBgGameObject);
                        }
                }
                for (int i = 0; i < needUpdateCount && i < initStarBGCount; i++) {
                        GameObject starBgGameObject = _starBgGameObjectList[i];
                        starBgGameObject.SetActive(true);
                }

                // The pool is recounted after growing so the hide loop covers all of it.
                initStarBGCount = _starBgGameObjectList.Count;
                //template init must be false
                for (int i = needUpdateCount; i < initStarBGCount; i++) {
                        GameObject starBgGameObject = _starBgGameObjectList[i];
                        starBgGameObject.SetActive(false);
                }
        }
        void UpdateStarView()
        {
                // Same pooling for filled stars, driven by the selection's current star count:
                // existing stars below the count are activated, missing ones are cloned from the
                // hidden template, and the rest of the pool is hidden.
                int needUpdateStarNum = _fashionModel.curSelectFashionChatBubbleItemInfo.star;
                //template init must be false
                int initStarNum = _starGameObjectList.Count;
                for (int i = 0; i < needUpdateStarNum; i++) {
                        if (i >= initStarNum) {
                                GameObject starGameObject = UGUITools.AddChild(_starGridGo, _starGo);
                                _starGameObjectList.Add(starGameObject);
                        } else {
                                _starGameObjectList[i].SetActive(true);
                        }
                }
                initStarNum = _starGameObjectList.Count;
                for (int i = needUpdateStarNum; i < initStarNum; i++) {
                        GameObject starGameObject = _starGameObjectList[i];
                        starGameObject.SetActive(false);
                }
        }
        void SetUnlockOrUpgradeRedPoint()
        {
                bool isGet = _fashionModel.curSelectFashionChatBubbleItemInfo.isGet;
                bool hadRedPoint = _fashionModel.curSelectFashionChatBubbleItemInfo.CheckFashionCanUnlock();
                bool hadUpgrade = _fashionModel.curSelectFashionChatBubbleItemInfo.CheckCanUpgradeStar();
                // When owned, the red point means an upgrade is possible; when not owned, it means
                // an unlock is possible. Both checks run either way.
                if (isGet) {
                        _imgRedPoint.gameObject.SetActive(hadUpgrade);
                } else {
                        _imgRedPoint.gameObject.SetActive(hadRedPoint);
                }
        }
        void DefaultSelectView()
        {
                int fashionId = _fashionModel.curSelectFashionChatBubbleItemInfo.cfg.ID;
                // Does nothing while the selected bubble has no bound view.
                if (!_showFashionItemMap.ContainsKey(fashionId)) { return; }
                var findFashionView = _showFashionItemMap[fashionId];
                // A view in the map may have been recycled to another bubble, so its info ID must
                // still match before it becomes the current selection.
                if (findFashionView != null && (findFashionView as ChatBubbleItemView).info.cfg.ID == fashionId) {

                        if (_currentFashionItem != null) {
                                _currentFashionItem.Select(false);
                        }
                        _currentFashionItem = findFashionView;
                        _currentFashionItemInfo = (_currentFashionItem as ChatBubbleItemView).info;
                        _currentFashionItem.Select(true);
                }
        }

        void UpdateView()
        {
                // Draws, in order, the name, preview, star slots, stars and red point; each step
                // reads the model's selection, which must be non-null.
                _txtName.text = _fashionModel.curSelectFashionChatBubbleItemInfo.cfg.Name;
                UpdateCenterImage();
                UpdateStarBgView();
                UpdateStarView();
                SetUnlockOrUpgradeRedPoint();
        }

        void UpdateCostView()
        {
                if (_fashionModel.curSelectFashionChatBubbleItemInfo == null) {
                        return;
                }

                // Owned and at top star: there is nothing left to pay, so the cost block is
                // hidden. Owned below top: the next star's cost is shown as an upgrade and the
                // operation type is set to Coloring. Not owned: the first star's cost is shown as
                // an unlock.
                if (_fashionModel.curSelectFashionChatBubbleItemInfo.isGet && _fashionModel.curSelectFashionChatBubbleItemInfo.IsUpgradeTopStar()) {
                        _costGo.SetActive(false);
                        return;
                }

                _costGo.SetActive(true);
                if (_fashionModel.curSelectFashionChatBubbleItemInfo.isGet) {
                        _txtCostDes.text = "升星消耗";
                        _txtAttriPanelBtnName.text = "升星";
                        _curClothOpreateType = CurClothOpreateType.Coloring;
                        UpdateItemCellView(_fashionModel.curSelectFashionChatBubbleItemInfo.GetNextLvChatBubbleStarCfg().Cost, true);
                } else {
                        _txtCostDes.text = "解锁消耗";
                        _txtAttriPanelBtnName.text = "解锁";
                        _curClothOpreateType = CurClothOpreateType.Unlock;
                        UpdateItemCellView(_fashionModel.curSelectFashionChatBubbleItemInfo.firstFashionChatBubbleStarCfg.Cost, true);
                }
        }
        void UpdateAttriItemView()
        {
                // The fight value and the rows come from the current star's attributes; a null
                // list hides every row.
                var attriInfoList = _fashionModel.curSelectFashionChatBubbleItemInfo.GetCurStarAttriInfoList();
                int fightValue = Util.CaculateFightValueByAttriItemInfoList(attriInfoList, 0);
                _txtFightValue.text = fightValue.ToString();
                if (attriInfoList == null) {
                        for (int i = 0; i < _upgradeAttriPreViewItemList.Count; i++) {
                                _upgradeAttriPreViewItemList[i].SetActive(false);
                        }
                        return;
                }
                // Rows are pooled like the stars: indices past the pool are cloned from the
                // template, existing rows are reactivated, and leftover rows are hidden after the
                // loop.
                for (int i = 0; i < attriInfoList.Count; i++) {
                        UpgradeAttriPreViewItem item;
                        if (i >= _upgradeAttriPreViewItemList.Count) {
                                GameObject attriItemGameObject = UGUITools.AddChild(_attriGridGo, _attriItemTemplateGo);
                                item = new UpgradeAttriPreViewItem(attriItemGameObject, true);
                                _upgradeAttriPreViewItemList.Add(item);
                        } else {
                                item = _upgradeAttriPreViewItemList[i];
                                item.SetActive(true);
                        }
                        var attriInfo = attriInfoList[i];
                        //1.当前值  2. 加成值  3.决定着加成值后面的颜色是显示绿色还是红色
                        string attriName = AttriUtil.GetAttriNameAndValue(attriInfo.attriId, attriInfo.attriValue, ":");
                        string nextStarUnlockAttriValue = "";
                        ConfigFashionbubblestar nextUnlockStarConfig = _fashionModel.curSelectFashionChatBubbleItemInfo.GetNextLvChatBubbleStarCfg();
                        //Lv满了不会显示next属性
                        if (_fashionModel.curSelectFashionChatBubbleItemInfo.isGet) {
                                if (nextUnlockStarConfig != null) {
                                        nextUnlockAttriInfoList.Clear();
                                        AttriUtil.GetAttriInfoList(nextUnlockStarConfig.attribute, nextUnlockAttriInfoList);
                                        AttriInfo nextStarAttriInfo = nextUnlockAttriInfoList.Find(
                                                (AttriInfo attriItemInfo) => { return attriItemInfo.attriId == attriInfo.attriId; }
                                        );
                                        if (nextStarAttriInfo != null) {
                                                nextStarUnlockAttriValue = (nextStarAttriInfo.attriValue - attriInfo.attriValue).ToString();
                                        }
                                }
                        }
                        if (string.IsNullOrEmpty(nextStarUnlockAttriValue)) {
                                item.SetArrowActive(false);
                        } else {
                                item.SetArrowActive(true);
                        }
                        item.SetInfo(attriName, nextStarUnlockAttriValue);
                }
                for (int i = attriInfoList.Count; i < _upgradeAttriPreViewItemList.Count; i++) {
                        _upgradeAttriPreViewItemList[i].SetActive(false);
                }
        }
        protected override void UpdateFashionItemInfoList()
        {
                _fashionItemInfoList.Clear();
                List<ChatBubbleItemInfo> sortedInfoList = _fashionModel.chatBubbleItemInfoList;
                // Sorted with equipped first, then owned, then higher config ID first;
                // OrderByDescending on a bool puts true before false.
                sortedInfoList = sortedInfoList.
                        OrderByDescending<ChatBubbleItemInfo, bool>((ChatBubbleItemInfo info) => { return info.isEquip; }).
                        ThenByDescending<ChatBubbleItemInfo, bool>((ChatBubbleItemInfo info) => { return info.isGet; }).
                        ThenByDescending<ChatBubbleItemInfo, int>((ChatBubbleItemInfo info) => { return info.cfg.ID; }).ToList();
                for (int i = 0; i < sortedInfoList.Count; i++) {
                        ChatBubbleItemInfo info = sortedInfoList[i];
                        // Hidden bubbles (IsHiding not 0) are left out unless they are owned or
                        // the bag holds at least one of their item.
                        if (info.cfg.IsHiding == 0 || info.isGet) {
                                _fashionItemInfoList.Add(info);
                        } else {
                                int itemTemplateId = info.cfg.itemId;
                                int ownedNum = _bagModel.Pack.NumOf(itemTemplateId);
                                if (ownedNum > 0) {
                                        _fashionItemInfoList.Add(info);
                                }
                        }
                }
        }
        protected override void GoToColoringBtnClickHandler(GameObject go)
        {
                // Checks run in order: a selection exists, it is not at top star, and the next
                // level's cost is covered; each failure shows a tip and stops. With no next-level
                // config nothing is sent, and the same request is used for both unlocking and
                // upgrading.
                if (_fashionModel.curSelectFashionChatBubbleItemInfo == null) {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1000599));
                        return;
                }
                if (_fashionModel.curSelectFashionChatBubbleItemInfo.IsUpgradeTopStar()) {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1000602));
                        return;
                }
                //判断item是否足够
                ConfigFashionbubblestar nextLvConfig = _fashionModel.curSelectFashionChatBubbleItemInfo.GetNextLvChatBubbleStarCfg();
                if (nextLvConfig != null) {
                        bool hadCost = ItemUtil.ItemsEnougth(nextLvConfig.Cost);
                        if (!hadCost) {
                                QuickTips.ShowMsg(LanguageManager.GetWord(1000604));
                                return;
                        }
                        _fashionModel.MsgRequestUnlockOrUpgradeChatBubbleFashion(_fashionModel.curSelectFashionChatBubbleItemInfo.cfg.ID);
                }
        }
        protected override void SwitchClothBtnClickHandler(GameObject go)
        {
                // Equipping needs a selection and an owned bubble; otherwise an error tip is shown
                // and no request is sent.
                if (_currentFashionItemInfo == null) {
                        return;
                }
                if (!_fashionModel.curSelectFashionChatBubbleItemInfo.isGet) {
                        QuickTips.ShowErrorMsg(400005);
                        return;
                }
                _fashionModel.MsgRequestUseChatBubbleFashion(_fashionModel.curSelectFashionChatBubbleItemInfo.cfg.ID);
        }
        protected override void OnShow()
        {
                // Base OnShow runs first, then the selection is matched to a visible entry before
                // the detail area is drawn.
                base.OnShow();
                DefaultSelectView();
                UpdateView();
                UpdateCostView();
                UpdateAttriItemView();
        }
        protected override void OnHide()
        {
                base.OnHide();
                // Leaves the model's selection at whatever ResetFashionChatBubbleDefaultSelectInfo
                // sets, which the next OnShow then reads.
                _fashionModel.ResetFashionChatBubbleDefaultSelectInfo();
        }


}
