/*
 * One slot in a team list. SetInfo stores a teamer record and shows the slot only when the record
 * is non-null. Once the slot's GameObject exists, it fills in the name, head icon and career icon.
 * The career sprite arrives through CareerIconCallback, which assigns it and resizes the image to
 * the sprite's native size.
 */
using UnityEngine;
using UnityEngine.UI;

public class MobaMainItemView : UIViewBase
{
	game_common.net_msg.MobaTeamerData _info;
	GameObject _goCareer;
	Image _icon;
	Image _empty;
	Image _imgCareer;
	Text _name;

	public MobaMainItemView () : base (true)
	{
	}

	protected override void OnInit ()
	{
		_icon = Find<Image> ("icon");
		_empty = Find<Image> ("empty");
		_name = Find<Text>("name");
		// The head icon is drawn at 80% scale. Names overflow horizontally instead of wrapping, so
		// long names stay on one line.
		_icon.transform.localScale = new Vector3 (0.8f,0.8f,0.8f);
		_name.horizontalOverflow = HorizontalWrapMode.Overflow;
		_goCareer = Find ("career");
		_imgCareer = Find<Image> ("career/careericon");
	}

	public void SetInfo (game_common.net_msg.MobaTeamerData info)
	{
		_info = info;
		IsVisible = null != _info;
		if (_info == null) {
			return;
		}
		if (!IsVisible) {
			IsVisible = true;
		}

		// If the slot's GameObject has not been created yet, only the data is kept and the widgets
		// are left untouched.
		if (null == CachedGo) {
			return;
		}

		bool bNull = null == _info;
		_icon.enabled = !bNull;
		_empty.enabled = bNull;
		_goCareer.SetActive (!bNull);
		if (bNull) {
			_name.text = string.Empty;
		} else {
			_name.text = _info.name;
			HeaderUtil.SetHeadIcon (_icon, _info.modelid);
			CareerUtil.GetCareerIconSprite (_info.career, CareerIconCallback);
		}
	}

	/// <summary>
	/// obj is cast with as, so a non-Sprite asset reaches SetSprite as null.
	/// </summary>
	void CareerIconCallback (Object obj, string p)
	{
		Sprite sprite = obj as Sprite;
		UGUITools.SetSprite (_imgCareer, sprite);
		_imgCareer.SetNativeSize ();
	}
}
