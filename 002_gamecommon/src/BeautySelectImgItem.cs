/*
 * Controls one slot in the photo-selection grid. Null data makes it an empty slot that shows only
 * the add button. Non-null data shows the photo, the delete button and the check-state text.
 * Clicking add passes the slot to addCallback, and clicking delete asks the beauty model to drop
 * the slot's entry.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class BeautySelectImgItem : BaseSubView
{
    GameObject _addBtn;
    Text _stateTxt;
    Image _photo;
    GameObject _delBtn;
    
    BeautyImageData _data;
    public Action<BeautySelectImgItem> addCallback;
    
    protected override void InitView()
    {
        base.InitView();
        _addBtn = GetGameObject("addBtn");
        _stateTxt = GetComponent<Text> ("stateTxt");
        _photo = GetComponent<Image>("photo");
        _delBtn = GetGameObject("delBtn");
        UIButton.Get(_addBtn)._onClick = OnAddBtnClick;
        UIButton.Get(_delBtn)._onClick = OnDelBtnClick;
    }

    public void SetData(BeautyImageData data)
    {
        _data = data;
        // The add button and the three photo widgets are switched in opposite directions, so a
        // slot shows either add or a photo, never both.
        _addBtn.SetActive(null == data);
        _photo.gameObject.SetActive(!(null == data));
        _delBtn.gameObject.SetActive(!(null == data));
        _stateTxt.gameObject.SetActive(!(null == data));
        // A sprite is built only once the entry's texture exists; an entry that is still
        // downloading shows an empty photo.
        if (_data != null && null != _data._texture)
        {
            _stateTxt.text = LanguageManager.GetWord (1000320)+ ImgUploadUtil.GetImgCheckStateStr(data.checkState );
            _photo.sprite = UGUITools.CreateSprite(data._texture);

            Debug.Log(string.Format("sprite width {0}  height {1}",_photo.rectTransform.rect.width,_photo.rectTransform.rect.height));
        }
        else
        {
            _photo.sprite = null;
        }
    }
    public void Clear()
    {
        _data = null;
        if (null != _photo.sprite)
        {
            // Passing true lets DestroyImmediate also destroy the sprite asset.
            GameObject.DestroyImmediate (_photo.sprite ,true);
        }
        _photo.sprite = null;
    }
    void OnAddBtnClick(GameObject go)
    {
        if (addCallback != null)
        {
            addCallback(this);
        }
    }
    void OnDelBtnClick(GameObject go)
    {
        if (_data != null)
        {
            ModelManager.Get<BeautyModel>().DelSelfUploadData(_data);
        }
    }
    public void Reset()
    {
        // Reset only turns the slot back into an add slot; Clear is the method that destroys the
        // sprite.
        SetData(null);
    }
}
