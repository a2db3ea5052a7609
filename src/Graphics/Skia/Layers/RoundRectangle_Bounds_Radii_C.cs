using SkiaSharp;
using Stride.Core.Mathematics;
using VL.Lib.Collections;

namespace _VL_Addons_Skia_.Graphics.Skia.Layers
{
    /// <summary>
    /// A rounded rectangle over bounds, with one x/y radius per corner in the order top-left,
    /// top-right, bottom-right, bottom-left; a corner with no radius is square. The node keeps its
    /// inputs and is itself the layer it hands out.
    /// </summary>
    [VL.Core.CompilerServices.Name("RoundRectangle (Bounds Radii)")]
    public sealed class RoundRectangle_Bounds_Radii_C : VL.Skia.ILayer
    {
        RectangleF Bounds;
        Spread<Vector2> Radii;
        global::_VL_Skia_.Graphics.Skia.SkiaPaint_R Paint;
        bool Enabled;

        public static RoundRectangle_Bounds_Radii_C Create(VL.Core.NodeContext Node_Context) => new RoundRectangle_Bounds_Radii_C();

        public static RoundRectangle_Bounds_Radii_C CreateDefault() => new RoundRectangle_Bounds_Radii_C();

        public RoundRectangle_Bounds_Radii_C Update(RectangleF Bounds_In, Spread<Vector2> Radii_In, global::_VL_Skia_.Graphics.Skia.SkiaPaint_R Paint_In, bool Enabled_In, out VL.Skia.ILayer Output_Out)
        {
            Bounds = Bounds_In;
            Radii = Radii_In;
            Paint = Paint_In;
            Enabled = Enabled_In;
            Output_Out = this;
            return this;
        }

        /// <summary>
        /// Draws nothing when not enabled or before the first Update.
        /// </summary>
        public void Render(SKCanvas canvas)
        {
            if (!Enabled)
                return;
            var radii = new SKPoint[4];
            for (int i = 0; i < radii.Length && i < Radii.Count; i++)
                radii[i] = new SKPoint(Radii[i].X, Radii[i].Y);
            using var roundRect = new SKRoundRect();
            roundRect.SetRectRadii(new SKRect(Bounds.Left, Bounds.Top, Bounds.Right, Bounds.Bottom), radii);
            using var paint = Paint.ToSKPaint();
            canvas.DrawRoundRect(roundRect, paint);
        }
    }
}
