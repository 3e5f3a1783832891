// SpringGUI library: the pie chart data classes (PieData, Pies, PieText), as the game's source held them.
using System.Collections.Generic;
using UnityEngine;
using SpringGUI;

/// <summary>
/// 饼图数据
/// </summary>
namespace SpringGUI
{
    [System.Serializable]
    public class PieData
    {
        /// <summary>
        /// 编号
        /// </summary>
        public int Num;
        /// <summary>
        /// 百分比
        /// </summary>
        public float Percent;
        /// <summary>
        /// 颜色
        /// </summary>
        public Color Color;

        public PieData()
        {

        }

        public PieData(int num, float percent, Color color0)
        {
            Num = num;
            // Percent is given out of 100 and stored as a fraction, e.g. 25 becomes 0.25.
            Percent = percent / 100f;
            Color = color0;
        }

        public PieData(int num, float percent)
        {
            Num = num;
            Percent = percent / 100f;
            // Grey scales with the share, alpha too: 0.25 gives (0.25,0.25,0.25,0.25).
            Color = Color.white * Percent;
        }
    }

    [System.Serializable]
    public class Pies
    {
        public IList<PieData> PieDatas = new List<PieData>();

        public Pies()
        {

        }

        public Pies(IList<PieData> pieDatas)
        {
            // Keeps the caller's list itself, so later AddPieData calls append to it.
            PieDatas = pieDatas;
        }

        public void AddPieData(Pies piedatas)
        {
            // Appends the same PieData objects, so both Pies share them.
            foreach (PieData pieData in piedatas.PieDatas)
            {
                PieDatas.Add(pieData);
            }
        }
    }

    [System.Serializable]
    public class PieText
    {
        public string Content;
        public Vector2 Position;
        public bool IsLeft = true;

        public PieText()
        {

        }

        public PieText(string content, Vector2 position, bool isLeft)
        {
            Content = content;
            Position = position;
            IsLeft = isLeft;
        }
    }
}
