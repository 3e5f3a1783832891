/*
 * Shows one player's line in the Moba battle result list. SetGo caches the head, MVP marker and
 * text fields once. SetInfo writes the report's name, kills, assists and deaths, and turns the row
 * back on if a pooled row was hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class MobaTeamerResultItemView
{
    GameObject _go;
    GameObject _mvpGo;
    Image _head;

    Text _name;
    Text _lev;
    Text _numkill;
    Text _numassistant;
    Text _numDie;

    #region public api
    public void SetGo(GameObject go)
    {
        _go = go;
        _head = UGUITools.GetComponent<Image>(_go, "head");
        _mvpGo = UGUITools.Find(_go, "mvp");
        _name = UGUITools.GetComponent<Text>(_go, "name");
        _lev = UGUITools.GetComponent<Text>(_go, "lev");
        _numkill = UGUITools.GetComponent<Text>(_go, "numkill");
        _numassistant = UGUITools.GetComponent<Text>(_go, "numassistant");
        _numDie = UGUITools.GetComponent<Text>(_go, "numDie");
    }
    public void SetActive(bool active)
    {
        _go.SetActive(active);
    }
    public void SetInfo(MobaBattleReportInfo info)
    {
        if (null == _go)
        {
            return;
        }
        if (!_go.activeSelf)
        {
            _go.SetActive(true);
        }

        // The MVP marker shows only when is_mvp is greater than zero.
        _mvpGo.SetActive(info.is_mvp > 0);
        _name.text = info.name;
        // Counts are written with plain ToString, so 0 kills shows as "0".
        _numkill.text = info.kill_player_num.ToString();
        _numassistant.text = info.assist_num.ToString();
        _numDie.text = info.dead_times.ToString();
    }
    #endregion
}
