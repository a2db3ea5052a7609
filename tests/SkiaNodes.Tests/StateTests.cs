/*
 * Reads private state by name through ReadProperty and replaces it through With. The goal is to
 * show how node contexts handle state. Nodes from the immutable context return new instances and
 * leave earlier ones untouched. A node from the root context changes in place.
 */
using System.Collections.Generic;
using _VL_Addons_Skia_.Graphics.Skia.Layers;
using _VL_Skia_.Graphics.Skia;
using Stride.Core.Mathematics;
using VL.Lib.Collections;
using VL.Lib.Mathematics;
using Xunit;

namespace SkiaNodes.Tests
{
    public class StateTests
    {
        /// <summary>
        /// Property names as ReadProperty and With accept them: the cross node's cache and the
        /// round rectangle node's child.
        /// </summary>
        const string CrossCache = "__cache_R8Ztr6kTtkuOUS5Cmokc4v";
        const string RoundRectangleChild = "__p_Kgj84RdbPVwZQXDHjKEyvc";

        [Fact]
        public void ImmutableUpdateKeepsTheEarlierInstance()
        {
            using var host = new Host();
            var paint = SkiaPaint_R.CreateDefault();
            // Created in the immutable context, so an update with changed inputs must not touch
            // this instance.
            var first = Cross_LOLxsONGxVJLkQeCeRDdE6.Create(host.Immutable).Update(1f, paint, Vector2.Zero, out _);
            var firstCache = first.ReadProperty(CrossCache);

            var second = first.Update(2f, paint, Vector2.Zero, out var layer);
            Assert.NotSame(first, second);
            // The earlier instance still holds its own cache object after the second one is made.
            Assert.Same(firstCache, first.ReadProperty(CrossCache));
            Assert.Same(first, first.Update(1f, paint, Vector2.Zero, out _));

            // The new instance also returns itself and its same layer for equal inputs.
            Assert.Same(second, second.Update(2f, paint, Vector2.Zero, out var again));
            Assert.Same(layer, again);
        }

        [Fact]
        public void ReadPropertyAndWithFollowTheContext()
        {
            using var host = new Host();
            var other = RoundRectangle_Bounds_Radii_C.CreateDefault();
            var change = new Dictionary<string, object> { [RoundRectangleChild] = other };

            var immutable = RoundRectangle_Radii_JoRTwSUeVqzOI37V5HxxJL.Create(host.Immutable);
            var child = immutable.ReadProperty(RoundRectangleChild);
            Assert.IsType<RoundRectangle_Bounds_Radii_C>(child);
            // An unknown name yields null rather than throwing.
            Assert.Null(immutable.ReadProperty("unknown"));
            // An empty change returns the same instance.
            Assert.Same(immutable, immutable.With(new Dictionary<string, object>()));
            // With makes a copy holding the new child; the original keeps its child.
            var changed = immutable.With(change);
            Assert.NotSame(immutable, changed);
            Assert.Same(other, changed.ReadProperty(RoundRectangleChild));
            Assert.Same(child, immutable.ReadProperty(RoundRectangleChild));

            var mutable = RoundRectangle_Radii_JoRTwSUeVqzOI37V5HxxJL.Create(host.Root);
            // In the root context, With writes into the node and returns the node itself.
            Assert.Same(mutable, mutable.With(change));
            Assert.Same(other, mutable.ReadProperty(RoundRectangleChild));
        }
    }
}
