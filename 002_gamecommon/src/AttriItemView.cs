/*
 * Fills a UI row made of two Text children, txtAttriName and txtAttriValue, with a name and a
 * value. The constructor looks the children up once, so SetInfo only assigns their text.
 */
using UnityEngine;
using UnityEngine.UI;

public class AttriItemView {
	private GameObject _gameObject;
	private Text _txtAttriName;
	private Text _TxtAttriValue;
    private string _name;
    private string _value;

	public AttriItemView(GameObject gameObject) {
		_gameObject = gameObject;
		InitView ();
	}

	private void InitView() {
		_txtAttriName = GetComponent<Text> ("txtAttriName");
		_TxtAttriValue = GetComponent<Text>("txtAttriValue");
	}

	public void SetActive(bool value) {
		if (_gameObject != null) {
			_gameObject.SetActive(value);
		}
	}

    /// <summary>
    /// Both fields are stored before the view refresh, which writes them straight to the cached
    /// Text components.
    /// </summary>
    public void SetInfo(string name, string value) {
        _name = name;
        _value = value;
        UpdateView();
    }

	void UpdateView() {
        _txtAttriName.text = _name;
        _TxtAttriValue.text = _value;
	}

	private T GetComponent<T>(string path)where T:Component {
		return UGUITools.GetComponent<T> (_gameObject, path);
	}

	private GameObject GetGameObject(string path) {
		return UGUITools.Find (_gameObject, path);
	}
}
