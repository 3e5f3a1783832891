/*
 * Builds a weekday header cell: Init picks a language entry by the cell's index, and ShowCurData
 * highlights the cell whose index equals the current day.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActivityWeekTitleItem : DailyActivityItemBase
{

    UnityEngine.UI.Text txtContent;
    UnityEngine.UI.Image bgCur;
    public ActivityWeekTitleItem(GameObject _gameObject, int index):base(_gameObject, index)
    {
        this.gameObject = _gameObject;
        Init();
    }

    void Init()
    {
        bgCur = GetComponent<Image>("bg");
        txtContent = GetComponent<Text>("txt");
        // This entry stays for any index outside 1 to 7; indices 1 to 7 each replace it with their
        // own entry.
        string skey = LanguageManager.GetWord(1000555);
        switch (_index)
        {
            case 1:
                skey = LanguageManager.GetWord(1000518); break;
            case 2:
                skey = LanguageManager.GetWord(1000519); break;
            case 3:
                skey = LanguageManager.GetWord(1000520); break;
            case 4:
                skey = LanguageManager.GetWord(1000521); break;
            case 5:
                skey = LanguageManager.GetWord(1000522); break;
            case 6:
                skey = LanguageManager.GetWord(1000523); break;
            case 7:
                skey = LanguageManager.GetWord(1000524);
                // Only the index 7 cell hides its titleFengexian object.
                GetGameObject("titleFengexian").SetActive(false);
                break;
        }
        txtContent.text = skey;
    }

    public override void ShowCurData(int curDay)
    {
        bgCur.gameObject.SetActive(_index == curDay);
    }
}
