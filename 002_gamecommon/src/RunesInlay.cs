using UnityEngine;

/// <summary>
/// Rune inlay view inside the rune screens (tab 0). Its callers only build it on its prefab
/// part, show it and dispose it.
/// </summary>
public class RunesInlay : DailyActivityItemBase
{
    public RunesInlay(GameObject _gameObject, int index) : base(_gameObject, index)
    {
        this.gameObject = _gameObject;
        this._index = index;
    }

    /// <summary>
    /// Called on every show of the owning screen, also while this tab is hidden.
    /// </summary>
    public void OnShow()
    {
    }

    public void Dispose()
    {
    }
}
