/*
 * Keeps one chart image in a static field, so whatever SaveImage was last set to is what every
 * reader gets.
 */
using System.Drawing;

namespace PHForm.Common
{
    static public class ChartImage
    {
        /// <summary>
        /// グラフイメージ
        /// </summary>
        static private Image ChartImg;
       
        /// <summary>
        /// グラフイメージ
        /// </summary>
        static public Image SaveImage
        {
            get { return ChartImg; }
            set { ChartImg = value; }
        }
    }
}
