/*
 * Renders each node's layer into the shared 600 by 400 picture and samples pixels in world units.
 * The cross test probes points on and off the arms. It then updates again to show that equal
 * inputs return the same node and layer, while a new size gives a new, longer layer. The dashed
 * line test walks dash and gap centres, then checks the dash offset and the enable flag.
 */
using _VL_Addons_Skia_.Graphics.Skia.Layers;
using _VL_Skia_.Graphics.Skia;
using Stride.Core.Mathematics;
using Xunit;

namespace SkiaNodes.Tests
{
    public class CrossAndLineTests
    {
        [Fact]
        public void CrossDrawsBothArmsAtXY()
        {
            using var host = new Host();
            // A thin stroke of width 0.1 keeps each arm within 0.05 of its axis, so the probes off
            // the axes fall clearly outside.
            var paint = SkiaPaint_R.CreateDefault() with { IsStroke = true, StrokeWidth = 0.1f };
            var cross = Cross_LOLxsONGxVJLkQeCeRDdE6.Create(host.Root);
            // The probes below expect size 1 at (0.5, 0.5) to give arms from 0 to 1 on both axes,
            // so 0.03 and 0.97 lie inside the ends.
            cross = cross.Update(1f, paint, new Vector2(0.5f, 0.5f), out var layer);

            var picture = Picture.Render(layer);
            foreach (var (x, y) in new[] { (0.03f, 0.5f), (0.97f, 0.5f), (0.5f, 0.03f), (0.5f, 0.97f), (0.5f, 0.5f) })
                Assert.True(picture.PaintedAt(x, y), $"arm at {x}, {y}");
            // The corner probes lie 0.4 from both arms, and (1.1, 0.5) lies past the end of the
            // horizontal arm.
            foreach (var (x, y) in new[] { (0.1f, 0.1f), (0.9f, 0.1f), (0.1f, 0.9f), (0.9f, 0.9f), (1.1f, 0.5f) })
                Assert.False(picture.PaintedAt(x, y), $"corner at {x}, {y}");

            // Equal inputs return the same node and the same layer object, so a changed layer can
            // be found by reference.
            Assert.Same(cross, cross.Update(1f, paint, new Vector2(0.5f, 0.5f), out var same));
            Assert.Same(layer, same);
            // Size 1.5 gives a new layer whose horizontal arm reaches 1.25, so the point at 1.2
            // becomes painted.
            cross.Update(1.5f, paint, new Vector2(0.5f, 0.5f), out var wider);
            Assert.NotSame(layer, wider);
            Assert.True(Picture.Render(wider).PaintedAt(1.2f, 0.5f));
        }

        [Fact]
        public void LineDashedDrawsDashesAlongTheLine()
        {
            using var host = new Host();
            var line = Line_Dashed_CafIjgad7cYOnDFeOtUXMG.Create(host.Root);
            var color = new Color4(1f, 0f, 0f, 1f);
            // Dashes of 0.4 with gaps of 0.4 from x = -2; square caps add 0.05 at each end.
            line.Update(new Vector2(-2f, 0f), new Vector2(2f, 0f), color, 0.1f, 0.4f, 0.4f, 0f, true, out var layer);
            var picture = Picture.Render(layer);
            // Steps one dash plus one gap (0.8): starts at -2, -1.2, -0.4, 0.4 and 1.2, probing
            // each dash centre and each gap centre.
            for (var start = -2f; start < 1.9f; start += 0.8f)
            {
                // The dash centre lies far from every stroke edge, so the pixel there is fully
                // opaque red.
                Assert.Equal(new SkiaSharp.SKColor(255, 0, 0, 255), picture.At(start + 0.2f, 0f));
                Assert.False(picture.PaintedAt(start + 0.6f, 0f), $"gap at {start + 0.6f}");
            }

            // An offset of 0.4 shifts the pattern by one dash, so -1.8 falls in a gap and -1.4 on
            // a dash.
            line.Update(new Vector2(-2f, 0f), new Vector2(2f, 0f), color, 0.1f, 0.4f, 0.4f, 0.4f, true, out var shifted);
            picture = Picture.Render(shifted);
            Assert.False(picture.PaintedAt(-1.8f, 0f));
            Assert.True(picture.PaintedAt(-1.4f, 0f));

            line.Update(new Vector2(-2f, 0f), new Vector2(2f, 0f), color, 0.1f, 0.4f, 0.4f, 0f, false, out var disabled);
            Assert.False(Picture.Render(disabled).PaintedAt(-1.8f, 0f));
        }
    }
}
