/*
 * Base for the non-text pieces of a block, each placed whole as one fragment. A static counter
 * numbers every instance so that fragment names stay distinct. HasEnoughSpace both tests the fit
 * and records the result that IsFinished reports.
 */
using UnityEngine;

namespace Game.TextEngine
{
    // GraphicElement是代表textBlock中的可交互文本或者图标的类，不包含纯文本
    // 继承这个类来实现具体的图标或者其他效果
	public class GraphicElement : Element
	{
        private static int _index;
        private int _elementIndex;
        private int _fragmentIndex;

        private bool _isFinished;

        public GraphicElement(string content) : base(content)
        {
            // The counter is shared by all subclasses and never reset. The third element created
            // in the process is therefore named "graphicFragment_2_0".
            _elementIndex = _index;
            _index += 1;
        }

        public override GameObject GetFragmentGameObject(float availableWidth)
        {
            return null;
        }

        // 每个graphicElement分解后实际生成一个GameObject，这个GameObject材料就是GraphicElement的Fragment
        protected override string GetFragmentName()
        {
            return string.Format("graphicFragment_{0}_{1}", _elementIndex.ToString(), _fragmentIndex.ToString());
        }

        protected override Vector2 GetFragmentSize()
        {
            return Vector2.zero;
        }
        // 决定是否应该创建这个GameObject
        protected bool HasEnoughSpace(float availableWidth)
        {
            // A fragment that fits counts as fully placed. With the base size of zero, any
            // non-negative width fits.
            _isFinished = availableWidth >= GetFragmentSize().x;
            return _isFinished;
        }

        public override bool IsFinished
        {
            get { return _isFinished; }
        }
	}
}
