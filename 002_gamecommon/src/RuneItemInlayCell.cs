/*
 * Rune icon for an inlay hole. It adds a lock image, a description text and the root Toggle, and
 * keeps clicks enabled. It takes its hole identity from the configuration passed to SetDataConfig,
 * and UnlockContent builds the open-condition text from that same configuration.
 */
using UnityEngine.UI;
using game_common.net_msg;
using UnityEngine;

public class RuneItemInlayCell : RuneItemCell
{
	Image imgLock;
	Text txtDesc;
	public Toggle to;
	public ConfigRuneholeconfig Runeholeconfig;

	protected override void Init()
	{
		base.Init();

		imgLock = UGUITools.GetComponent<Image>(cfd, "lock");
		txtDesc = UGUITools.GetComponent<Text>(cfd, "desc");
		listener.enabled = true;
		to = cfd.GetComponent<Toggle>();
	}

	protected override void OnClick(GameObject go)
	{
		if (_onClick != null)
			_onClick(this);
	}

	public override void SetDataObj(object obj)
	{
		// The passed object is not read; only the level image and lock state are refreshed.
		SetLvImage();
		UpdateLockState();
	}

	public override void SetDataConfig(object obj)
	{
		ConfigRuneholeconfig hole = obj as ConfigRuneholeconfig;
		holeIndex = hole.ID;
		this.Runeholeconfig = hole;
		// Renames the object after the hole ID, so hole 3 becomes "3".
		cfd.name = hole.ID.ToString();
	}

	void UpdateLockState()
	{
	}

	public bool UnLock()
	{
		return false;
	}

	public string UnlockContent()
	{
		string n = "";
		// With no hole configuration set, the result is an empty string.
		if (Runeholeconfig == null)
		{
			return n;
		}
		int star = 0;

		int lv = Runeholeconfig.OpenCondition;

		int magictype = Runeholeconfig.OpenCondition;

		int wordsid = 0;
		if (lv == 1 && magictype == 0)
		{
			wordsid = 5501;


			n = LanguageManager.GetWord(wordsid, star);
		}
		if (lv == 1 && magictype >0)
		{
			wordsid = 5502;


			string n1 = Quality.recordQualityName[magictype - 1];
			n = LanguageManager.GetWord(wordsid, star, n1);
		}
		if (lv > 1 && magictype == 0)
		{
			wordsid = 5503;

			n = LanguageManager.GetWord(wordsid, star, lv);
		}
		return n;
	}

	public void CheckLvOpen(bool isCh)
	{
		txtDesc.gameObject.SetActive(isCh);
		// When false, the description hides but the lock image keeps its current state.
		if (isCh)
		{
			imgLock.gameObject.SetActive(false);
		}
	}

}
