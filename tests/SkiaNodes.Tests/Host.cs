using System;
using SkiaSharp;
using VL.Core;
using VL.Skia;

namespace SkiaNodes.Tests
{
    /// <summary>A host made current on the test's thread, and its root context.</summary>
    sealed class Host : IDisposable
    {
        public readonly AppHost AppHost = new AppHost();
        readonly IDisposable current;

        public Host() { current = AppHost.MakeCurrentIfNone(); }

        public NodeContext Root => NodeContext.CurrentRoot;
        public NodeContext Immutable => NodeContext.Create(AppHost, true);

        public void Dispose() => current.Dispose();
    }

    /// <summary>Renders as the example does: 600 x 400 px, 100 px a unit, origin in the middle, y down.</summary>
    static class Picture
    {
        public static SKBitmap Render(ILayer layer)
        {
            var bitmap = new SKBitmap(600, 400);
            using var canvas = new SKCanvas(bitmap);
            canvas.Clear(SKColors.Transparent);
            canvas.Translate(300, 200);
            canvas.Scale(100);
            layer.Render(canvas);
            return bitmap;
        }

        public static SKColor At(this SKBitmap bitmap, float x, float y) => bitmap.GetPixel((int)MathF.Floor(x * 100 + 300), (int)MathF.Floor(y * 100 + 200));

        public static bool PaintedAt(this SKBitmap bitmap, float x, float y) => bitmap.At(x, y).Alpha > 0;
    }
}
