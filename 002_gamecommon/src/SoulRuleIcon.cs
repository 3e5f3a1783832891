/*
 * Displays one soul-skill slot. SetInfo takes a config, reads its description config, and locks
 * the slot when the player's level is below OpenLevel. UpdateView then fills in the name, level,
 * red point and icon. Selection, in-use and lock state are kept in fields and can be set before
 * InitView, which applies them to the widgets it finds. Level-change and upgrade events refresh
 * the slot until OnDispose unregisters them.
 */
using System;
using UnityEngine;

public class SoulRuleIcon : BaseSubView
{
	UnityEngine.UI.Image _selectImage;
	UnityEngine.UI.Image _skillIcon;
    UnityEngine.UI.Image _lockImage;
	UnityEngine.UI.Image _useImage;
	UnityEngine.UI.Image _redPointImage;
    UnityEngine.UI.Text _nameTxt;
    UnityEngine.UI.Text _lvTxt;
	public int exp;
	/// <summary>
	/// Invoked with this icon when an unlocked slot is clicked.
	/// </summary>
	public Action<SoulRuleIcon> callback;
	public ConfigNeigongconfig template;
	public ConfigNeigongdecs desTemplate;
    int _openLv;
    SkillLearnModel _model;

    bool _isUse;
	public bool isUse
	{
		set{
			// Returns early on an unchanged value, so the widget is toggled only when the state
			// really changes.
			if(_isUse == value)
				return;
			_isUse = value;
			if(_useImage){
				_useImage.gameObject.SetActive(_isUse);
			}
		}
		get{
			return _isUse;
		}
	}

	bool _isSelect;
	/// <summary>
	/// Set-only; when true, the selection image shows.
	/// </summary>
	public bool IsSelect
	{
		set{
			if(_isSelect == value)
				return;
			_isSelect = value;
			if(_selectImage){
				_selectImage.gameObject.SetActive(_isSelect);
			}
		}
	}

	bool _isLocked;
	public bool isLocked
	{
		set{
			// Runs on every assignment, even an unchanged value, so locking always clears the
			// selection.
			_isLocked = value;
			SetLocked(_isLocked);
		}
	}

	protected override void InitView ()
	{
		base.InitView ();
		_selectImage = GetComponent<UnityEngine.UI.Image>("selected0");
		// Applies any selection or use state that was set before the view existed.
		_selectImage.gameObject.SetActive(_isSelect);
		_skillIcon = GetComponent<UnityEngine.UI.Image>("icon0");
		_lockImage = GetComponent<UnityEngine.UI.Image>("lock0");
		_lockImage.gameObject.SetActive (false);
        _nameTxt = GetComponent<UnityEngine.UI.Text>("name0");
        _lvTxt = GetComponent<UnityEngine.UI.Text>("lv");
		_useImage  = GetComponent<UnityEngine.UI.Image>("useIcon");
		_useImage.gameObject.SetActive(_isUse);
		_redPointImage  = GetComponent<UnityEngine.UI.Image>("redPoint");
		_redPointImage.gameObject.SetActive(false);
		UIButton.Get(gameObject)._onClick = OnClickHandler;
        _model = ModelManager.Get<SkillLearnModel>();
	}

	protected override void InitEvent ()
	{
		base.InitEvent ();
        EventManager.Regist(EventEnum.OnNeedUpgradeSoulSkill, OnNeedUpgradeSoulSkill);
		EventManager.Regist (EventEnum.OnChangeMyLevel,UpdateLv);
	}

    private void UpdateLv(object obj)
    {
        // These handlers skip work once the view object is gone; OnDispose removes them.
        if(_gameObject!=null&&desTemplate!=null)
        {
            _openLv = desTemplate.OpenLevel;
            int level = RoleControl.MainRole.RoleBaseData.SyncData.player.level;
            // Example: player level 29 with OpenLevel 30 gives a locked slot; level 30 unlocks it.
            if(level>=_openLv)
            {
                this.isLocked = false;
            }
            else
            {
                this.isLocked = true;
            }
			this.UpdateView();
        }

    }

	private void OnNeedUpgradeSoulSkill(object data)
	{
        if(_gameObject!=null)
        {
		    this.SetRedPointState();
        }
	}

	
	void SetLocked(bool locked)
	{
		// Comparing to _isSelect first avoids a redundant setter call.
		if(locked)//被锁状态下应该取消选中状态
		{

			if(_isSelect)
				IsSelect = false;
		}
	}

	public void SetInfo(ConfigNeigongconfig template)
	{
		if(template == null)
		{
			// Locks the slot without calling UpdateView, so the widgets keep their previous
			// contents.
			isLocked = true;
			return ;
		}
		this.template = template;
		this.desTemplate = ConfigManager.GetConfig<ConfigNeigongdecs> (template.NeiGongId);
        _openLv = desTemplate.OpenLevel;
		int level = RoleControl.MainRole.RoleBaseData.SyncData.player.level;
        if(level>=_openLv)
        {
			this.isLocked = false;
        }
        else
        {
			this.isLocked = true;
        }
		this.UpdateView();

	}


	void UpdateView()
    {
        if(_isLocked)
        {
            _lvTxt.gameObject.SetActive(false);
            if(desTemplate!=null)
            {
                // A locked slot shows a formatted message with the opening level in place of the
                // name and hides the level text.
                _nameTxt.text = string.Format(LanguageManager.GetWord(1000263),desTemplate.OpenLevel);
            }
           
        }
        else
        {
            _lvTxt.gameObject.SetActive(true);
            _nameTxt.text = desTemplate.Name;
			_lvTxt.text = template.Level.ToString();
        }

		SetRedPointState ();
		// desTemplate is used without a null check here, so SetInfo with a non-null template must
		// have run first.
		LoadSprite (desTemplate.Res);
	}

	void SetRedPointState()
	{
		if(_redPointImage == null) return ;
		// The red point shows only while the model reports that this soul skill can be upgraded.
		if(_model.CheckSoulSkillCanUpgradeById(template.NeiGongId)) {//说明是可以升级的
			_redPointImage.gameObject.SetActive(true);
		}else {
			_redPointImage.gameObject.SetActive(false);
		}
	}

	void LoadSprite(string name)
	{
		ResourceManager.LoadAsset("ui/skillicon", (obj, p)=>{
			UGUITools.SetSprite(_skillIcon,obj as Sprite);
			// The greying uses the lock state as it is when the load finishes.
			UGUITools.SetGray(_skillIcon.gameObject,_isLocked);
			
		}, name);

	}

	void OnClickHandler(GameObject go)
	{
		if(_isLocked)
        {
            if(desTemplate!=null)
			    QuickTips.ShowMsg(LanguageManager.GetWord(236,desTemplate.OpenLevel));
            return;
        }
		IsSelect = true ;
		if(callback!=null)
			callback (this);
	}

	public void Clear()
	{
		// Deselects and drops the callback so the icon can be reused.
		IsSelect = false;
		callback = null ;
	}

	public override void OnDispose()
	{
		base.OnDispose();
		// Removes both handlers registered in InitEvent.
		EventManager.UnRegist(EventEnum.OnNeedUpgradeSoulSkill, OnNeedUpgradeSoulSkill);
		EventManager.UnRegist(EventEnum.OnChangeMyLevel, UpdateLv);
	}

}
