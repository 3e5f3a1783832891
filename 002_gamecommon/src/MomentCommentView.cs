/*
 * Lays out the comments under one moment. MomentCommentView stacks pooled MomentCommentItemView
 * rows from the top down, tracking the running height in its public height field, then places a
 * fold/unfold button below them. Each item builds rich text with linked sender and receiver names
 * and sizes itself to that text. An item hides its text when both its top and bottom points fall
 * outside the scroll rect. The fold button only flips the moment's state and sends an event with
 * the row index; it does not redo the layout itself. Clicking a comment opens a copy/delete menu
 * for the player's own comments, or a reply window otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

class MomentCommentView : BaseSubView
{
	private List<MomentCommentItemView> _itemList = new List<MomentCommentItemView>();

	private GameObject _itemGo;

	/// <summary>
	/// Rebuilt from zero on every SetComments call: each shown row's height plus a 6-unit gap, plus
	/// a gap and the button when the button is shown.
	/// </summary>
	public float height;

	/// <summary>
	/// Copied into each item only when CreateItem runs, so items created earlier keep the value
	/// they were given; the same holds for scrollRt.
	/// </summary>
	public System.Action<uint> OnNameClickCallback;

	public RectTransform scrollRt;

	private RectTransform _zhanBtnRt;

	private Text _zhanBtnTxt;

	protected override void InitView()
	{
		base.InitView();
		_itemGo = GetGameObject("commentItem");
		_itemGo.SetActive(false);
		_zhanBtnRt = GetGameObject("zhankaiDi").GetComponent<RectTransform>();
		_zhanBtnTxt = GetComponent<Text>("zhankaiDi/Text");
		UIButton.Get(_zhanBtnRt.gameObject)._onClick = OnZhanBtnClick;
	}

	private void OnZhanBtnClick(object obj)
	{
		// The Hide state has no toggle. The state lives on the shared MomentItemData, so it
		// survives rebuilds of this view.
		if (_moment.commentState == MomentCommentState.Hide)
		{
			return;
		}
		if (_moment.commentState == MomentCommentState.Fold)
		{
			_moment.commentState = MomentCommentState.Unfold;
		}
		else if (_moment.commentState == MomentCommentState.Unfold)
		{
			_moment.commentState = MomentCommentState.Fold;
		}
		EventManager.Send(EventEnum.OnMomentsCommentUpdate, _index);
	}

	/// <summary>
	/// Re-runs visibility culling on active rows only; pooled rows that are inactive are skipped.
	/// </summary>
	public void CheckScroll()
	{
		for (int i = 0; i < _itemList.Count; i++)
		{
			if (_itemList[i].isActive)
			{
				_itemList[i].CheckItemShow();
			}
		}
	}

	private MomentItemData _moment;

	private int _index;

	public void SetComments(MomentItemData moment, int index)
	{
		_moment = moment;
		_index = index;
		// Folded moments show only MomentUtil.CommentHideLength rows, and every other state shows
		// all comments. For example, a folded moment with 10 comments and a limit of 3 lays out 3
		// rows.
		int length = moment.commentState == MomentCommentState.Fold ? MomentUtil.CommentHideLength : moment.comments.Count;
		RefreshComments(length);
		_zhanBtnRt.gameObject.SetActive(!(moment.commentState == MomentCommentState.Hide));
		if(moment.commentState != MomentCommentState.Hide)
		{
			// A 6-unit gap, then the button at that offset, then the button's own height, so
			// height ends below the button.
			height += 6;
			UIUtil.SetY(_zhanBtnRt, -height);
			height += _zhanBtnRt.rect.height;
		}

		// In the Hide state the button text is left as it was.
		if (_moment.commentState == MomentCommentState.Unfold)
		{
			_zhanBtnTxt.text = LanguageManager.GetWord(1001610);
		}
		if (_moment.commentState == MomentCommentState.Fold)
		{
			_zhanBtnTxt.text = LanguageManager.GetWord(1001611);
		}
	}

	private void RefreshComments(int count)
	{
		// Each row is placed at y = -height before its own height plus 6 is added. For example,
		// rows 30 and 50 tall land at 0 and -36, leaving height at 92.
		height = 0;
		for (int i = 0; i < count; i++)
		{
			MomentCommentItemView item;
			// The pool grows only when more rows are needed than ever before. Surplus rows are
			// deactivated in the loop below, not destroyed.
			if (i >= _itemList.Count )
			{
				item = CreateItem();
			}
			else
			{
				item = _itemList[i];
			}
			item.SetComment(_moment.comments[i], _moment);
			UIUtil.SetY(item.rectTransfrom, -height);
			item.isActive=true;

			height += item.height + 6;
		}

		for (int i = count; i < _itemList.Count; i++)
		{
			_itemList[i].isActive = false;
		}
	}

	private MomentCommentItemView CreateItem()
	{
		// Clones the hidden commentItem template as a child of this view.
		GameObject go = UGUITools.AddChild(this.gameObject, _itemGo);
		MomentCommentItemView view = new MomentCommentItemView();
		view.scrollRt = scrollRt;
		view.OnNameClickCallback = OnNameClickCallback;
		view.gameObject = go;
		_itemList.Add(view);
		return view;
	}

}

class MomentCommentItemView : BaseSubView
{
	private ExtendTextII _commentTxt;
	private CommentData _comment;
	private MomentItemData _moment;

	public System.Action<uint> OnNameClickCallback;

	public RectTransform scrollRt;

	protected override void InitView()
	{
		base.InitView();
		_commentTxt = UGUITools.AddMissingComponent<ExtendTextII>(GetGameObject("commentTxt"));
		_commentTxt.SetFontSize(24);
		_commentTxt.OnClick = OnTextClick;
		_commentTxt.OnPicClick = OnPicClick;
		UIUtil.SetWidth(_commentTxt.rectTransform, 466);
		_commentTxt.SetColor(ColorUtil.Colors[8], "0d7a0b");
		_commentTxt.useDefaultLinkColor = false;
		// Clicks that hit no link open the same menu as a click on the content.
		_commentTxt.notHrefLinkAreaClickCallBack = OnBgClick;
		_commentTxt.SetAnchor(TextAnchor.UpperLeft);
	}

	void OnBgClick()
	{
		OnContentClick();
	}

	public float height
	{
		get
		{
			// Returns zero until both a comment and the text component exist.
			if (_comment == null || _commentTxt == null)
			{
				return 0;
			}
			return _commentTxt.preferredHeight;
		}
	}

	public void SetComment(CommentData comment, MomentItemData moment)
	{
		_comment = comment;
		_moment = moment;
		StringBuilder sb = new StringBuilder();
		// With no sender, the comment is stored but the text keeps whatever it showed before, and
		// nothing below runs.
		if(string.IsNullOrEmpty(_comment.send_player_name))
		{
			Log.LogError("评论 发送人为空");
			return;
		}
		if (!string.IsNullOrEmpty(_comment.send_player_name))
		{
			// needSpace is true only when no receiver part will follow the sender's name.
			bool needSpace = string.IsNullOrEmpty(_comment.receive_player_name);
			string linkTag = "momentComment";
			// Names from another server get an empty tag, so they never carry the momentComment
			// tag that OnTextClick reacts to.
			if (!MomentUtil.IsSameServer(_comment.server_id))
			{
				linkTag = "";
			}
			//自己
			if (comment.send_player_id == RoleModel.PlayerId)
			{
				// The local player's own name is replaced by a localized word instead of the
				// stored name.
				sb.Append(MomentItemData.GetLinkedNameText(linkTag, _comment.send_player_id, LanguageManager.GetWord(1001612), needSpace));
			}
			else
			{
				sb.Append(MomentItemData.GetLinkedNameText(linkTag, _comment.send_player_id, _comment.send_player_name, needSpace));
			}
		}

		if (!string.IsNullOrEmpty(comment.receive_player_name))
		{
			string linkTag = "momentComment";
			if (!MomentUtil.IsSameServer(_comment.server_id))
			{
				linkTag = "";
			}
			//自己
			if (comment.receive_player_id == RoleModel.PlayerId)
			{
				sb.Append(LanguageManager.GetWord(1001613) + MomentItemData.GetLinkedNameText(linkTag, _comment.receive_player_id, LanguageManager.GetWord(1001612), false));
			}
			else
			{
				sb.Append(LanguageManager.GetWord(1001613) + MomentItemData.GetLinkedNameText(linkTag, _comment.receive_player_id, _comment.receive_player_name, false));
			}
		}
		// The content is tagged momentContent, which routes clicks on it to OnContentClick.
		sb.Append(MomentItemData.GetCommentString("momentContent", 0, _comment.comments));
		// Emotion codes are replaced before the rich text is set. The rect is then resized to the
		// preferred height, which the height property also reports.
		_commentTxt.SetRichText(MessageDecodeUtil.ReplaceEmotionStr(sb.ToString()));
		UIUtil.SetHeight(_commentTxt.rectTransform, _commentTxt.preferredHeight);
		CheckItemShow();
	}

	private void OnTextClick(string tag, string[] paramArr)
	{
		if (tag == "momentComment")
		{
			// The first link parameter is parsed as the player id.
			uint playerId = StringUtil.Str2UInt(paramArr[0]);
			if(OnNameClickCallback != null)
			{
				OnNameClickCallback(playerId);
			}
		}
		if(tag == "momentContent")
		{
			OnContentClick();
		}
	}

	private void OnContentClick()
	{
		CommentData cd = _comment;
		// Own comments get a copy/delete menu placed near the mouse; other comments open the reply
		// window addressed to the sender.
		if (cd.send_player_id == RoleModel.PlayerId)
		{
			List<MenuBtnInfo> infos = new List<MenuBtnInfo>();
			MenuBtnInfo info = new MenuBtnInfo()
			{
				text = LanguageManager.GetWord(1001614),
				clickCallBack = CopyHandler,
			};
			infos.Add(info);
			info = new MenuBtnInfo()
			{
				text = LanguageManager.GetWord(1001608),
				clickCallBack = DelCommentHandler,
			};
			infos.Add(info);
			Vector2 mousePos = (Vector2)PositionUtil.ScreenPos2UIPos( Input.mousePosition);
			// Converts the UI position into an offset from the UI center, then shifts it by 150
			// and 80. For example, with UI_WIDTH 1280, x 900 gives an offset of 260 and a final x
			// of 410.
			float offsetx = mousePos.x - GlobalDefine.UI_WIDTH / 2;
			float offsety = mousePos.y - GlobalDefine.UI_HEIGHT / 2;
			// cd is the object the two handlers below cast back to CommentData.
			ViewManager.Get<WndButtonsMenu>().Show(cd, infos, offsetx + 150, offsety + 80);
		}
		else
		{
			ViewManager.Get<WndMomentComment>().Show(_moment.uid, cd.send_player_name, cd.send_player_id);
		}
	}

	private void CopyHandler(object obj)
	{
		CommentData cd = obj as CommentData;
		Util.CopyText(cd.comments);
	}

	private void DelCommentHandler(object obj)
	{
		CommentData cd = obj as CommentData;
		// The request names the moment by uid and the comment by comment_id.
		ModelManager.Get<MomentModel>().MsgReqCancelCommentsMoments(_moment.uid, cd.comment_id);
	}
	//点击图片暂不做处理，打开菜单
	private void OnPicClick(string tag, string[] param)
	{
		OnContentClick();
	}

	/// <summary>
	/// Tests the text's position, and a point preferredHeight below it, against the scroll rect.
	/// The text is hidden only when neither point is inside, so a row partly in view stays shown.
	/// </summary>
	public void CheckItemShow()
	{
		Vector2 pos1 = RectTransformUtility.WorldToScreenPoint(Main.Instance.UICamera, _commentTxt.rectTransform.position);
		Vector2 pos2 = pos1;
		pos2.y -= _commentTxt.preferredHeight;
		if (!RectTransformUtility.RectangleContainsScreenPoint(scrollRt, pos1, Main.Instance.UICamera)
			&& !RectTransformUtility.RectangleContainsScreenPoint(scrollRt, pos2, Main.Instance.UICamera))
		{
			_commentTxt.gameObject.SetActive(false);
		}
		else
		{
			_commentTxt.gameObject.SetActive(true);
		}

	}

}
