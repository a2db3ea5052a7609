/*
 * Renders the radii node's layer and probes just inside each corner, past an edge and under other
 * anchors. It then checks that disabling it leaves the picture empty.
 */
using _VL_Addons_Skia_.Graphics.Skia.Layers;
using _VL_Skia_.Graphics.Skia;
using Stride.Core.Mathematics;
using VL.Lib.Collections;
using VL.Lib.Mathematics;
using Xunit;

namespace SkiaNodes.Tests
{
    public class RoundRectangleTests
    {
        [Fact]
        public void RoundsOnlyTheCornersThatHaveARadius()
        {
            using var host = new Host();
            var node = RoundRectangle_Radii_JoRTwSUeVqzOI37V5HxxJL.Create(host.Root);
            // Only top-left has an item; the other three corners have none and stay square.
            var radii = new Spread<Vector2>(new[] { new Vector2(0.5f, 0.5f) });
            var paint = SkiaPaint_R.CreateDefault();
            // A 2 by 1 rectangle centred on the origin spans x from -1 to 1 and y from -0.5 to
            // 0.5.
            node.Update(Vector2.Zero, new Vector2(2f, 1f), RectangleAnchor.Center, radii, paint, true, out var layer);

            var picture = Picture.Render(layer);
            // A point 0.02 inside the top-left corner lies outside the 0.5 arc. The equally close
            // probes at the other three corners stay painted.
            Assert.False(picture.PaintedAt(-0.98f, -0.48f));
            Assert.True(picture.PaintedAt(0.97f, -0.49f));
            Assert.True(picture.PaintedAt(0.97f, 0.48f));
            Assert.True(picture.PaintedAt(-0.99f, 0.48f));
            Assert.False(picture.PaintedAt(1.02f, 0f));

            // TopLeft puts the rectangle's corner at the position, so it spans x 0 to 2 and y 0 to
            // 1.
            node.Update(Vector2.Zero, new Vector2(2f, 1f), RectangleAnchor.TopLeft, radii, paint, true, out layer);
            picture = Picture.Render(layer);
            Assert.True(picture.PaintedAt(1.5f, 0.5f));
            Assert.False(picture.PaintedAt(-0.5f, -0.25f));

            // Disabled, the layer paints nothing, even at the centre.
            node.Update(Vector2.Zero, new Vector2(2f, 1f), RectangleAnchor.Center, radii, paint, false, out layer);
            Assert.False(Picture.Render(layer).PaintedAt(0f, 0f));
        }
    }
}
