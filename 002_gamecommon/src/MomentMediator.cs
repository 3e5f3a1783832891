/*
 * Wraps a MomentView and records the previous left and right view types whenever they change, so a
 * back action can return to them. The publish and back button checks read the view's current right
 * type directly.
 */
using UnityEngine;

    public class MomentMediator
    {
        public MomentView view;
        
        public MomentRightViewType rightType
        {
            get
            {
                return view.rightType;
            }
            set
            {
                _lastRightType = view.rightType;
                view.rightType = value;
            }
        }

        public MomentLeftViewType leftType
        {
            get
            {
                return view.leftType;
            }
            set
            {
                _lastLeftType = view.leftType;

                // An empty left panel is never remembered: None becomes RoleInfo, so going back
                // shows role info rather than nothing.
                if (_lastLeftType== MomentLeftViewType.None)
                {
                    _lastLeftType = MomentLeftViewType.RoleInfo;
                }
                view.leftType = value;
            }
        }

        public MomentRightViewType _lastRightType;
        public MomentLeftViewType _lastLeftType;

        /// <summary>
        /// Records the previous type like the rightType setter, but lets the caller decide whether
        /// the view sends its change message.
        /// </summary>
        public void SetRightViewType(MomentRightViewType rightType, bool sendMsg)
        {
            _lastRightType = view.rightType;
            view.SetRightViewType(rightType,sendMsg);
        }

        public bool ShowPublishBtn()
        {
            return view.rightType == MomentRightViewType.FriendCricle;
        }

        public bool ShowBackBtn()
        {
            return view.rightType == MomentRightViewType.Personal || view.rightType == MomentRightViewType.Publish || view.rightType == MomentRightViewType.SingleNotice;
        }
    }
