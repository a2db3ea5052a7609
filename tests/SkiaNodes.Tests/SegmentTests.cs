/*
 * Renders segment layers and probes pixels to check the outer edge, the hole left by the inner
 * input and the half-turn end. It also checks the turn set by the first input. A node from the
 * immutable context shows which changes make a new instance, and resolution 0 shows an empty
 * picture.
 */
using _VL_Addons_Skia_.Graphics.Skia.Layers;
using _VL_Skia_.Graphics.Skia;
using Stride.Core.Mathematics;
using Xunit;

namespace SkiaNodes.Tests
{
    public class SegmentTests
    {
        /// <summary>
        /// One default fill paint, shared by every test here.
        /// </summary>
        static readonly SkiaPaint_R Paint = SkiaPaint_R.CreateDefault();

        [Fact]
        public void DrawsTheSliceBetweenTheRadii()
        {
            using var host = new Host();
            var segment = Segment_VgceAQOJvk4LpM0QPEfW9e.Create(host.Root);
            // Outer Radius 2 gives an outer edge 1 from the position: the vector is the circle's size.
            segment.Update(0f, Vector2.Zero, 2f, 0f, 0.5f, 64, Paint, true, out var layer);
            var picture = Picture.Render(layer);
            // With y pointing down, factor 0.5 fills the lower half. The probe at 0.97 is inside
            // the outer edge at 1, 1.03 is outside it, and -0.5 is in the empty upper half.
            Assert.True(picture.PaintedAt(0f, 0.5f));
            Assert.True(picture.PaintedAt(0f, 0.97f));
            Assert.False(picture.PaintedAt(0f, 1.03f));
            Assert.False(picture.PaintedAt(0f, -0.5f));
            // Factor 0.5 ends exactly at half a turn: the edge from the left end runs along y = 0.
            Assert.True(picture.PaintedAt(-0.9f, 0.01f));

            // An inner value of 0.4 leaves the point 0.3 from the centre unpainted while 0.7 stays
            // painted.
            segment.Update(0f, Vector2.Zero, 2f, 0.4f, 0.5f, 64, Paint, true, out layer);
            picture = Picture.Render(layer);
            Assert.False(picture.PaintedAt(0f, 0.3f));
            Assert.True(picture.PaintedAt(0f, 0.7f));

            // A first input of 0.5 turns the slice by half a turn, moving it from the lower half
            // to the upper half.
            segment.Update(0.5f, Vector2.Zero, 2f, 0.4f, 0.5f, 64, Paint, true, out layer);
            picture = Picture.Render(layer);
            Assert.True(picture.PaintedAt(0f, -0.7f));
            Assert.False(picture.PaintedAt(0f, 0.7f));
        }

        [Fact]
        public void SameRadiiKeepTheCachedOutline()
        {
            using var host = new Host();
            // The immutable context makes Update return a new instance whenever it builds
            // something new.
            var segment = Segment_VgceAQOJvk4LpM0QPEfW9e.Create(host.Immutable).Update(0f, Vector2.Zero, 2f, 0f, 0.5f, 64, Paint, true, out _);
            // Changing only the first input and the position keeps the instance, since the radii
            // and factor are unchanged.
            Assert.Same(segment, segment.Update(0.25f, Vector2.One, 2f, 0f, 0.5f, 64, Paint, true, out _));
            Assert.NotSame(segment, segment.Update(0f, Vector2.Zero, 2f, 0f, 0.75f, 64, Paint, true, out _));
        }

        [Fact]
        public void ResolutionZeroDrawsNothing()
        {
            using var host = new Host();
            // Resolution 0, even with a full factor of 1, leaves both probes unpainted.
            Segment_VgceAQOJvk4LpM0QPEfW9e.Create(host.Root).Update(0f, Vector2.Zero, 2f, 0f, 1f, 0, Paint, true, out var layer);
            var picture = Picture.Render(layer);
            Assert.False(picture.PaintedAt(0f, 0.5f));
            Assert.False(picture.PaintedAt(0.5f, 0f));
        }
    }
}
