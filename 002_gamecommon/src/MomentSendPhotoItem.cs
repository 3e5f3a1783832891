/*
 * One slot in the photo picker for a new moment. Empty slots show an add button; filled slots show
 * the photo and a delete button. Every user action goes out through the public callbacks. Upload
 * starts the image's upload with the mask full and shrinks the mask as progress reports arrive.
 * SetInfo activates the slot, resets the mask, and names the GameObject after the image index, or
 * null when there is no image.
 */
using UnityEngine;
using UnityEngine.UI;

public class MomentSendPhotoItem : BaseSubView
{
	private GameObject _addGo;
	private GameObject _delGo;
	private Image _photoImg;
	private Image _mask;

	public System.Action onAddCallback;
	public System.Action<MomentUploadImageData> onDelCallback;
	public System.Action<MomentUploadImageData> OnUpload;
	public System.Action<MomentSendPhotoItem> OnPhotoCallback;

	MomentUploadImageData _imageData;

	protected override void InitView()
	{
		base.InitView();

		_addGo = GetGameObject("add");
		_delGo = GetGameObject("delete");
		_mask = GetComponent<Image>("mask");
		// The mask starts empty and the photo and delete button start hidden, so a new slot looks
		// like an empty add slot.
		_mask.fillAmount = 0;
		_photoImg = GetComponent<Image>("photo");
		_photoImg.gameObject.SetActive(false);

		UIButton.Get(_addGo)._onClick = AddClick;
		UIEventListener.Get(_delGo)._onClick = DelClick;
		UIEventListener.Get(_photoImg.gameObject)._onClick = OnPhotoClick;

		_delGo.SetActive(false);
	}

	private void OnPhotoClick(GameObject go)
	{
		if (_imageData == null)
		{
			return;
		}
		if (OnPhotoCallback != null)
		{
			OnPhotoCallback(this);
		}
	}

	private void UpdateProcess(float process)
	{
		// Progress runs toward 1 and the fill shrinks with it; for example, progress 0.25 leaves
		// fill at 0.75.
		_mask.fillAmount = 1 - process;
	}

	public void Upload()
	{
		// The mask starts full even with no image data, in which case no upload starts.
		_mask.fillAmount = 1;
		if (_imageData != null)
		{
			_imageData.onProcess = UpdateProcess;
			// Completion goes straight to the owner's OnUpload callback with the image data.
			_imageData.onLoaded = OnUpload;
			_imageData.Upload();
		}
	}

	private void AddClick(GameObject go)
	{
		if (onAddCallback != null)
		{
			onAddCallback();
		}
		
	}

	private void DelClick(GameObject go)
	{
		if (onDelCallback != null)
		{
			// Passes the current image data, which is null for an empty slot.
			onDelCallback(_imageData);
		}
	}

	public void SetInfo(MomentUploadImageData data)
	{
		if (!isActive)
		{
			isActive = true;
		}

		_imageData = data;
		_mask.fillAmount = 0;

		if (_imageData == null)
		{
			_addGo.SetActive(true);
			_delGo.SetActive(false);
			_photoImg.gameObject.SetActive(false);
			gameObject.name = "null";
			return;
		}

		gameObject.name = data.index.ToString();
		_addGo.SetActive(false);
		_delGo.SetActive(true);
		// The photo object is shown in both branches. Only a fully loaded image (bytes, texture
		// and sprite) replaces its sprite; otherwise the sprite it already had stays.
		if (data.sourceBytes != null && data.texture != null &&data.sprite!=null)
		{
			_photoImg.gameObject.SetActive(true);
			_photoImg.sprite = data.sprite;
		}
		else
		{
			_photoImg.gameObject.SetActive(true);
		}
	}
	Texture2D _texture;

	private void SetImgTexture(byte[] img)
	{
		if (_texture != null)
		{
			// The earlier texture is destroyed before a new one is made. LoadImage resizes the 2x2
			// texture to the decoded image's size.
			UnityEngine.Object.Destroy(_texture);
			_texture = null;
		}

		_texture = new Texture2D(2, 2);
		_texture.LoadImage(img);
		Sprite sp = Sprite.Create(_texture, new Rect(0, 0, _texture.width, _texture.height), new Vector2(0.5f, 0.5f));
		_photoImg.sprite = sp;
	}
}
