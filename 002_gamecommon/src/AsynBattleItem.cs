/*
 * Drives one row of a battle-record list: it finds the name text and two background images under
 * the row's GameObject and shows one background or the other by whether the row index is even.
 * RefuseData fills the text from a MirrorFightRecord, and ResetData blanks it. Setting Index
 * re-applies the background, so a row that is reused at a new position keeps the alternating
 * pattern.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class AsynBattleItem
{
    public GameObject gameObject;
    Text txtName;

    Image bg1;
    Image bg2;

    int _index;
    public int Index
    {
        set
        {
            _index = value;
            setBg();
        }

    }

    public AsynBattleItem(GameObject _gameObject, int index)
    {
        gameObject = _gameObject;
        _index = index;
        Init();
    }

    void Init()
    {
        txtName = GetComponent<Text>("txtName");
        bg1 = GetComponent<Image>("imgT1");
        bg2 = GetComponent<Image>("imgT2");

        setBg();
    }

    void setBg()
    {
        // Even indices show bg1 and odd indices show bg2. For example, index 3 gives 3 % 2 == 1,
        // so bg2 is shown.
        bg1.gameObject.SetActive(_index % 2 == 0);
        bg2.gameObject.SetActive(!(_index % 2 == 0));
    }

    public void ResetData()
    {
        txtName.text = "";
    }

    public void RefuseData(MirrorFightRecord fightData)
    {
        // Picks one of four format strings: fight_mode 2 uses 13010 or 13011, and any other mode
        // uses 13012 or 13013, each chosen by whether result is 1.
        int languageId = 13010;
        if (fightData.fight_mode == 2)
        {
            if (fightData.result == 1)
            {
                languageId = 13010;
            }
            else
            {
                languageId = 13011;
            }
        }
        else
        {
            if (fightData.result == 1)
            {
                languageId = 13012;
            }
            else
            {
                languageId = 13013;
            }
        }
        string _txt = LanguageManager.GetWord(languageId);
        // If the chosen language entry is empty, a shared fallback format is used instead.
        if (string.IsNullOrEmpty(_txt))
        {
            _txt = LanguageManager.GetWord(1000135);
        }
        // The format receives the enemy name as {0} and the arena cup count as {1}.
        txtName.text = string.Format(_txt, fightData.enemy_name, fightData.current_arena_cup);
    }

    protected T GetComponent<T>(string path) where T : UnityEngine.MonoBehaviour
    {
        // The path is resolved relative to the row's own GameObject.
        Transform t = gameObject.transform.FindChild(path);
        T o = t.GetComponent<T>();
        return o;
    }

}
