// Stand-in for the host's Skia text layer (_VL_Skia_ Text), which no registry serves; it lays
// out and draws through SkiaSharp. Its Size and Anchor inputs are taken and, in this stand-in,
// not used: the first line's top lies at the position's y, and each line starts where the paint's
// horizontal alignment puts it against the position's x.
using System;
using SkiaSharp;
using Stride.Core.Mathematics;
using VL.Core;
using VL.Core.Utils;
using VL.Lib.Collections;
using VL.Lib.Mathematics;
using VL.Skia;
using _VL_Skia_.Graphics.Skia;

namespace _VL_Skia_.Graphics.Skia.Layers.Text
{
    public sealed class Text_IDhaSC7EQyYLRW7vKwiIIb : StandInNode<Text_IDhaSC7EQyYLRW7vKwiIIb>
    {
        Spread<Vector2> baselines;

        /// <summary>Lays the text out line by line; baselines holds each line's start on its baseline.</summary>
        public Text_IDhaSC7EQyYLRW7vKwiIIb Update(Vector2 position, Vector2 size, RectangleAnchor anchor, string text, SkiaPaint_R paint, bool enabled,
            out ILayer layer, out Spread<Vector2> baselines)
        {
            var lines = string.IsNullOrEmpty(text) ? new string[0] : text.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
            using var skPaint = paint.ToSKPaint();
            var top = position.Y - skPaint.FontMetrics.Ascent;
            var builder = CollectionBuilders.GetBuilder(this.baselines, lines.Length);
            for (int i = 0; i < lines.Length; i++)
            {
                var width = skPaint.MeasureText(lines[i]);
                var x = paint.TextAlign == SKTextAlign.Center ? position.X - width / 2 : paint.TextAlign == SKTextAlign.Right ? position.X - width : position.X;
                builder.Add(new Vector2(x, top + i * paint.TextSize * paint.LineHeightInEm));
            }
            baselines = this.baselines = builder.Commit();
            layer = new TextLayer(lines, baselines, paint, enabled);
            return this;
        }

        sealed record TextLayer(string[] Lines, Spread<Vector2> Baselines, SkiaPaint_R Paint, bool Enabled) : ILayer
        {
            public void Render(SKCanvas canvas)
            {
                if (!Enabled) return;
                using var paint = Paint.ToSKPaint();
                for (int i = 0; i < Lines.Length; i++)
                    canvas.DrawText(Lines[i], Baselines[i].X, Baselines[i].Y, paint);
            }
        }
    }
}
