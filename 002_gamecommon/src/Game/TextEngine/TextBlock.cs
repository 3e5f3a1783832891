/*
 * Lays out a rich text string as a column of lines under one root GameObject. Construction stores
 * the callbacks, overwrites the static generation settings that every element shares, and then
 * builds in three steps. It splits the content into a queue of text and graphic elements, creates
 * the root, and feeds the elements into lines that are stacked from top to bottom. An element that
 * doesn't fit stays current and is offered to the next line until it reports that it is finished.
 * Subclasses choose the graphic pattern and can override how elements, lines and layout are
 * created.
 */
using Game.TextEngine;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Game.TextEngine
{
    // textBlock是整个富文本控件的中心类，模版版本是一个Text（NGUI)和一个TextBlock
    // 用来负责解析链接和图标等
    public class TextBlock
    {
        public string Content { get; private set; }
        public Regex GraphicPattern { get; private set; }
        public GameObject GameObject { get; private set; }

        protected HtmlHelper _htmlHelper;
        protected Queue<Element> _elementQueue;
        protected Element _currentElement;

        protected List<TextLine> _lineList;

        protected float _blockWidth;

        /// <summary>
        /// Static and shared: every construction overwrites it, and elements read it when they
        /// measure and draw, so it reflects the block built most recently.
        /// </summary>
        public static TextGenerationSettings textGenerationSettings = new TextGenerationSettings();
        
        /// <summary>
        /// Counter behind the root names textBlock_0, textBlock_1 and so on, shared by all blocks.
        /// </summary>
        private static int _index = 0;



        public List<TextLine> textLineList
        {
            get { return _lineList; }
        }


        public Action callback;
        public Action<object> textClickCallback;
        public Action<string> emojCallback;

        public Dictionary<string, Action<string>> callbackDict = new Dictionary<string, Action<string>>();

        public TextBlockData textBlockData;

        public TextBlock(string content, Regex graphicPattern, float blockWidth, UnityEngine.UI.FontData fontData, Color fontColor, Action callback, Action<object> textClickCallback, Dictionary<string ,Action<string>> callbackDic, Action<string> picClickCallback, TextBlockData textBlockData)
        {
            Content = content;
            GraphicPattern = graphicPattern;
            this.callback = callback;
            this.textClickCallback = textClickCallback;
            this.callbackDict = callbackDic;
            this.emojCallback = picClickCallback;
            this.textBlockData = textBlockData;
            // Callbacks and settings are assigned before Build, because the virtual element
            // factories and the measuring during digestion read them from inside this constructor.
            RefreshTextGenerationSettings(fontData, fontColor);
            _lineList = new List<TextLine>();
            _blockWidth = blockWidth;
            Build();
        }

        // 把自身相关属性设为TextGenerationSettings为一个静态类型，方便各类调用
        private static void RefreshTextGenerationSettings(UnityEngine.UI.FontData fontData, Color fontColor)
        {
            textGenerationSettings.textAnchor = fontData.alignment;
            textGenerationSettings.color = fontColor;
            // Pivot (0, 1) anchors generated text at its top-left corner.
            textGenerationSettings.pivot = new Vector2(0, 1f);
            textGenerationSettings.richText = fontData.richText;
            textGenerationSettings.font = fontData.font;
            textGenerationSettings.fontSize = fontData.fontSize;
            textGenerationSettings.fontStyle = fontData.fontStyle;
            // Overflow on both axes, together with an extent width of int.MaxValue, keeps
            // generation itself from ever wrapping.
            textGenerationSettings.horizontalOverflow = HorizontalWrapMode.Overflow;
            textGenerationSettings.verticalOverflow = VerticalWrapMode.Overflow;
            textGenerationSettings.generateOutOfBounds = true;
            // The extents set below are one line plus its spacing: font size 20 with line spacing
            // 1 gives 20 * (1 + 1) = 40.
            textGenerationSettings.lineSpacing = fontData.lineSpacing;
            // 尾部添加一个行距，方便过后算走多少
            textGenerationSettings.generationExtents = new Vector2(int.MaxValue, fontData.fontSize * (1f + textGenerationSettings.lineSpacing));
        }
        
        // 构造函数入口，一路调过去
        private void Build()
        {
            // The order matters. Parsing fills the queue, the root must exist before lines are
            // attached to it, and digestion ends with layout.
            ParseContent();
            CreateGameObject();
            DigestContent();
        }
        // 每个TextBlock要生成一个实例并且赋值，最非控件创建的实例树底部
        private void CreateGameObject()
        {
            GameObject = new GameObject(GetTextBlockName());
            GameObjectHelper.AddTopLeftRectTransform(GameObject, Vector2.zero, Vector2.zero);
        }
        protected virtual string GetTextBlockName()
        {
            string formatString = "textBlock_{0}";
            int tempIndex = _index;
            _index += 1;
            return string.Format(formatString, tempIndex.ToString());
        }
         

        private void ParseContent()
        {
            _elementQueue = new Queue<Element>();//将需要转成图片的文本分离出来
            _htmlHelper = new HtmlHelper();//用作检查文本完整性

            // Validation needs the helper created just above and runs before any element is built.
            // It throws when rich text is on and the helper rejects the content.
            ValidateContent(Content);

            int contentBeginIndex = 0;
            // Each pass cuts out the text before the next graphic match and the match itself, then
            // resumes after the match. For example, "Hi [e3] there" queues "Hi " and "[e3]" in the
            // loop, then " there" after it. Empty text between adjacent matches is skipped.
            while (GraphicPattern.IsMatch(Content, contentBeginIndex))
            {
                string graphicString = GraphicPattern.Match(Content, contentBeginIndex).Value;
                // IndexOf from the same start finds the match's own position, since an identical
                // earlier occurrence would itself have been the leftmost match.
                int graphicStringIndex = Content.IndexOf(graphicString, contentBeginIndex);
                string textString = Content.Substring(contentBeginIndex, graphicStringIndex - contentBeginIndex);
                if (textString.Length > 0)
                {
                    _elementQueue.Enqueue(CreateTextElement(textString));
                }
                _elementQueue.Enqueue(CreateGraphicElement(graphicString));
                contentBeginIndex = graphicStringIndex + graphicString.Length;
            }
            string remainTextString = Content.Substring(contentBeginIndex);
            if (remainTextString.Length > 0)
            {
                _elementQueue.Enqueue(CreateTextElement(remainTextString));
            }
        }

        private void ValidateContent(string content)
        {
            if (textGenerationSettings.richText && !_htmlHelper.Validate(Content))
            {
                throw new Exception("Html validation failed!!");
            }
        }

        protected virtual TextElement CreateTextElement(string elementContent)
        {
           List<string> compares = MessageDecodeUtil.DecodeClick(elementContent);
           bool clickAble = false;
           // Content that decodes into at least three parts is marked clickable, and its first
           // part is replaced by its third before display.
           if(compares.Count >= 3)
           {
               clickAble = true;
               elementContent = elementContent.Replace(compares[0], compares[2]);
           }
            elementContent = PolishTextElementContent(elementContent);
            return new TextElement(elementContent ,textClickCallback,clickAble);
        }

        private string PolishTextElementContent(string elementContent)
        {
            // Without rich text, pieces are used as they are and the tag helper is never
            // consulted.
            if (!textGenerationSettings.richText)
            {
                return elementContent;
            }

            // The left tags are read before the helper takes in this piece and the right tags
            // after it, so the order of these three calls decides how the piece is wrapped.
            string leftTag = _htmlHelper.GetLeftTag();
            _htmlHelper.UpdateTagMatchStack(elementContent);
            string rightTag = _htmlHelper.GetRightTag();

            return leftTag + elementContent + rightTag;
        }

        protected virtual GraphicElement CreateGraphicElement(string elementContent)
        {
            return new GraphicElement(elementContent);
        }

        protected virtual void DigestContent()
        {
            int index = 0;
            // Each outer pass opens a new line and keeps offering the current element while the
            // line's DigestElement returns true. GetCurrentElement moves on through the queue only
            // once an element reports that it is finished.
            while (GetCurrentElement() != null)
            {
                TextLine tl = CreateTextLine();
                while (tl.DigestElement(GetCurrentElement()));
                GameObjectHelper.AttachToParent(tl.GameObject, this.GameObject);

                _lineList.Add(tl);
                index += 1;
                // Once more than 200 lines exist, an error is logged and the rest of the queue is
                // dropped. The lines built so far are still laid out.
                if (index > 200)
                {
                    Log.LogError("超链接文本长度过长，重新配置" + Content);
                    break;
                }
            }

            DoLayout();
        }
        
        protected virtual TextLine CreateTextLine()
        {
            return new TextLine(_blockWidth);
        }
        
        private Element GetCurrentElement()
        {
            // Returns the next queued element when there is no current one or the current one is
            // finished. An unfinished current element is returned again. Null comes back when the
            // current element is finished and the queue is empty, and that ends digestion.
            if ((_currentElement == null || _currentElement.IsFinished)
                && _elementQueue.Count > 0)
            {
                _currentElement = _elementQueue.Dequeue();
                return _currentElement;
            }
            else if(_currentElement != null && !_currentElement.IsFinished)
            {
                return _currentElement;
            }
            else
            {
                return null;
            }
        }

        protected virtual void DoLayout()
        {
            float total = 0;
            for (int i = 0; i < _lineList.Count; i++)
            {
                TextLine tl = _lineList[i];
                GameObjectHelper.PositionRectTransform(tl.GameObject, new Vector2(0, total));
                total -= tl.ActualHeight;
            }

            RectTransform trt = GameObject.GetComponent<RectTransform>();
            trt.sizeDelta = new Vector2(_blockWidth, -total);
        }
    }
}
