using UnityEngine;

/// <summary>
/// A button that TypeBtnGrid stacks: it can be hidden and tells its height.
/// </summary>
public interface ITypeBtn
{
    bool isActive { get; set; }

    RectTransform rectTransfrom { get; }

    float GetHeight();
}
