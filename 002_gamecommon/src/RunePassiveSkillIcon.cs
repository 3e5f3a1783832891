/*
 * Shows one rune set bonus. Assigning a ConfigRunesuit to info checks whether enough socketed
 * runes of at least its quality exist, builds the tooltip text and loads the icon, grayed while
 * the bonus is locked. The icon repeats this check on every rune item or hole update event. A
 * click opens the skill tip window with the cached text. Dispose removes both event listeners, and
 * RunePanel calls it when the role changes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class RunePassiveSkillIcon
{
    private GameObject _gameObject;
    private Image _imgIcon;

    private ConfigRunesuit _configRuneSuit;
    private bool _unlock;

    private RuneModel _runeModel;
    private StringBuilder _contentSB;

    public RunePassiveSkillIcon(GameObject gameObject) {
        _gameObject = gameObject;
        _runeModel = ModelManager.Get<RuneModel>();

        _contentSB = new StringBuilder();

        InitView();
    }

    private void InitView() {
        _imgIcon = this.GetComponent<Image>("icon0");
        UIEventListener.Get(_gameObject)._onClick = ClickHandler;
        EventManager.Regist(EventEnum.OnRuneItemInfoUpdate, OnRuneItemInfoUpdate);
        EventManager.Regist(EventEnum.OnRuneHoleItemInfoUpdate, OnRuneHoleItemInfoUpdate);
    }

    private void ClickHandler(GameObject go) {
        // For a 1280×720 UI, this position is (465, 160).
        Vector2 pos = new Vector2(GlobalDefine.UI_WIDTH / 2f - 175f, GlobalDefine.UI_HEIGHT / 2f - 200f);
        // info must be set first; with a null config, reading Name throws.
        UIManager.Instance.GetWndIntance<WndSkillItemTip>().Show(_configRuneSuit.Name, _contentSB.ToString(), _configRuneSuit.Icon, pos);
    }
    private void OnRuneItemInfoUpdate(object obj) {
        _unlock = Unlock();
        if (_configRuneSuit != null) {
            UpdateView();
        }
    }

    private void OnRuneHoleItemInfoUpdate(object obj) {
        _unlock = Unlock();
        if (_configRuneSuit != null) {
            UpdateView();
        }
    }

    /// <summary>
    /// Counts socketed runes whose quality is at least Quality and compares the count with Num.
    /// With Num 4, three such runes give false and four give true; without a config the result is
    /// false.
    /// </summary>
    private bool Unlock() {
        if (_configRuneSuit != null) {
            int type = _configRuneSuit.Quality;
            int needCount = _configRuneSuit.Num;
            int count = _runeModel.GetInsertHoleRuneItemInfoListByMoreOrEqualQuality(type).Count;
            if (count >= needCount) {
                return true;
            } else {
                return false;
            }
        } else {
            return false;
        }
    }

    public ConfigRunesuit info {
        get { return _configRuneSuit; }
        set {
            _configRuneSuit = value;
            _unlock = Unlock();
            if (_configRuneSuit != null) {
                UpdateView();
            }
        }
    }

    private void UpdateView() {
        // The builder is emptied so that repeated updates do not append to the old text.
        _contentSB.Remove(0, _contentSB.Length);
        List<string> attrList = AttriUtil.GetAttriStrList(_configRuneSuit.AttrList, "+" , true);
        for (int i = 0; i < attrList.Count; i++) 
        {
            string attr = attrList[i];
            attr = attr + "\t\t";
            // Each attribute is followed by two tabs, and every second one (i = 1, 3, 5) also gets
            // a newline, so three attributes give "a\t\tb\t\t\nc\t\t".
            if (i != 0 && (i + 1) % 2 == 0) {
                attr = attr + "\n";
            }
            _contentSB.Append(attr);
        }
        if (!_unlock) {
            // For a locked bonus, the requirement text is built from Num and the quality's name,
            // so runeQualityNameDic must contain that quality.
            _contentSB.Append(string.Format(LanguageManager.GetWord(1001918), _configRuneSuit.Num, _runeModel.runeQualityNameDic[_configRuneSuit.Quality]));
        }

        // The icon name is passed as the last argument to the ui/skillicon load. Whether the icon
        // is grayed depends on _unlock at the moment the callback runs.
        ResourceManager.LoadAsset("ui/skillicon", (UnityEngine.Object obj, string p) => 
        {
            UGUITools.SetSprite(_imgIcon, obj as Sprite);
            if (_unlock) 
            {
                UGUITools.SetGray(_imgIcon.gameObject, false);
            } 
            else 
            {
                UGUITools.SetGray(_imgIcon.gameObject, true);
            }
        },_configRuneSuit.Icon);
    }

    private T GetComponent<T>(string path) where T : Component {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }
    private GameObject GetGameObject(string path) {
        return UGUITools.Find(_gameObject, path);
    }

    public void Dispose() 
    {
        EventManager.UnRegist(EventEnum.OnRuneItemInfoUpdate, OnRuneItemInfoUpdate);
        EventManager.UnRegist(EventEnum.OnRuneHoleItemInfoUpdate, OnRuneHoleItemInfoUpdate);

    }
    
}
