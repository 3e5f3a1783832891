/*
 * Represents one bag item row in the formation level-up list and tracks how many units of it the
 * player has picked to spend as experience. Assigning info copies the item's count, name and icon
 * into the row and resets the pick to zero. After that, curNum keeps the remaining-count label and
 * the minus button in step. The owning window supplies the click handlers, which are bound to the
 * icon and minus buttons; both buttons are renamed to the item template ID.
 */
using System;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class FormationLevUpItem : BaseFormationItem
{
    private int _id;
    private Text _numTxt;
    private Image _iconImg;
    private Button _subBtn;
    private Button _iconBtn;
    private Text _nameTxt;
    /// <summary>
    /// Units of this item in the bag, copied from info.count, and the upper bound for the pick.
    /// </summary>
    private int _sumNum;
    private int _curNum;
    private ItemInfo _info; //装备数据
    private int _exp;

    private Action<GameObject> _subBtnClick;
    private Action<GameObject> _iconBtnClick;

    public Text nameTxt
    {
        get { return _nameTxt; }
    }
    public int sumNum
    { 
        get { return _sumNum; }
    }

    public int curNum
    {
        get { return _curNum; }
        // Values above sumNum + 1 are ignored and negatives become 0. The label shows sumNum minus
        // the pick, floored at 0. With sumNum 3, a value of 2 shows "1" and reveals the minus
        // button, 0 shows "3" and hides it, and 5 is dropped.
        set
        {
            if (value > _sumNum + 1)
            {
                return;
            }
            _curNum = value <= 0 ? 0 : value;
            int temp = _curNum >= _sumNum ? _sumNum : _curNum;
            _subBtn.gameObject.SetActive(_curNum > 0);
            _numTxt.text = (_sumNum - temp).ToString();
        }
    }

    public ItemInfo info //不为0等级的功法
    {
        get { return _info; }
        set
        {
            if (value == null)
                return;
            _info = value;
            _iconBtn.gameObject.name = _info.template.ID.ToString();
            _subBtn.gameObject.name = _info.template.ID.ToString();
            UpdateItem();
        }
    }

    public int exp
    {
        get { return _exp; }
        set
        {
            _exp = value;
        }
    }

    public Action<GameObject> subBtnClick
    {
        set
        {
            _subBtnClick = value;
            UIEventListener.Get(_subBtn.gameObject)._onClick = _subBtnClick;
        }
    }

    public Action<GameObject> iconBtnClick
    {
        set
        {
            _iconBtnClick = value;
            UIEventListener.Get(_iconBtn.gameObject)._onClick = _iconBtnClick;
        }
    }


    public FormationLevUpItem(GameObject go)
        : base(go)
    {
        
    }

    public override void UpdateItem()
    {
        _id = _info.templateId;
        _sumNum = _info.count;
        // Resetting through the setter, rather than the field, refreshes the label and the minus
        // button for the new count.
        curNum = 0;
        _nameTxt.text = _info.template.ItemName;
        Singleton<SpriteManager>.instance.LoadSprite(_info.template.Icon, (UnityEngine.Object o, string p) =>
        {
            Sprite sp = o as Sprite;
            UGUITools.SetSprite(_iconImg, sp);
        });
    }

    protected override void InitView()
    {
        base.InitView();
        _numTxt = GetComponent<Text>("text");
        _iconImg = GetComponent<Image>("icon");
        _subBtn = GetComponent<Button>("subBtn");
        _iconBtn = GetComponent<Button>("iconBtn");
        _nameTxt = GetComponent<Text>("name");
        // Before any info is set, sumNum is 0, so this hides the minus button and shows "0".
        curNum = 0;
    }
}
