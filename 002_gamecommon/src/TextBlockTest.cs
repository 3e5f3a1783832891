/*
 * Builds a demo text block on Awake: a 20-point rich-text FontData with a font from Resources, a
 * localized string, and a 500-wide DemoTextBlock placed under the Canvas object.
 */
using UnityEngine;
using UnityEngine.UI;
using Game.TextEngine;

public class TextBlockTest : MonoBehaviour {
    protected void Awake()
    {
        var canvas = GameObject.Find("Canvas");
        FontData font = new FontData();
        font.alignment = TextAnchor.UpperLeft;
        font.fontSize = 20;
        font.fontStyle = FontStyle.Normal;
        font.lineSpacing =1;
        font.richText = true;
        font.font = Resources.Load<Font>("Font/MicrosoftYaHei");
        var str = LanguageManager.GetWord(1000391);
		TextBlock textBlock = new DemoTextBlock(str, 500, font, Color.white, null, null,null,null,null);
        textBlock.GameObject.transform.SetParent(canvas.transform);
        // SetParent keeps world scale by default, so local scale is reset to one.
        textBlock.GameObject.transform.localScale = Vector3.one;
        textBlock.GameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
    }
}
