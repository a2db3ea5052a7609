// Stand-in for the host's core libraries (_CoreLibBasics_, _VL_Collections_, _VL_CoreLib_), which
// no registry serves: vector, float and colour operations, the Try region node, spread operations
// and the linear spread node.
using System;
using System.Collections.Generic;
using System.Linq;
using Stride.Core.Mathematics;
using VL.AppServices.CompilerServices.CustomRegion;
using VL.Core;
using VL.Lib.Collections;
using VL.Lib.Collections.Spread.SpreadGenerators;

namespace _CoreLibBasics_._2D.Vector2
{
    public static class _Operations_
    {
        public static Stride.Core.Mathematics.Vector2 CreateDefault() => Stride.Core.Mathematics.Vector2.Zero;
        public static void Vector_Join(float x, float y, out Stride.Core.Mathematics.Vector2 output) => output = new Stride.Core.Mathematics.Vector2(x, y);
        public static void Lerp(Stride.Core.Mathematics.Vector2 a, Stride.Core.Mathematics.Vector2 b, float t, out Stride.Core.Mathematics.Vector2 output) => output = a + (b - a) * t;
    }
}

namespace _CoreLibBasics_.Primitive.Float32
{
    public static class _Operations_
    {
        public static void OperatorMultiply(float a, float b, out float output) => output = a * b;
        public static void OperatorDivide(float a, float b, out float output) => output = a / b;
        public static void OperatorMinus(float a, float b, out float output) => output = a - b;
    }
}

namespace _CoreLibBasics_.Color.RGBA
{
    public static class _Operations_
    {
        public static void SetAlpha(Color4 input, float alpha, out Color4 output) => output = new Color4(input.R, input.G, input.B, alpha);
    }
}

namespace _CoreLibBasics_.Control
{
    /// <summary>Runs a custom region, catching what it throws; the region keeps its last good outputs.</summary>
    public sealed class Try_NXr6u6gowSzLvQTfp53h2q : StandInNode<Try_NXr6u6gowSzLvQTfp53h2q>, IDisposable
    {
        CustomRegion region;
        object state;
        bool created;

        /// <summary>Creates the patch on the first update (or when forced), then updates it.
        /// enterTry is taken and not used here.</summary>
        public Try_NXr6u6gowSzLvQTfp53h2q Update(CustomRegion region, bool enterTry, bool forceRecreate,
            out bool recreated, out bool disposed, out string exceptionLocation, out Exception exception)
        {
            recreated = disposed = false;
            exceptionLocation = null;
            exception = null;
            this.region = region;
            var location = "Create";
            try
            {
                if (forceRecreate && created)
                {
                    DisposeState();
                    disposed = true;
                }
                if (!created)
                {
                    region.PatchCreator(region.InputValues, out state, out var initialOutputs);
                    region.OutputValues = initialOutputs;
                    created = recreated = true;
                }
                location = "Update";
                region.PatchUpdator(state, region.InputValues, region.IncomingLinkValues, out var newState, out var outputs);
                state = newState;
                region.OutputValues = outputs;
            }
            catch (Exception e)
            {
                exceptionLocation = location;
                exception = e;
            }
            return this;
        }

        void DisposeState()
        {
            region.PatchDisposer(state, region.InputValues);
            state = null;
            created = false;
        }

        public void Dispose()
        {
            if (created)
                DisposeState();
        }
    }
}

namespace _VL_Collections_.Collections.Spread
{
    public static class _Operations_
    {
        public static Spread<T> CreateDefault<T>() => Spread<T>.Empty;

        public static void GetSlice<T>(Spread<T> input, T defaultValue, int index, out T output)
            => output = index >= 0 && index < input.Count ? input[index] : defaultValue;

        public static void Cons<T>(Spread<T> input, out Spread<T> output) => output = input;

        public static void Reverse<T>(Spread<T> input, out Spread<T> output) => output = new Spread<T>(input.Reverse());

        public static void Concat<T>(Spread<IEnumerable<T>> input, out Spread<T> output) => output = new Spread<T>(input.SelectMany(items => items));
    }

    /// <summary>Count values spread over a width around a center.</summary>
    public sealed class LinearSpread_UXyN8H5ad7xPndIfMqu94V : StandInNode<LinearSpread_UXyN8H5ad7xPndIfMqu94V>
    {
        /// <summary>Centered: from center - width/2 to center + width/2, both ends included, moved by phase x width.</summary>
        public LinearSpread_UXyN8H5ad7xPndIfMqu94V Update(float center, float width, LinearSpreadAlignment alignment, float phase, int count, out Spread<float> output)
        {
            var start = center - width / 2 + phase * width;
            output = new Spread<float>(Enumerable.Range(0, Math.Max(count, 0))
                .Select(i => count == 1 ? center + phase * width : start + width * i / (count - 1)));
            return this;
        }
    }
}

namespace _VL_CoreLib_
{
    /// <summary>The core library's assembly initializer.</summary>
    public sealed class LMFQrbYrtQvO4pn4vSywS3Initializer : VL.Core.CompilerServices.AssemblyInitializer<LMFQrbYrtQvO4pn4vSywS3Initializer> { }
}
