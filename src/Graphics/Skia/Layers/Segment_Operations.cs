using System;
using Stride.Core.Mathematics;
using VL.Lib.Collections;

namespace _VL_Addons_Skia_.Graphics.Skia.Layers.Segment
{
    public static class _Operations_
    {
        /// <summary>
        /// Points on the edge of an ellipse of the given size (not radius) around center, from
        /// startAngle to startAngle + factor turns in resolution equal steps, both ends included
        /// (resolution + 1 points). A resolution below 1 gives no points.
        /// </summary>
        public static void CircleSpread(Vector2 center, Vector2 size, float factor, float startAngle, int resolution, out Spread<Vector2> points)
        {
            var result = new Vector2[resolution < 1 ? 0 : resolution + 1];
            for (int i = 0; i < result.Length; i++)
            {
                var angle = (startAngle + factor * i / resolution) * 2 * MathF.PI;
                result[i] = center + new Vector2(MathF.Cos(angle) * size.X / 2, MathF.Sin(angle) * size.Y / 2);
            }
            points = new Spread<Vector2>(result);
        }
    }
}
