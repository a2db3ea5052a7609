using System;
using Stride.Core.Mathematics;
using VL.Lib.Collections;

namespace _VL_Addons_Skia_.Graphics.Skia.Layers.Text.Text_BG
{
    public static class _Operations_
    {
        /// <summary>
        /// One background rectangle per line: the line's measured advance from its baseline start,
        /// from the font's ascent above the baseline to its descent below it, grown by the
        /// horizontal padding on both sides and by the vertical padding at the top of the first
        /// line and the bottom of the last. Between two lines each grows by the vertical padding
        /// too, but stops half a gap short of the middle between the two boxes, the gap being
        /// BGGap hundredths of the distance between their baselines, so backgrounds never overlap.
        /// Bottom Left is the last rectangle's bottom-left corner, (0, 0) when there are no lines.
        /// </summary>
        public static void CalcBG(global::_VL_Skia_.Graphics.Skia.SkiaPaint_R Paint, string Text, float Horizonal_Padding, float Vertical_Padding, Spread<Vector2> Baselines, float BGGap, out Spread<RectangleF> Rectangles, out Vector2 Bottom_Left)
        {
            // Split the same way the text layer does, so line i pairs with baseline i.
            var lines = string.IsNullOrEmpty(Text) ? new string[0] : Text.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
            var count = Math.Min(lines.Length, Baselines.Count);
            var tops = new float[count];
            var bottoms = new float[count];
            var rectangles = new RectangleF[count];
            using var paint = Paint.ToSKPaint();
            var metrics = paint.FontMetrics;
            for (int i = 0; i < count; i++)
            {
                tops[i] = Baselines[i].Y + metrics.Ascent - (i == 0 ? Vertical_Padding : 0);
                bottoms[i] = Baselines[i].Y + metrics.Descent + (i == count - 1 ? Vertical_Padding : 0);
            }
            for (int i = 0; i + 1 < count; i++)
            {
                var middle = (bottoms[i] + tops[i + 1]) / 2;
                var halfGap = BGGap / 100 * (Baselines[i + 1].Y - Baselines[i].Y) / 2;
                bottoms[i] = Math.Min(bottoms[i] + Vertical_Padding, middle - halfGap);
                tops[i + 1] = Math.Max(tops[i + 1] - Vertical_Padding, middle + halfGap);
            }
            for (int i = 0; i < count; i++)
            {
                var left = Baselines[i].X - Horizonal_Padding;
                var width = paint.MeasureText(lines[i]) + 2 * Horizonal_Padding;
                rectangles[i] = new RectangleF(left, tops[i], width, bottoms[i] - tops[i]);
            }
            Rectangles = new Spread<RectangleF>(rectangles);
            Bottom_Left = count == 0 ? Vector2.Zero : new Vector2(rectangles[count - 1].Left, rectangles[count - 1].Bottom);
        }
    }
}
