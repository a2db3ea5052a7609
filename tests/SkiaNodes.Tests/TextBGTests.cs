/*
 * Renders text with a background box per line. It reads the box rectangles from the node's cache
 * through the Cache alias and checks them. Checks cover the padding, the order and gap of the
 * boxes, the bottom-left output and the background colour. It also checks that every bright text
 * pixel lies in a box, and covers the disabled and empty cases.
 */
using System;
using _VL_Addons_Skia_.Graphics.Skia.Layers.Text;
using SkiaSharp;
using Stride.Core.Mathematics;
using VL.AppServices.CompilerServices.Intrinsics;
using VL.Lib.Collections;
using VL.Lib.Text;
using Xunit;
using Cache = VL.AppServices.CompilerServices.Intrinsics.CacheManager<(string, float, float, VL.Lib.Collections.Spread<Stride.Core.Mathematics.Vector2>, float), (VL.Lib.Collections.Spread<Stride.Core.Mathematics.RectangleF>, Stride.Core.Mathematics.Vector2)>;

namespace SkiaNodes.Tests
{
    public class TextBGTests
    {
        static readonly Color4 Blue = new Color4(0f, 0f, 1f, 1f);
        static readonly Color4 White = new Color4(1f, 1f, 1f, 1f);
        static readonly Vector2 Position = new Vector2(-1f, -1f);

        /// <summary>
        /// Fixes every input but text, size, alpha and enabled. The asserts show 0.05 as horizontal
        /// and 0.1 as vertical padding. They show 1.73 as line height in em, and 0.5 scaling alpha.
        /// </summary>
        static Text_BG_CUxmnlTqX5iMzVrr8SAaNJ Update(Text_BG_CUxmnlTqX5iMzVrr8SAaNJ node, string text, float size, float alpha, bool enabled, out VL.Skia.ILayer layer, out Vector2 bottomLeft)
            => node.Update(new FontList("DejaVu Sans"), 0.05f, 0.1f, size, Blue, White, 2.25f, 1.73f, alpha, 0.5f, Position, text, enabled, out layer, out bottomLeft);

        [Fact]
        public void DrawsOneBackgroundPerLineUnderTheText()
        {
            using var host = new Host();
            var node = Update(Text_BG_CUxmnlTqX5iMzVrr8SAaNJ.Create(host.Root), "Hello\nWorld", 0.3f, 0.8f, true, out var layer, out var bottomLeft);
            // The rectangles are the first item of the cache's outputs, keyed by the tuple in the
            // Cache alias.
            var rectangles = ((Cache)node.ReadProperty("__cache_JdMM9bmT3b1L6JoY0MKrPm")).Outputs.Item1;

            Assert.Equal(2, rectangles.Count);
            // The first box starts 0.05 left of and 0.1 above the position.
            Assert.Equal(Position.X - 0.05f, rectangles[0].Left, 4);
            Assert.Equal(Position.Y - 0.1f, rectangles[0].Top, 4);
            // The boxes do not overlap: the first ends above the second's top.
            Assert.True(rectangles[0].Bottom < rectangles[1].Top);
            // bottomLeft is the last box's bottom-left corner.
            Assert.Equal(new Vector2(rectangles[1].Left, rectangles[1].Bottom), bottomLeft);

            var picture = Picture.Render(layer);
            var background = picture.At(rectangles[0].Left + 0.02f, rectangles[0].Top + 0.02f);
            // The background is blue with alpha 0.8 × 0.5 × 255 = 102.
            Assert.Equal(SKColors.Blue.WithAlpha((byte)Math.Round(0.8 * 0.5 * 255)), background);
            // The strip between the two boxes stays transparent.
            Assert.False(picture.PaintedAt(rectangles[0].Left + 0.02f, (rectangles[0].Bottom + rectangles[1].Top) / 2));
            // All text pixels (the brighter ones) lie in a background, and each background holds some.
            var inside = new int[2];
            for (int x = 0; x < picture.Width; x++)
                for (int y = 0; y < picture.Height; y++)
                {
                    // The background has no red, so pixels with red of at least 64 are taken as
                    // text.
                    if (picture.GetPixel(x, y).Red < 64) continue;
                    // Inverts Picture's transform: pixel (200, 100) maps to (-1, -1), the
                    // position.
                    var index = rectangles[0].Contains((x - 300) / 100f, (y - 200) / 100f) ? 0 : rectangles[1].Contains((x - 300) / 100f, (y - 200) / 100f) ? 1 : -1;
                    Assert.NotEqual(-1, index);
                    inside[index]++;
                }
            // Each line's box must hold more than 50 text pixels.
            Assert.All(inside, count => Assert.True(count > 50));

            // Disabled, even the background corner stays unpainted.
            Update(node, "Hello\nWorld", 0.3f, 0.8f, false, out layer, out _);
            Assert.False(Picture.Render(layer).PaintedAt(rectangles[0].Left + 0.02f, rectangles[0].Top + 0.02f));
        }

        [Fact]
        public void NeighbouringBackgroundsKeepTheGap()
        {
            using var host = new Host();
            // At size 0.12 and 1.73 em the space between lines is less than twice the padding.
            var node = Update(Text_BG_CUxmnlTqX5iMzVrr8SAaNJ.Create(host.Root), "Hello\nWorld", 0.12f, 1f, true, out _, out _);
            var rectangles = ((Cache)node.ReadProperty("__cache_JdMM9bmT3b1L6JoY0MKrPm")).Outputs.Item1;
            // The expected gap is 2.25 / 100 × 0.12 × 1.73 ≈ 0.00467 world units.
            Assert.Equal(2.25f / 100 * 0.12f * 1.73f, rectangles[1].Top - rectangles[0].Bottom, 4);
        }

        [Fact]
        public void EmptyTextDrawsNoBackground()
        {
            using var host = new Host();
            // Empty text gives a zero bottomLeft and a fully transparent picture.
            Update(Text_BG_CUxmnlTqX5iMzVrr8SAaNJ.Create(host.Root), "", 0.3f, 1f, true, out var layer, out var bottomLeft);
            var picture = Picture.Render(layer);
            Assert.Equal(Vector2.Zero, bottomLeft);
            Assert.All(picture.Pixels, pixel => Assert.Equal(0, pixel.Alpha));
        }
    }
}
