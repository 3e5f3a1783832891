/*
 * Window that hosts the chat bubble fashion panel: InitUI builds a ChatBubblePanel on the
 * "chatBubble" child, OnShow and OnHide forward to it, and once shown the window takes
 * WndFashion's sorting order.
 */
using UnityEngine;

/// <summary>
/// 聊天气泡时装
/// </summary>
public class WndChatBubbleFashion : WndBase
{
    private ChatBubblePanel _chatBubblePanel;

    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
        GameObject chatBubbleGo = GetGameObject("chatBubble");
        _chatBubblePanel = new ChatBubblePanel(chatBubbleGo);
    }

    protected override void OnShow()
    {
        base.OnShow();
        _chatBubblePanel.Show();
    }

    protected override void OnEndShow()
    {
        base.OnEndShow();
        // Applied after showing so this window sorts at WndFashion's order.
        this.sortingOrder = ViewManager.Get<WndFashion>().sortingOrder;
    }

    protected override void OnHide()
    {
        base.OnHide();
        _chatBubblePanel.Hide();
    }
}
