/*
 * Wraps one description row: the constructor finds the child Text named "value" under the given
 * object once, and SetDate writes a string into it.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// 任务描述item
/// </summary>
public class TaskDescItem: UIHelper
{
    private GameObject _root;
    private Text _content;

    public TaskDescItem(GameObject go)
    {
        _root = go;
        _content = this.Search<Text>(_root, "value");
    }

    public void SetDate(string value)
    {
        _content.text = value;
    }

    public void Dispose()
    {
    }
}
