/*
 * Pairs a role with a UI image marker; SetActive shows or hides the marker through its alpha, and
 * Dispose destroys the marker's object.
 */
using UnityEngine;
using UnityEngine.UI;

public class RolePoint
{
    public RoleBase rolebase;
    public Image point;
    public RectTransform rt_point;

    public void Dispose()
    {
        rolebase = null;
        Object.Destroy(rt_point.gameObject);
        point = null;
        rt_point = null;
    }

    public void SetActive(bool value)
    {
        Color color = point.color;
        color.a = value ? 1 : 0f;
        point.color = color;
    }
}
