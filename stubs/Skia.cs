// Stand-in for the host's Skia library (VL.Skia, _VL_Skia_), which no registry serves: layers,
// groups, transforms, paints and paths, drawing through the real SkiaSharp package. Each node
// hands out an immutable layer value, so a layer handed out earlier keeps drawing what it drew.
using System;
using System.Collections.Generic;
using System.Linq;
using SkiaSharp;
using Stride.Core.Mathematics;
using VL.Core;
using VL.Lib.Collections;
using VL.Lib.Mathematics;
using VL.Lib.Text;
using VL.Skia;
using _VL_Skia_.Graphics.Skia;

namespace VL.Skia
{
    /// <summary>Something that draws itself.</summary>
    public interface ILayer
    {
        /// <summary>Host side: draws the layer in the canvas's current transform.</summary>
        void Render(SKCanvas canvas);
    }

    public enum VerticalTextAlignment { Top }
}

namespace _VL_Skia_
{
    /// <summary>The Skia library's assembly initializer.</summary>
    public sealed class M1XXME8bUtmNxzMxVHhNawInitializer : VL.Core.CompilerServices.AssemblyInitializer<M1XXME8bUtmNxzMxVHhNawInitializer> { }
}

namespace _VL_Skia_.Graphics.Skia
{
    /// <summary>What a paint node chain sets; equal settings make equal paints.</summary>
    public sealed record SkiaPaint_R
    {
        public Color4 Color { get; init; } = Color4.White;
        public bool IsAntialias { get; init; } = true;
        public bool IsStroke { get; init; }
        public float StrokeWidth { get; init; }
        public SKStrokeJoin StrokeJoin { get; init; }
        public SKStrokeCap StrokeCap { get; init; }
        public float StrokeMiter { get; init; }
        public SKPathEffect PathEffect { get; init; }
        public SKTypeface Typeface { get; init; }
        public float TextSize { get; init; } = 12;
        public float LineHeightInEm { get; init; } = 1;
        public SKTextAlign TextAlign { get; init; }

        public static SkiaPaint_R CreateDefault() => new SkiaPaint_R();

        /// <summary>Host side: a new SkiaSharp paint with these settings; the caller disposes it.</summary>
        public SKPaint ToSKPaint() => new SKPaint
        {
            ColorF = new SKColorF(Color.R, Color.G, Color.B, Color.A),
            IsAntialias = IsAntialias,
            Style = IsStroke ? SKPaintStyle.Stroke : SKPaintStyle.Fill,
            StrokeWidth = StrokeWidth,
            StrokeJoin = StrokeJoin,
            StrokeCap = StrokeCap,
            StrokeMiter = StrokeMiter,
            PathEffect = PathEffect,
            Typeface = Typeface,
            TextSize = TextSize,
        };
    }

    sealed record EmptyLayer : ILayer
    {
        public void Render(SKCanvas canvas) { }
    }

    sealed record GroupLayer(IEnumerable<ILayer> Layers, bool Enabled) : ILayer
    {
        public void Render(SKCanvas canvas)
        {
            if (Enabled)
                foreach (var layer in Layers)
                    layer?.Render(canvas);
        }
    }

    /// <summary>Not a host type: the Update both group nodes share. It draws the layers in order,
    /// and nothing when not enabled.</summary>
    public abstract class GroupNode<T> : StandInNode<T> where T : GroupNode<T>, new()
    {
        public T Update(IEnumerable<ILayer> layers, bool debug, bool enabled, out ILayer output)
        {
            output = new GroupLayer(layers, enabled);
            return (T)this;
        }
    }

    public sealed class Group_Spectral_R3dTESX62CMMHp8R1KPp2g : GroupNode<Group_Spectral_R3dTESX62CMMHp8R1KPp2g> { }

    public sealed class Group_TKtMtIW1WMIOfh4AlYkjTy : GroupNode<Group_TKtMtIW1WMIOfh4AlYkjTy> { }
}

namespace _VL_Skia_.Graphics.Skia.Layer
{
    public static class _Operations_
    {
        /// <summary>A layer that draws nothing.</summary>
        public static ILayer CreateDefault() => new EmptyLayer();
    }
}

namespace _VL_Skia_.Graphics.Skia.Transform
{
    /// <summary>Draws its input scaled, then rotated (in turns), then moved.</summary>
    public sealed class TransformSRT_Oc7C6Oc4qP6M6mhsHRSy9b : StandInNode<TransformSRT_Oc7C6Oc4qP6M6mhsHRSy9b>
    {
        public TransformSRT_Oc7C6Oc4qP6M6mhsHRSy9b Update(ILayer input, Vector2 scaling, float rotation, Vector2 translation, out ILayer output)
        {
            output = new TransformLayer(input, scaling, rotation, translation);
            return this;
        }

        sealed record TransformLayer(ILayer Input, Vector2 Scaling, float Rotation, Vector2 Translation) : ILayer
        {
            public void Render(SKCanvas canvas)
            {
                canvas.Save();
                canvas.Translate(Translation.X, Translation.Y);
                canvas.RotateRadians(Rotation * 2 * MathF.PI);
                canvas.Scale(Scaling.X, Scaling.Y);
                Input?.Render(canvas);
                canvas.Restore();
            }
        }
    }
}

namespace _VL_Skia_.Graphics.Skia.Layers
{
    /// <summary>A line from A to B.</summary>
    public sealed class Line_C : StandInNode<Line_C>
    {
        public Line_C Update(Vector2 a, Vector2 b, SkiaPaint_R paint, bool enabled, out ILayer output)
        {
            output = new LineLayer(a, b, paint, enabled);
            return this;
        }

        sealed record LineLayer(Vector2 A, Vector2 B, SkiaPaint_R Paint, bool Enabled) : ILayer
        {
            public void Render(SKCanvas canvas)
            {
                if (!Enabled) return;
                using var paint = Paint.ToSKPaint();
                canvas.DrawLine(A.X, A.Y, B.X, B.Y, paint);
            }
        }
    }

    /// <summary>A rectangle over the given bounds.</summary>
    public sealed class Rectangle_Bounds_C : StandInNode<Rectangle_Bounds_C>
    {
        public Rectangle_Bounds_C Update(RectangleF bounds, SkiaPaint_R paint, bool enabled, out ILayer output)
        {
            output = new RectangleLayer(bounds, paint, enabled);
            return this;
        }

        sealed record RectangleLayer(RectangleF Bounds, SkiaPaint_R Paint, bool Enabled) : ILayer
        {
            public void Render(SKCanvas canvas)
            {
                if (!Enabled) return;
                using var paint = Paint.ToSKPaint();
                canvas.DrawRect(Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height, paint);
            }
        }
    }

    /// <summary>Bounds from a position, a size and the anchor that lies at the position.</summary>
    public sealed class Rectangle_Join_Cached_ENoL3X8ZIssLabrBHsC4CV : StandInNode<Rectangle_Join_Cached_ENoL3X8ZIssLabrBHsC4CV>
    {
        public Rectangle_Join_Cached_ENoL3X8ZIssLabrBHsC4CV Update(Vector2 position, Vector2 size, RectangleAnchor anchor, out RectangleF bounds)
        {
            // The anchors run row by row: column 0, 1, 2 is left, middle, right; row 0, 1, 2 top, middle, bottom.
            var column = (int)anchor % 3;
            var row = (int)anchor / 3;
            bounds = new RectangleF(position.X - size.X * column / 2, position.Y - size.Y * row / 2, size.X, size.Y);
            return this;
        }
    }

    /// <summary>The layer DrawPath hands out: a path drawn with a paint.</summary>
    public sealed record PathLayer_C(SkiaSharp.SKPath Path, SkiaPaint_R Paint, bool Enabled) : ILayer
    {
        /// <summary>A path layer that draws nothing.</summary>
        public static PathLayer_C CreateDefault() => new PathLayer_C(null, null, false);

        public void Render(SKCanvas canvas)
        {
            if (!Enabled || Path == null) return;
            using var paint = Paint.ToSKPaint();
            canvas.DrawPath(Path, paint);
        }
    }

    public sealed class DrawPath_B5wYA2D334kMvk12hQ0Bw9 : StandInNode<DrawPath_B5wYA2D334kMvk12hQ0Bw9>
    {
        public DrawPath_B5wYA2D334kMvk12hQ0Bw9 Update(SkiaSharp.SKPath path, SkiaPaint_R paint, bool enabled, out PathLayer_C output)
        {
            output = new PathLayer_C(path, paint, enabled);
            return this;
        }
    }
}

namespace _VL_Skia_.Graphics.Skia.Paint
{
    public sealed class SetColor_ErmwE010oOSLqOYWImAOgN : StandInNode<SetColor_ErmwE010oOSLqOYWImAOgN>
    {
        public SetColor_ErmwE010oOSLqOYWImAOgN Update(SkiaPaint_R input, Color4 color, out SkiaPaint_R output)
        {
            output = input with { Color = color };
            return this;
        }
    }

    /// <summary>Makes the paint stroke its shapes.</summary>
    public sealed class Stroke_ApdGyamrLDXOTiJpdyhyN9 : StandInNode<Stroke_ApdGyamrLDXOTiJpdyhyN9>
    {
        public Stroke_ApdGyamrLDXOTiJpdyhyN9 Update(SkiaPaint_R input, Color4 color, float strokeWidth, SKStrokeJoin join, SKStrokeCap cap, float miter, out SkiaPaint_R output)
        {
            output = input with { IsStroke = true, Color = color, StrokeWidth = strokeWidth, StrokeJoin = join, StrokeCap = cap, StrokeMiter = miter };
            return this;
        }
    }

    public sealed class SetPathEffect_HWBvwGcGA1bOuOoib2v9Rv : StandInNode<SetPathEffect_HWBvwGcGA1bOuOoib2v9Rv>
    {
        public SetPathEffect_HWBvwGcGA1bOuOoib2v9Rv Update(SkiaPaint_R input, SKPathEffect effect, out SkiaPaint_R output)
        {
            output = input with { PathEffect = effect };
            return this;
        }
    }
}

namespace _VL_Skia_.Graphics.Skia.Paint.PathEffects
{
    /// <summary>SkiaSharp's dash effect; the same intervals and phase keep the same effect.</summary>
    public sealed class Dash_Tbb74q3oVnWNQnA8Ia99B2 : StandInNode<Dash_Tbb74q3oVnWNQnA8Ia99B2>, IDisposable
    {
        float[] intervals;
        float phase;
        SKPathEffect effect;

        public Dash_Tbb74q3oVnWNQnA8Ia99B2 Update(IEnumerable<float> intervals, float phase, out SKPathEffect output)
        {
            var next = intervals.ToArray();
            if (effect == null || phase != this.phase || !next.SequenceEqual(this.intervals))
            {
                (this.intervals, this.phase) = (next, phase);
                effect = SKPathEffect.CreateDash(next, phase);
            }
            output = effect;
            return this;
        }

        public void Dispose() => effect?.Dispose();
    }
}

#pragma warning disable CS0618 // the package's pins name the style as SKTypefaceStyle
namespace _VL_Skia_.Graphics.Skia.Text
{
    /// <summary>Sets font and paragraph settings on a paint. The typeface comes from the family
    /// name through SkiaSharp; only top vertical alignment is laid out, and no helpers are drawn.</summary>
    public sealed class FontAndParagraph_HsZhLZKEOOGP7Xiftx1SLN : StandInNode<FontAndParagraph_HsZhLZKEOOGP7Xiftx1SLN>
    {
        string family;
        SKTypefaceStyle style;
        SKTypeface typeface;

        public FontAndParagraph_HsZhLZKEOOGP7Xiftx1SLN Update(SkiaPaint_R input, FontList family, SKTypefaceStyle style, float size, Color4 color,
            float lineHeightInEm, SKTextAlign horizontal, VerticalTextAlignment vertical, bool showHelpers, out SkiaPaint_R output)
        {
            if (typeface == null || family?.Value != this.family || style != this.style)
            {
                (this.family, this.style) = (family?.Value, style);
                typeface = SKTypeface.FromFamilyName(this.family, style);
            }
            output = input with { Typeface = typeface, TextSize = size, Color = color, LineHeightInEm = lineHeightInEm, TextAlign = horizontal };
            return this;
        }
    }
}

namespace _VL_Skia_.Graphics.Skia.SKPath
{
    public static class _Operations_
    {
        public static SkiaSharp.SKPath CreateDefault() => new SkiaSharp.SKPath();
    }
}

namespace _VL_Skia_.Graphics.Skia.Paths
{
    public static class _Operations_
    {
        /// <summary>Hands on the path the node is to own in the given context.</summary>
        public static void Create(NodeContext context, SkiaSharp.SKPath input, out SkiaSharp.SKPath output) => output = input;

        public static void Reset(SkiaSharp.SKPath input, out SkiaSharp.SKPath output)
        {
            input.Reset();
            output = input;
        }

        public static void AddPoly(SkiaSharp.SKPath input, Spread<Vector2> points, bool close, out SkiaSharp.SKPath output)
        {
            input.AddPoly(points.Select(p => new SKPoint(p.X, p.Y)).ToArray(), close);
            output = input;
        }
    }
}
