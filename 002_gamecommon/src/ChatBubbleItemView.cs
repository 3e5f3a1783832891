/*
 * Displays one chat-bubble fashion entry. Setting info fills in the name and item icon, shows the
 * equipped marker when the model's in-use bubble ID matches, then refreshes the red point, the
 * gray state and the star rows. The view listens for bag and chat-bubble update events: a bag
 * change only re-evaluates the red point, while a bubble data change either re-fetches this
 * entry's info from FashionModel or just redraws it. Stars are shown by narrowing two row
 * rectangles rather than by toggling individual star objects.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ChatBubbleItemView : BaseFashionItemView
{
        RectTransform _starRow1Rt;
        RectTransform _starRow2Rt;
        GameObject _starRow1GameObject;
        GameObject _starRow2GameObject;
        float _fiveStarWidth;
        float _oneStarWidth;
        ChatBubbleItemInfo _info;
        FashionModel _model;
        int _rowMaxCount = 5;
        /// <summary>
        /// The base constructor runs InitView first, so _model is still null during InitView; only
        /// code that runs later may use it.
        /// </summary>
        public ChatBubbleItemView(GameObject gameObject) : base(gameObject)
        {
                _model = ModelManager.Get<FashionModel>();
        }
        protected override void InitView()
        {
                base.InitView();
                _starRow1GameObject = GetGameObject("container/starsRow1");
                _starRow1Rt = _starRow1GameObject.transform as RectTransform;
                _starRow2GameObject = GetGameObject("container/starsRow2");
                _starRow2Rt = _starRow2GameObject.transform as RectTransform;

                // The row width is read once at init, so row 1 must be laid out at its full
                // five-star width at that point; later narrowing by SetStar does not change
                // _oneStarWidth.
                _fiveStarWidth = _starRow1Rt.rect.width;
                _oneStarWidth = _fiveStarWidth / 5;
                InitEvent();
        }

        void InitEvent()
        {
                EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
                EventManager.Regist(EventEnum.onUsingChatBubbleFashionDataUpdate, OnUsingChatBubbleFashionDataUpdate);
                EventManager.Regist(EventEnum.onChatBubbleFashionDataUpdate, OnChatBubbleFashionDataUpdate);
        }
        private void OnBagUpdate(object obj)
        {
                SetRedPoint();
        }
        private void OnUsingChatBubbleFashionDataUpdate(object obj)
        {
                DateUpdate(obj);
        }
        private void OnChatBubbleFashionDataUpdate(object obj)
        {
                DateUpdate(obj);
        }

        void DateUpdate(object obj)
        {
                if (_gameObject != null && _info != null) {
                        // The event payload must be a boxed int fashion ID, or the cast throws
                        // InvalidCastException.
                        int fashionId = (int)obj;
                        if (fashionId == _info.cfg.ID) {
                                // When the event names this entry's bubble, the info is looked up
                                // again by ID and assigned through the setter, which redraws the
                                // entry. Any other ID only redraws with the current info, for
                                // example to move the equipped marker.
                                info = _model.chatBubbleItemInfoList.Find(
                                        (ChatBubbleItemInfo itemInfo) => { return itemInfo.cfg.ID == fashionId; }
                                );
                        } else {
                                UpdateView();
                        }
                }
        }

        public ChatBubbleItemInfo info
        {
                get { return _info; }
                set
                {
                        _info = value;
                        UpdateView();
                }
        }
        void UpdateView()
        {
                // Requires a non-null _info; it is called from the info setter and from
                // DateUpdate.
                _txtName.text = _info.cfg.Name;
                _cell.templateId = _info.cfg.itemId;

                if (_model.curUsingChatBubbleId == _info.cfg.ID) {
                        _imgHadEquip.gameObject.SetActive(true);
                } else {
                        _imgHadEquip.gameObject.SetActive(false);
                }

                SetRedPoint();
                SetGray();
                SetStar();
        }

        void SetStar()
        {
                int starCount = _info.star;
                //第一行显示
                int rowNum = 0;
                // Example: 7 stars gives row 1 min(7,5)=5 and row 2 7-5=2; 3 stars gives 3 and 0;
                // 12 stars caps row 2 at 5; a negative count clamps both rows to 0.
                rowNum = Mathf.Min(starCount, _rowMaxCount);
                rowNum = Mathf.Max(rowNum, 0);
                //第二行显示
                int rowNum2 = starCount - _rowMaxCount;
                rowNum2 = Math.Max(rowNum2, 0);
                rowNum2 = Math.Min(rowNum2, _rowMaxCount);
                // With a five-star row 200 units wide, _oneStarWidth is 40, so 2 stars set that
                // row's width to 80.
                UIUtil.SetWidth(_starRow1Rt, rowNum * _oneStarWidth);
                UIUtil.SetWidth(_starRow2Rt, rowNum2 * _oneStarWidth);
        }

        protected override void SetGray()
        {
                // Grays the whole container when the bubble is not owned.
                UGUITools.SetGray(_containerGameObject, !_info.isGet);
        }
        void SetRedPoint()
        {
                if (_imgRedPoint == null) {
                        return;
                }

                // An owned bubble shows the red point when a star upgrade is possible; an unowned
                // one shows it when the bubble can be unlocked.
                if (_info.isGet) {
                        //已经解锁了
                        if (_info.CheckCanUpgradeStar()) {
                                _imgRedPoint.gameObject.SetActive(true);
                        } else {
                                _imgRedPoint.gameObject.SetActive(false);
                        }
                } else {
                        bool hadRedPoint = _info.CheckFashionCanUnlock();
                        _imgRedPoint.gameObject.SetActive(hadRedPoint);
                }

        }
}
