/*
 * Pulses four corner objects of a UI view outward and back. InitView finds the corners by name and
 * must run before Show. Show starts a ping-pong position tween on each corner that moves it
 * sideOffset units diagonally away from the centre, starting from its current anchored position.
 * Example: a left-top corner at (100, 50) swings between that point and (95, 55).
 */
using UnityEngine;

public class NewBieGuideEffect : BaseSubView
{
    private const int sideOffset = 5;

    private GameObject _leftTop;
    private GameObject _rightTop;
    private GameObject _leftBottom;
    private GameObject _rightBottom;

    private TweenUIPosition _leftTopTween;
    private TweenUIPosition _rightTopTween;
    private TweenUIPosition _leftBottomTween;
    private TweenUIPosition _rightBottomTween;

    protected override void InitView()
    {
        base.InitView();
        _leftTop = GetGameObject("leftTop");
        _rightTop = GetGameObject("rightTop");
        _leftBottom = GetGameObject("leftBottom");
        _rightBottom = GetGameObject("rightBottom");
    }

    public void Show()
    {
        BeginTween(out _leftTopTween, _leftTop, new Vector2(-sideOffset, sideOffset));
        BeginTween(out _rightTopTween, _rightTop, new Vector2(sideOffset, sideOffset));
        BeginTween(out _leftBottomTween, _leftBottom, new Vector2(-sideOffset, -sideOffset));
        BeginTween(out _rightBottomTween, _rightBottom, new Vector2(sideOffset, -sideOffset));
    }

    void BeginTween(out TweenUIPosition tween, GameObject go, Vector2 distance)
    {
        Vector2 pos = go.GetComponent<RectTransform>().anchoredPosition;
        tween = TweenUIPosition.Begin(go, 1, pos + distance);
        tween.style = Tweener.Style.PingPong;
    }
}
