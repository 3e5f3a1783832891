/*
 * Splits one string into width-limited fragments, each returned as a new GameObject with a Text
 * component. The constructor measures the whole string once with a TextGenerator using
 * TextBlock.textGenerationSettings. Each GetFragmentGameObject call then takes characters from
 * _lastCharIndex onward until the available width is used up, records the fragment width and
 * builds the object. Fragments must be requested in order because _lastCharIndex, _fragmentWidth
 * and the rich-text tag stack carry state from one call to the next. IsFinished turns true once
 * every character has been consumed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace Game.TextEngine
{
    public class TextElement : Element
    {
        static int _index = 0;
        private int _elementIndex;
        private int _fragmentIndex = 0;
        /// <summary>
        /// Start of the part of Content not yet consumed; advanced by GetFragmentContent.
        /// </summary>
        private int _lastCharIndex = 0;
        /// <summary>
        /// Width of the most recent fragment, read afterwards by GetFragmentSize.
        /// </summary>
        private float _fragmentWidth = 0;
        private TextGenerator _textGenerator;
        private HtmlHelper _htmlHelper;
        private Action<System.Object> _textClickcallback;
        private bool _isHref;
        private float _prefWidth;

        public TextElement(string content, Action<System.Object> callback, bool isHref)
            : base(content)
        {
            _elementIndex = _index++;
            _textGenerator = new TextGenerator();
            _textGenerator.Populate(Content, TextBlock.textGenerationSettings);
            _htmlHelper = new HtmlHelper();
            _textClickcallback = callback;
            _isHref = isHref;
        }

        public override GameObject GetFragmentGameObject(float availableWidth)
        {
            string fragmentContent = GetFragmentContent(availableWidth);
            // Nothing fits or nothing is left, so no object is created and the caller gets null.
            if (string.IsNullOrEmpty(fragmentContent))
            {
                return null;
            }

            GameObject fragment = new GameObject(GetFragmentName());

            //add clicks to text
            if (_isHref)
            {
                UIEventListener.Get(fragment)._onClick = OnClickText;
            }

            GameObjectHelper.AddTopLeftRectTransform(fragment, Vector2.zero,GetFragmentSize());
            AddTextComponent(fragment, fragmentContent);
            return fragment;
        }
        
        private void OnClickText(GameObject data)
        {
            if (_textClickcallback!=null)
            {
                // The callback gets the element's whole Content, not just the clicked fragment.
                _textClickcallback(Content);
            }
        }
        private void AddTextComponent(GameObject go, string content)
        {
            var text = go.AddComponent<Text>();
            text.alignment = TextAnchor.UpperLeft;
            text.color = TextBlock.textGenerationSettings.color;
            text.font = TextBlock.textGenerationSettings.font;
            text.fontSize = TextBlock.textGenerationSettings.fontSize;
            text.fontStyle = TextBlock.textGenerationSettings.fontStyle;
            text.lineSpacing = TextBlock.textGenerationSettings.lineSpacing;
            text.supportRichText = TextBlock.textGenerationSettings.richText;
            string leftTag = string.Empty;
            string rightTag = string.Empty;

            // Tags still open from earlier fragments are prepended, this fragment's tags are then
            // pushed or popped, and whatever remains open is closed at the end, so each Text
            // object holds balanced markup.
            if (text.supportRichText)
            {
                leftTag = _htmlHelper.GetLeftTag();
                _htmlHelper.UpdateTagMatchStack(content);
                rightTag = _htmlHelper.GetRightTag();
            }

            text.text = string.Format("{0}{1}{2}", leftTag, content, rightTag);
            _prefWidth = text.preferredWidth;
        }

        protected string GetFragmentContent(float availableWidth)
        {
            string fragmentContent = string.Empty;
            _fragmentWidth = 0;
            int charIndex = _lastCharIndex;

            while (charIndex < Content.Length && _fragmentWidth < availableWidth)
            {
                // "|" ends the fragment: the width is set to the full available width, and the
                // character is consumed but left out of the substring below.
                if (IsLineBreak(charIndex))
                {
                    _fragmentWidth = availableWidth;
                    charIndex++;
                    break;
                }

                // Characters whose quad has no width add nothing to the width but are still part
                // of the substring.
                if (!IsValidateChar(charIndex))
                {
                    charIndex++;
                    continue;
                }

                float width = _textGenerator.characters[charIndex].charWidth;

                // With 100 available and characters 30 wide, three fit (90); the fourth would
                // reach 120, so the loop stops, and the width becomes 94 after the padding below.
                if (_fragmentWidth + width > availableWidth)
                {
                    break;
                }

                _fragmentWidth += width;
                charIndex++;
            }

            _fragmentWidth += 4;

            if(charIndex != _lastCharIndex)
            {
                int endIndex = charIndex;
                if (IsLineBreak(charIndex - 1))
                {
                    endIndex = charIndex - 1;
                }
                fragmentContent = Content.Substring(_lastCharIndex, endIndex - _lastCharIndex);
                _lastCharIndex = charIndex;
            }
            
            return fragmentContent;
        }

        private bool IsValidateChar(int index)
        {
            if (IsBlank(index))
            {
                return true;
            }

            // The generator keeps four vertices per character, so the first two corners of a
            // character's quad are at index*4 and index*4+1.
            UIVertex vertex1 = _textGenerator.verts[index * 4];
            UIVertex vertex2 = _textGenerator.verts[index * 4 + 1];

            if (vertex2.position.x - vertex1.position.x == 0)
            {
                return false;
            }

            return true;
        }

        private bool IsBlank(int index)
        {
            if (Content.Substring(index,1) == " ")
            {
                return true;
            }

            return false;
        }

        private bool IsLineBreak(int index)
        {
            if (Content.Substring(index, 1) == "|")
            {
                return true;
            }

            return false;
        }

        protected override string GetFragmentName()
        {
            string namePattern = "textFragment_{0}_{1}";
            // Post-increment gives each fragment of this element its own number, e.g.
            // "textFragment_3_0", then "textFragment_3_1".
            return string.Format(namePattern, _elementIndex.ToString(), _fragmentIndex++.ToString());
        }

        protected override Vector2 GetFragmentSize()
        {
            int count = 0;
            char[] charAry = Content.ToCharArray();
            float height =0;
            foreach (char word in charAry)
            {
                if (word== ' ')
                {
                    count++;
                }
            }

            //高度计算
            height = TextBlock.textGenerationSettings.fontSize * TextBlock.textGenerationSettings.lineSpacing + 6;

            // Height is fontSize times lineSpacing plus 6, e.g. 20 * 1 + 6 = 26, whatever the
            // content; width comes from the last GetFragmentContent call.
            return new Vector2(_fragmentWidth, height);
        }

        public override bool IsFinished
        {
            get
            {
                return _lastCharIndex == Content.Length;
            }
        }


    }
}
