/*
 * Attribute list panel shared by the rune views. SetItemsList clears the rows, writes one row per
 * attribute and buff through WingUtil, fills the level and fight-value labels, and returns the
 * level. Rows are pooled in txtList and addressed by the running counter coutAtt, so they are
 * reused across refreshes. The fight value also updates whenever the rune fight-value event fires.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using System.Collections.Generic;

public class RunesAttText : DailyActivityItemBase
{
    public GameObject _go;
    Text txtName;
    Text txtLv;
    Text txtFight;
    Text txtskillatt;
    public int Index;

    List<WingTxtPropItem> txtList = new List<WingTxtPropItem>();

    GameObject _gridTxtGo;
    GameObject _TxtGo;


    RunesModel _runesModel;
    int coutAtt;
    public RunesAttText(GameObject _gameObject, int index) : base(_gameObject, index)
    {
        this.gameObject = _gameObject;
        this._index = index;
        _runesModel = ModelManager.Get<RunesModel>();
        EventManager.Regist(EventEnum.OnRunesFightValueChange, OnRunesFightValueChange);
        InitView();
    }
    protected virtual void InitView()
    {
        _gridTxtGo = GetGameObject("scrollbase/grid");
        _TxtGo = GetGameObject("scrollbase/grid/item");
        _TxtGo.SetActive(false);
        txtskillatt = this.GetComponent<Text>("txtother");
        txtLv = this.GetComponent<Text>("txtAllLv");
        txtFight = this.GetComponent<Text>("fightValue/txtFightValue");
    }

    public int SetItemsList(SyncMap listData)
    {
        // The counter restarts at zero, so rows are refilled from the first pooled item.
        coutAtt = 0;

        ClearAttText();
        int lv = 0;

        listData.GetMapIEnumerator();
    
        Dictionary<int, int> ff  = new Dictionary<int, int>();
        List<int> buffid = new List<int>();

        foreach (KeyValuePair<int, int> item in ff)
        {
            int att1 = item.Key;
            int val1 = item.Value;
            string sff = "";
            ConfigAttributedefinenew x = ConfigManager.GetConfig<ConfigAttributedefinenew>(att1);
            if (x != null && x.attriFormat == 2)
            {
                // Format 2 values are divided by 100 and shown as a percent: 1500 shows as "15%",
                // and integer division also turns 1550 into "15%".
                sff = (val1 / 100) + "%";
            }
            else
            {

                sff = val1.ToString();
            }
            WingUtil.CheckAttBase(att1, sff, coutAtt, _gridTxtGo, _TxtGo, txtList);
            coutAtt++;

        }

        for (int i = 0; i < buffid.Count; i++)
        {
            ConfigBuffconfig  bufx = ConfigManager.GetConfig<ConfigBuffconfig>(buffid[i]);
            if (bufx != null)
            {
                // Buffs missing from config are skipped and take no row.
                WingUtil.CreateBuffEffectTextAttri(bufx.Desc, coutAtt, _gridTxtGo, _TxtGo, txtList);
                coutAtt++;
            }
        }



        txtLv.text = string.Format(LanguageManager.GetWord(1001881), lv);
        // The fight value comes from the model's rune score, not from the rows built above.
        txtFight.text = _runesModel.runeScore.ToString();
        return lv;

    }

    void OnRunesFightValueChange(object obj)
    {
        if (txtFight != null)
            txtFight.text = _runesModel.runeScore.ToString();
    }

    void CheckAttTitle(string strName, string value,string name1)
    {
        WingTxtPropItem item = null;
        // Past the end of the pool a new row is created; otherwise the pooled row at the counter
        // is shown again and reused.
        if (coutAtt >= txtList.Count)
        {
            item = WingUtil.CreateTxtPropItemBase(_gridTxtGo, _TxtGo,txtList);
        }
        else
        {
            item = txtList[coutAtt];
            item.gameObject.SetActive(true);
        }
        item.SetNameAndValue(strName, value, "", name1);
        coutAtt++;

    }

    private void ClearAttText()
    {
        // Rows are blanked, not hidden, so a shorter list leaves empty rows still active.
        txtskillatt.text = string.Empty;
        foreach (var item in txtList)
        {
            item.SetNameAndValue(string.Empty, string.Empty, "", "");
        }
    }


    public void Dispose()
    {
       
    }
}
