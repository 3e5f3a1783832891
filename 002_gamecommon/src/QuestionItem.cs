/*
 * Represents one answer button of a wish question. A click broadcasts the button's display
 * position through OnSelectWish and sends the answer for questionId.
 */
using UnityEngine.UI;

public class QuestionItem
{
    public int itemIdx;
    public int itemPos;
    public int sequence;
    public int questionId;
    public Text itemText;
    public Button itemBtn;

    public QuestionItem(int index, Text text, Button button)
    {
        itemIdx = index;
        itemText = text;
        itemBtn = button;
        // The lambda reads itemPos and questionId at click time, so the caller can set them after
        // construction without re-registering.
        itemBtn.onClick.AddListener(() =>
        {
            EventManager.Send(EventEnum.OnSelectWish,itemPos);
            ModelManager.Get<MarryMainModel>().MsgRequestAnswerWish(questionId);
        });
    }

}
