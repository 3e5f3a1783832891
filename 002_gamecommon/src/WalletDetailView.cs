/*
 * Wraps one row of the wallet detail list. The constructor looks up the row's child widgets by
 * path. SetInfo stores one take record and fills in the name, the time, the amount, the head icon
 * and the "best" marker. It then sets the currency icon from the money config for the given type.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;

public class WalletDetailView {
    private GameObject _go;
    private Image _headerIcon;
    private Text _timeText;
    private Text _nameText;
    private Text _jinbiCountText;
    private Text _bestText;
    private game_common.net_msg.TakePlayer _info;
    private bool _isMost;
    private IconHelper _moneyIcon;
    private int _moneyType;

    public WalletDetailView(GameObject go)
    {
        _go = go;
        InitView();
    }

    private void InitView()
    {
        _headerIcon = UGUITools.GetComponent<Image>(_go, "commonHeader/headerIcon");
        _nameText = UGUITools.GetComponent<Text>(_go, "nameText");
        _timeText = UGUITools.GetComponent<Text>(_go, "timeText");
        _jinbiCountText = UGUITools.GetComponent<Text>(_go, "getJinBiCountText");
        _bestText = UGUITools.GetComponent<Text>(_go, "bestText");
        Image moneyIconImg = UGUITools.GetComponent<Image>(_go, "jinbiIcon");
        _moneyIcon = new IconHelper(moneyIconImg);
    }

    public void SetInfo(game_common.net_msg.TakePlayer info, bool isMost,int moneyType= 1)
    {
        _info = info;
        _isMost = isMost;
        // With a null record the texts keep their old values, but the currency icon is still
        // updated below.
        if (_info != null)
        {
            UpdateView();
        }
        _moneyType = moneyType;

        // The money config is looked up by _moneyType. specialIcon[0] gets a "ui/" prefix to form
        // the path, and specialIcon[1] is passed as the second argument.
        ConfigItemmoney configSilver = ConfigManager.GetConfig<ConfigItemBase>(_moneyType) as ConfigItemmoney;
        _moneyIcon.SetIcon("ui/"+configSilver.specialIcon[0], configSilver.specialIcon[1]);
    }

    private void UpdateView()
    {
        _nameText.text = _info.head_show.player_name;
        _timeText.text = Util.ConvertUTCTimeToStringTime(_info.time);
        _jinbiCountText.text = _info.money_num.ToString();

        // The best marker is shown only when the caller flags this row with isMost.
        _bestText.gameObject.SetActive(_isMost);
		HeaderUtil.SetHeadIcon(_headerIcon,_info.head_show.head_id,ImageShape.Square);
    }

    /// <summary>
    /// Reads false and ignores writes when no GameObject is attached.
    /// </summary>
    public bool Active
    {
        get
        {
            if (_go == null)
                return false;
            return _go.activeSelf;
        }
        set
        {
            if (_go == null)
                return;
            _go.SetActive(value);
        }
    }
}
