/*
 * Displays one passive-skill slot (icon, level text and a tooltip string) and keeps it current.
 * The constructor finds the child widgets and registers a click handler and a skill-level-change
 * handler. SetInfo, or that event handler, stores a config and calls UpdateView, which rebuilds
 * the tooltip text and reloads the icon. A null config means the slot is locked: the level-1
 * config for the slot is shown instead, greyed out. Dispose must be called to unregister the event
 * handler.
 */
using UnityEngine;
using System.Text;
 
public class PassiveSkillIcon
{
	GameObject _gameObject;
	UnityEngine.UI.Image _imgIcon;
	UnityEngine.UI.Image _imgSelect;
	UnityEngine.UI.Text _txtLv;

	/// <summary>
	/// Slot index passed to every SkillLearnModel lookup for this icon.
	/// </summary>
	int _place ;
	bool _unlock ;
	/// <summary>
	/// First value of the level-1 config's condition list, shown while the slot is locked.
	/// </summary>
	int _unlockLv;
	int _nextUnlockLv;
	ConfigPassiveskill _passiveSkillCfg ;
	SkillLearnModel _model;
	/// <summary>
	/// Tooltip text, cleared and rebuilt on each UpdateView and read when the icon is clicked.
	/// </summary>
	StringBuilder _contentSB;

	public PassiveSkillIcon(GameObject gameObject,int place)
	{
		_gameObject = gameObject;
		_place = place;
		_model = ModelManager.Get<SkillLearnModel>();
		_contentSB = new StringBuilder();
		InitView();

	}

	void InitView()
	{
		_imgIcon = GetComponent<UnityEngine.UI.Image>("icon0");
		_imgSelect = GetComponent<UnityEngine.UI.Image>("selected0");
		_txtLv = GetComponent<UnityEngine.UI.Text>("level0");

		UIEventListener.Get(_gameObject)._onClick = ClickHandler;

		// The handler is registered here and removed in Dispose; it checks _gameObject before use.
		EventManager.Regist(EventEnum.onSkillLevelInfoChange,OnSkillLevelInfoChange);
	}

	public void Dispose()
	{
		EventManager.UnRegist(EventEnum.onSkillLevelInfoChange,OnSkillLevelInfoChange);
	}

	void ClickHandler(GameObject go){
		// Reads _passiveSkillCfg.skillid, so SetInfo must have run before the first click.
		UIManager.Instance.GetWndIntance<WndSkillItemTip>().Show(_contentSB.ToString(),_passiveSkillCfg.skillid);
	}

	void OnSkillLevelInfoChange(object obj)
	{
		if(_gameObject!=null){
			// The model returns the config for this slot, and a null result sends UpdateView down
			// the locked branch.
			ConfigPassiveskill passiveSkillCfg = _model.GetPassiveSkillByPlace(_place);
			SetInfo(passiveSkillCfg);
		}
	}

	public void SetInfo(ConfigPassiveskill passiveSkillCfg)
	{
		this._passiveSkillCfg = passiveSkillCfg;
		UpdateView();
	}

	void UpdateView()
	{
		// No config means locked, so the level-1 entry supplies the description, icon and unlock
		// level; after this line _passiveSkillCfg is no longer null.
		if(_passiveSkillCfg == null){ 
			_unlock = false ;
			_passiveSkillCfg = _model.GetPassiveSkillByPlaceAndLv(_place,1);
			// The condition is a comma-separated int list and only its first entry is used; for
			// example "10,3" gives an unlock level of 10.
			_unlockLv = StringUtil.FormatStr2IntList(_passiveSkillCfg.condition,',')[0];
		}else {
			_unlock = true ;
		}

		_contentSB.Remove(0,_contentSB.Length);
		if(!_unlock)
			_contentSB.Append(LanguageManager.GetWord(1002000));
		if(!string.IsNullOrEmpty(_passiveSkillCfg.description))
			_contentSB.Append(_passiveSkillCfg.description);
		// At the top level this lookup returns null, so nextDesc stays empty and _nextUnlockLv
		// keeps its previous value.
		ConfigPassiveskill nextConfig = _model.GetPassiveSkillByPlaceAndLv(_place,_passiveSkillCfg.level+1);
		string nextDesc = "";
		if(nextConfig != null){
			nextDesc = nextConfig.description;
			_nextUnlockLv = StringUtil.FormatStr2IntList(nextConfig.condition,',')[0];
		}

		if(!_unlock){
			// Format arguments are unlock level, model total skill level, then unlock level again.
			_contentSB.Append(string.Format(LanguageManager.GetWord(1002001),
			                                _unlockLv,_model.skillTotalLv,_unlockLv));
		}else if(!string.IsNullOrEmpty(nextDesc)){//解锁并且没有达到满级状态

			_contentSB.Append(LanguageManager.GetWord(1002002));
			_contentSB.Append(nextDesc);
			_contentSB.Append(string.Format(LanguageManager.GetWord(1002003),_nextUnlockLv,
			                                _model.skillTotalLv,_nextUnlockLv));
		}
			


		_txtLv.text = _passiveSkillCfg.level.ToString();
		string iconName = ConfigManager.GetConfig<ConfigSkillconfig>(_passiveSkillCfg.skillid).IconName;
		// The load is asynchronous; the callback reads _unlock when it runs and greys the icon
		// only for locked slots.
		ResourceManager.LoadAsset("ui/skillicon", (obj, p)=>{
			UGUITools.SetSprite(_imgIcon,obj as Sprite);
			if(_unlock){
				UGUITools.SetGray(_imgIcon.gameObject,false);
			}else{
				UGUITools.SetGray(_imgIcon.gameObject);
			}
		}, iconName);

	}

	 T GetComponent<T>(string path) where T: Component
	{
		return UGUITools.GetComponent<T>(_gameObject, path);
	}

	GameObject GetGameObject(string path)
	{
		return UGUITools.Find(_gameObject, path);
	}
}
