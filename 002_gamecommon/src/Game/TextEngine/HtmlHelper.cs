/*
 * Checks and tracks nesting of the rich-text tags color, size, b and i. Opening and closing tags
 * are found by two regexes, merged into one list by position, and run through a stack where a
 * closing tag must match the kind of tag on top. Validate does this on a whole string with a
 * throwaway stack. UpdateTagMatchStack instead keeps open tags in _blockTagStack across calls, so
 * GetLeftTag and GetRightTag can reopen and close tags that span separately rendered fragments.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Game.TextEngine
{
    public class HtmlHelper
    {
        /// <summary>
        /// Colour tags must carry exactly six hex digits; both patterns name their groups color,
        /// size, b and i in the same order, so a group name identifies the tag kind on either side.
        /// </summary>
        private Regex _leftTagPattern = new Regex("(?<color><color=#[a-f0-9]{6}>)|(?<size><size=\\d+>)|(?<b><b>)|(?<i><i>)",
                RegexOptions.IgnoreCase);
        private Regex _rightTagPattern = new Regex("(?<color></color>)|(?<size></size>)|(?<b></b>)|(?<i></i>)",
                RegexOptions.IgnoreCase);
        private string[] _matchGroupNames;
        private Stack<Match> _blockTagStack;

        public HtmlHelper()
        {
            // GetGroupNames lists the unnamed whole-match group "0" first, then the four named
            // groups.
            _matchGroupNames = _leftTagPattern.GetGroupNames();
            _blockTagStack = new Stack<Match>();
        }

        public bool Validate(string content)
        {
            List<Match> matchList = GetTagMatchList(content);
            return CheckTagMatchList(matchList);
        }

        private List<Match> GetTagMatchList(string content)
        {
            MatchCollection leftTagCollection = _leftTagPattern.Matches(content);
            MatchCollection rightTagCollection = _rightTagPattern.Matches(content);
            List<Match> matchList = new List<Match>();
            int leftCount = 0;
            int rightCount = 0;

            // Merge of two position-ordered collections; the two loops below append whichever side
            // is left over.
            while (leftCount < leftTagCollection.Count && rightCount < rightTagCollection.Count)
            {
                if (leftTagCollection[leftCount].Index < rightTagCollection[rightCount].Index)
                {
                    matchList.Add(leftTagCollection[leftCount]);
                    leftCount++;
                }
                else
                {
                    matchList.Add(rightTagCollection[rightCount]);
                    rightCount++;
                }
            }

            while(leftCount < leftTagCollection.Count)
            {
                matchList.Add(leftTagCollection[leftCount]);
                leftCount++;
            }

            for(; rightCount < rightTagCollection.Count; rightCount++)
            {
                matchList.Add(rightTagCollection[rightCount]);
            }

            return matchList;
        }

        private bool CheckTagMatchList(List<Match> matchList)
        {
            bool isValidTag = true;
            Stack<Match> matchStack = new Stack<Match>();
            
            foreach(Match match in matchList)
            {
                if(_rightTagPattern.IsMatch(match.Value))
                {
                    // A closing tag only pops when it is the same kind as the most recently opened
                    // tag, so "<b><i></b></i>" fails at "</b>".
                    if(matchStack.Count > 0 && matchStack.Peek() != null && GetMatchGroupIndex(matchStack.Peek()) == GetMatchGroupIndex(match))
                    {
                        matchStack.Pop();
                    }
                    else
                    {
                        Debug.LogError(string.Format("Error:  Unmatched right tag[index {0}, value {1}] found!!", match.Index, match.Value));
                        return false;
                    }
                }
                else
                {
                    matchStack.Push(match);
                }
            }

            // Every opening tag left without a closer is logged before returning false.
            while(matchStack.Count > 0)
            {
                Match match = matchStack.Pop();
                Debug.LogError(string.Format("Error:  Unmatched left tag[index {0}, value {1}] found!!", match.Index, match.Value));
                isValidTag = false;
            }

            return isValidTag;
        }

        private int GetMatchGroupIndex(Match match)
        {
            int groupIndex = -1;

            // Starts at 1 to skip group "0", which is always non-empty; the result is the position
            // of the matched named group, or -1.
            for (int i = 1; i < _matchGroupNames.Length; i++)
            {
                if (!string.IsNullOrEmpty(match.Groups[_matchGroupNames[i]].Value))
                {
                    groupIndex = i;
                }
            }

            return groupIndex;
        }

        private string GetMatchGroupName(Match match)
        {
            return _matchGroupNames[GetMatchGroupIndex(match)];
        }

        public string GetLeftTag()
        {
            if (_blockTagStack.Count == 0)
            {
                return string.Empty;
            }

            Match[] leftTags = new Match[_blockTagStack.Count];
            // CopyTo writes the top of the stack first, so walking backwards emits the outermost
            // tag first.
            _blockTagStack.CopyTo(leftTags, 0);
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            for(int i = leftTags.Length - 1; i >= 0; i--)
            {
                stringBuilder.Append(leftTags[i].Value);
            }
            return stringBuilder.ToString();
        }

        public string GetRightTag()
        {
            if (_blockTagStack.Count == 0)
            {
                return string.Empty;
            }

            Match[] leftTags = new Match[_blockTagStack.Count];
            _blockTagStack.CopyTo(leftTags, 0);
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            // Forward order closes the innermost tag first: with "<b>" under "<color=#ff0000>"
            // this gives "</color></b>".
            for (int i = 0; i < leftTags.Length; i++)
            {
                stringBuilder.Append(string.Format("</{0}>", GetMatchGroupName(leftTags[i])));
            }
            return stringBuilder.ToString();
        }

        public void UpdateTagMatchStack(string elementFragmentContent)
        {
            List<Match> matchList = GetTagMatchList(elementFragmentContent);

            foreach (Match match in matchList)
            {
                // Unlike CheckTagMatchList, an unmatched closing tag is silently ignored here and
                // leaves the stack as it was.
                if (_rightTagPattern.IsMatch(match.Value))
                {
                    if (_blockTagStack.Count > 0 && _blockTagStack.Peek() != null && GetMatchGroupIndex(_blockTagStack.Peek()) == GetMatchGroupIndex(match))
                    {
                        _blockTagStack.Pop();
                    }
                }
                else
                {
                    _blockTagStack.Push(match);
                }
            }
        }
    }
}
