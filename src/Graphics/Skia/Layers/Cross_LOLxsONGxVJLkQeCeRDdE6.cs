/*
 * Builds a Skia layer from a width, a paint and a position. A line segment is laid along the X
 * axis between two values of a centred linear spread. That segment is drawn once per entry of a
 * static rotation spread, the copies are grouped, and the group is moved to the given position.
 * Update is the per-frame entry point: it keys a cache manager on the three inputs, so the layer
 * graph is rebuilt only when an input changes and the cached layer is returned otherwise. The
 * inner nodes live in a nested state object stored in the cache, and each loop iteration keeps its
 * own transform in a second nested state object. In an immutable context every step copies its
 * owner instead of writing to it.
 */
using System;
using System.Collections.Generic;
using VL.Core;

#pragma warning disable CS0169, CS0649

namespace _VL_Addons_Skia_.Graphics.Skia.Layers
{
    /// <summary>
    /// Patched node type; all of its per-instance data is the single cache field, so copying or
    /// disposing an instance only has to handle that field.
    /// </summary>
    [Serializable]
    [VL.AppServices.CompilerServices.Element(TracingId = 47412u, DocumentId = "GLXh8XFyKsQOWYYQSudpil", PersistentId = "LOZwtGJDiJGJeVkGvXMoY2", Name = "Cross")]
    [VL.Core.CompilerServices.Name("Cross")]
    [VL.Core.CompilerServices.Smell(VL.Core.SymbolSmell.Hidden)]
    public sealed class Cross_LOLxsONGxVJLkQeCeRDdE6 : VL.Core.PatchedObject<Cross_LOLxsONGxVJLkQeCeRDdE6>, IDisposable
    {
        /// <summary>
        /// Returns the node itself (or a modified copy in an immutable context) and writes the
        /// resulting layer to Output_Out; callers must keep using the returned instance for the
        /// next frame.
        /// </summary>
        [VL.AppServices.CompilerServices.Element(DocumentId = "GLXh8XFyKsQOWYYQSudpil", PersistentId = "CSHxFs0AlRcNzSZFHzbLVX", Name = "Update")]
        [VL.Core.CompilerServices.ShowCategory(true)]
        [VL.Core.CompilerServices.Smell(VL.Core.SymbolSmell.Hidden)]
        public Cross_LOLxsONGxVJLkQeCeRDdE6 Update(
            global::System.Single Width_In,
            global::_VL_Skia_.Graphics.Skia.SkiaPaint_R Paint_In,
            global::Stride.Core.Mathematics.Vector2 XY_In,
            out global::VL.Skia.ILayer Output_Out)
        {
            // The node context carries the immutability flag that decides copy-on-write versus
            // in-place updates below, and it is the parent for the sub-contexts of the inner
            // nodes.
            var Node_Context = __GetContext__();
            var bi = 0;
            var onFirstFrame = false;
            // The cache is null after Create or CreateDefault, so the first Update call creates it
            // here.
            var __cacheValue__ = __cache_R8Ztr6kTtkuOUS5Cmokc4v;
            if (__cacheValue__ is null)
            {
                // Seeds the cached outputs with a default layer, so Output_Out is never left
                // unassigned before the first real evaluation.
                __cacheValue__ = new VL.AppServices.CompilerServices.Intrinsics.CacheManager<ValueTuple<global::System.Single, global::_VL_Skia_.Graphics.Skia.SkiaPaint_R, global::Stride.Core.Mathematics.Vector2 >, ValueTuple<global::VL.Skia.ILayer>>(ValueTuple.Create<global::VL.Skia.ILayer>(global::_VL_Skia_.Graphics.Skia.Layer._Operations_.CreateDefault()));
            }
            // The input tuple is what the cache compares against its stored inputs to decide
            // whether to recompute.
            var inputs = ValueTuple.Create(Width_In, Paint_In, XY_In);
            // Starts from the cached outputs; they are replaced only inside the recompute branch,
            // so an unchanged input set returns the previous layer.
            ValueTuple<global::VL.Skia.ILayer> outputs = __cacheValue__.Outputs;
            global::VL.Skia.ILayer Output_Out_Out;

            // bi is set to 0 above, so recomputation here depends only on whether the width, paint
            // or position differ from the cached ones.
            if (bi != 0 || __cacheValue__.InputsChanged(inputs))
            {
                if (onFirstFrame)
                    __cacheValue__.DisposeOutputs();
                // Recovers the inner-node state stored in the cache; it is null on the first
                // evaluation, which triggers creation of all inner nodes below.
                var __state__ = VL.AppServices.CompilationHelper.Restore<__NzratLnhjKAPmJNFT0MimZ>(__cacheValue__.State, Node_Context);
                if (__state__ is null)
                {
                    // The previous-output spread starts as an empty default so the collection
                    // builder below always has a non-null seed.
                    __state__ = new __NzratLnhjKAPmJNFT0MimZ()
                    {
                        __cp_NO8u5mBIB9tOZ1wAiU1vFC = global::_VL_Collections_.Collections.Spread._Operations_.CreateDefault<global::VL.Skia.ILayer>()
                    };
                    // Each inner node gets its own sub-context keyed by its persistent id, giving
                    // it a stable identity across frames.
                    __state__.__p_MeAcweAjQ1IQUBKHoLiHt3 = global::_VL_Skia_.Graphics.Skia.Layers.Line_C.Create(Node_Context.CreateSubContext("GLXh8XFyKsQOWYYQSudpil", "MeUqsqLyT2NFEFJNsNwAv2"));
                    __state__.__p_ImFf1ydcQbIOtlmA91foru = global::_VL_Collections_.Collections.Spread.LinearSpread_UXyN8H5ad7xPndIfMqu94V.Create(Node_Context.CreateSubContext("GLXh8XFyKsQOWYYQSudpil", "ImNg7nyuOuQWoakO22tlla"));
                    __state__.__p_Lm7V2D0OVa3NRlb2X65GVp = global::_VL_Skia_.Graphics.Skia.Group_Spectral_R3dTESX62CMMHp8R1KPp2g.Create(Node_Context.CreateSubContext("GLXh8XFyKsQOWYYQSudpil", "Lm5J3H8XJx2IHdt2P20KUj"));
                    __state__.__p_A1onOVGT5A3ODfNCCHIjxk = global::_VL_Skia_.Graphics.Skia.Transform.TransformSRT_Oc7C6Oc4qP6M6mhsHRSy9b.Create(Node_Context.CreateSubContext("GLXh8XFyKsQOWYYQSudpil", "A1xdSHZV8E6SBhUWNYFyuo"));
                }
                // The static rotation spread drives how many copies of the line are produced; it
                // is read fresh on every recompute, so changing that static field changes the copy
                // count.
                var LoopOnCondition_342_Rotations = __slot_GC3emRrSjNSP9Y0nIWIUBH;
                var LinearSpread_954 = __state__.__p_ImFf1ydcQbIOtlmA91foru;
                var LinearSpread_954_Center = 0f;
                // Centered alignment is read from a static field; Count is fixed at 2 just below,
                // giving the two endpoints of the line.
                var LinearSpread_954_Alignment = __v_VdVBy0Xz7tjPMgxEcDFT21;
                var LinearSpread_954_Phase = 0f;
                var LinearSpread_954_Count = 2;
                // Width_In is the spread's width, so the distance between the two endpoints
                // follows the width input while the spread stays centred on 0.
                LinearSpread_954 = LinearSpread_954.Update(LinearSpread_954_Center, Width_In, LinearSpread_954_Alignment, LinearSpread_954_Phase, LinearSpread_954_Count, out var LinearSpread_954_Spread_Out);
                var GetSlice_986_DefaultValue = 0f;
                var GetSlice_986_Index = 0;
                // Slice 0 becomes the start X; if the spread were empty GetSlice would fall back
                // to the default value 0.
                global::_VL_Collections_.Collections.Spread._Operations_.GetSlice(LinearSpread_954_Spread_Out, GetSlice_986_DefaultValue, GetSlice_986_Index, out var GetSlice_986_Slice);
                var Vector2___Vector__Vector2__Y__986_Y_In = 0f;
                // Joining with Y = 0 puts the start point on the X axis; the end point below is
                // built the same way from slice 1.
                global::_CoreLibBasics_._2D.Vector2._Operations_.Vector_Join(GetSlice_986_Slice, Vector2___Vector__Vector2__Y__986_Y_In, out var Vector_Join_994);
                var GetSlice_987_DefaultValue = 0f;
                var GetSlice_987_Index = 1;
                global::_VL_Collections_.Collections.Spread._Operations_.GetSlice(LinearSpread_954_Spread_Out, GetSlice_987_DefaultValue, GetSlice_987_Index, out var GetSlice_987_Slice);
                var Vector2___Vector__Vector2__Y__987_Y_In = 0f;
                global::_CoreLibBasics_._2D.Vector2._Operations_.Vector_Join(GetSlice_987_Slice, Vector2___Vector__Vector2__Y__987_Y_In, out var Vector_Join_993);
                var Line_951 = __state__.__p_MeAcweAjQ1IQUBKHoLiHt3;
                var Line_951_AntiAlias = true;
                // The line is built once from the two points and the paint with anti-aliasing on;
                // the same layer instance is then reused by every rotated copy.
                Line_951 = Line_951.Update(Vector_Join_994, Vector_Join_993, Paint_In, Line_951_AntiAlias, out var Line_951_Out);
                // The lifetime manager tracks one state object per loop iteration between frames;
                // on the first run there is none yet, so a fresh manager is created.
                var LoopOnCondition_342_Iterator = __state__.__loop_OqRTWnHDNCbOhC9r00DVL0 ?? new VL.AppServices.CompilerServices.Intrinsics.ImmutableLifetimeManager((global::VL.Lib.Collections.Spread<object>)null);
                var LoopOnCondition_342_Iterator_Scope = LoopOnCondition_342_Iterator.GetIterator(Node_Context);
                // The builder is seeded with the previously collected spread and an initial
                // capacity of 16.
                var LoopOnCondition_342_ArrayOutput = VL.Core.Utils.CollectionBuilders.GetBuilder(__state__.__cp_NO8u5mBIB9tOZ1wAiU1vFC, 16);
                global::VL.Lib.Collections.Spread<global::VL.Skia.ILayer> LoopOnCondition_342_LoopOutput;
                // The try/finally makes sure the iterator scope and the builder are committed even
                // if a transform update throws partway through the loop.
                try
                {
                    int LoopOnCondition_342_Iteration = 0;
                    // Iterates over the rotation values directly as a span; with the static value
                    // "0, 0.25" this runs twice.
                    var span = VL.Core.CompilerServices.CollectionExtensions.AsSpan(LoopOnCondition_342_Rotations);
                    for (int i = 0; i < span.Length; i++)
                    {
                        var __element_344 = span[i];
                        // MoveNext fails when no saved state exists for this iteration, such as on
                        // the first frame or when there are more rotations than before; a new
                        // per-iteration state with its own transform is then created and
                        // registered.
                        if (!LoopOnCondition_342_Iterator_Scope.MoveNext<__EFXAYbxWDA4LQtzIeeZorM>(out var __s_344))
                        {
                            LoopOnCondition_342_Iterator_Scope.Add(__s_344 = new __EFXAYbxWDA4LQtzIeeZorM());
                            __s_344.__p_AJzH3gFioRLMiiigTLroKL = global::_VL_Skia_.Graphics.Skia.Transform.TransformSRT_Oc7C6Oc4qP6M6mhsHRSy9b.Create(Node_Context.CreateSubContext("GLXh8XFyKsQOWYYQSudpil", "AJwR1pHphTMMocvlRMueVZ"));
                        }
                        var TransformSRT_344 = __s_344.__p_AJzH3gFioRLMiiigTLroKL;
                        var TransformSRT_344_Layer = Line_951_Out;
                        // Per-copy scaling comes from a static field deserialized as "1, 1", so
                        // the copies keep the line's size.
                        var TransformSRT_344_Scaling = __v_N6xMmTuVtmDLwblwkk4VPo;
                        // The current rotation value is the only per-iteration input that varies,
                        // so each copy differs from the others only by its rotation.
                        var TransformSRT_344_Rotation = __element_344;
                        var TransformSRT_344_Translation = __v_Jdrj8mg62B8Mj5FPIr5icS;
                        TransformSRT_344 = TransformSRT_344.Update(TransformSRT_344_Layer, TransformSRT_344_Scaling, TransformSRT_344_Rotation, TransformSRT_344_Translation, out var TransformSRT_344_Layer_Out_Out);
                        // In an immutable context the per-iteration state is copied only when the
                        // transform instance actually changed, leaving earlier snapshots
                        // untouched.
                        if (__GetContext__().IsImmutable)
                        {
                            if (!EqualityComparer<global::_VL_Skia_.Graphics.Skia.Transform.TransformSRT_Oc7C6Oc4qP6M6mhsHRSy9b>.Default.Equals(TransformSRT_344, __s_344.__p_AJzH3gFioRLMiiigTLroKL))
                            {
                                __s_344 = new __EFXAYbxWDA4LQtzIeeZorM(__s_344)
                                {
                                    __p_AJzH3gFioRLMiiigTLroKL = TransformSRT_344
                                };
                            }
                        }
                        else
                        {
                            // In a mutable context the transform is written back into the existing
                            // per-iteration state.
                            __s_344.__p_AJzH3gFioRLMiiigTLroKL = TransformSRT_344;
                        }
                        // Hands the possibly replaced per-iteration state back to the scope, so
                        // the next frame's MoveNext finds it at the same position.
                        LoopOnCondition_342_Iterator_Scope.Update(__s_344);
                        // Collects one transformed layer per rotation, in rotation order.
                        LoopOnCondition_342_ArrayOutput.Add(TransformSRT_344_Layer_Out_Out);
                        LoopOnCondition_342_Iteration ++;
                    }
                }
                finally
                {
                    // Commit yields the lifetime manager for the next frame; what it does with
                    // iterations that were not visited this time is up to the manager.
                    LoopOnCondition_342_Iterator = LoopOnCondition_342_Iterator_Scope.Commit();
                    // The builder's result becomes the loop output spread, which is also stored as
                    // the seed for the next recompute.
                    LoopOnCondition_342_LoopOutput = LoopOnCondition_342_ArrayOutput.Commit();
                }
                IEnumerable<global::VL.Skia.ILayer> Group_340_Layers = LoopOnCondition_342_LoopOutput;
                var Group_340_Layer = __state__.__p_Lm7V2D0OVa3NRlb2X65GVp;
                // With IgnoreEmpty set to false the group is built from the loop output whether or
                // not it has any layers, including zero rotations.
                var Group_340_IgnoreEmpty = false;
                var Group_340_ShowInSpectralView = true;
                // Groups all rotated copies into one layer, with spectral-view display enabled.
                Group_340_Layer = Group_340_Layer.Update(Group_340_Layers, Group_340_IgnoreEmpty, Group_340_ShowInSpectralView, out var Group_340_Layer_Out);
                var TransformSRT_343 = __state__.__p_A1onOVGT5A3ODfNCCHIjxk;
                var TransformSRT_343_Layer = Group_340_Layer_Out;
                var TransformSRT_343_Scaling = __v_Fw1NKXrN06CM6nyev4QMeE;
                var TransformSRT_343_Rotation = 0f;
                // The outer transform moves the whole grouped shape to XY_In, with unit scaling
                // from a static field and no rotation.
                var TransformSRT_343_Translation = XY_In;
                TransformSRT_343 = TransformSRT_343.Update(TransformSRT_343_Layer, TransformSRT_343_Scaling, TransformSRT_343_Rotation, TransformSRT_343_Translation, out var TransformSRT_343_Layer_Out);
                // In an immutable context the state object is replaced by a copy only if at least
                // one stored node or collection differs by default equality; otherwise the same
                // state instance is kept.
                if (__GetContext__().IsImmutable)
                {
                    if (!(EqualityComparer<global::_VL_Collections_.Collections.Spread.LinearSpread_UXyN8H5ad7xPndIfMqu94V>.Default.Equals(LinearSpread_954, __state__.__p_ImFf1ydcQbIOtlmA91foru)
                        && EqualityComparer<global::_VL_Skia_.Graphics.Skia.Layers.Line_C>.Default.Equals(Line_951, __state__.__p_MeAcweAjQ1IQUBKHoLiHt3)
                        && EqualityComparer<VL.AppServices.CompilerServices.Intrinsics.ImmutableLifetimeManager>.Default.Equals(LoopOnCondition_342_Iterator, __state__.__loop_OqRTWnHDNCbOhC9r00DVL0)
                        && EqualityComparer<global::VL.Lib.Collections.Spread<global::VL.Skia.ILayer>>.Default.Equals(LoopOnCondition_342_LoopOutput, __state__.__cp_NO8u5mBIB9tOZ1wAiU1vFC)
                        && EqualityComparer<global::_VL_Skia_.Graphics.Skia.Group_Spectral_R3dTESX62CMMHp8R1KPp2g>.Default.Equals(Group_340_Layer, __state__.__p_Lm7V2D0OVa3NRlb2X65GVp)
                        && EqualityComparer<global::_VL_Skia_.Graphics.Skia.Transform.TransformSRT_Oc7C6Oc4qP6M6mhsHRSy9b>.Default.Equals(TransformSRT_343, __state__.__p_A1onOVGT5A3ODfNCCHIjxk)))
                    {
                        __state__ = new __NzratLnhjKAPmJNFT0MimZ(__state__)
                        {
                            __p_ImFf1ydcQbIOtlmA91foru = LinearSpread_954,
                            __p_MeAcweAjQ1IQUBKHoLiHt3 = Line_951,
                            __loop_OqRTWnHDNCbOhC9r00DVL0 = LoopOnCondition_342_Iterator,
                            __cp_NO8u5mBIB9tOZ1wAiU1vFC = LoopOnCondition_342_LoopOutput,
                            __p_Lm7V2D0OVa3NRlb2X65GVp = Group_340_Layer,
                            __p_A1onOVGT5A3ODfNCCHIjxk = TransformSRT_343
                        };
                    }
                }
                else
                {
                    // In a mutable context all six state fields are overwritten in place with the
                    // values just computed.
                    __state__.__p_ImFf1ydcQbIOtlmA91foru = LinearSpread_954;
                    __state__.__p_MeAcweAjQ1IQUBKHoLiHt3 = Line_951;
                    __state__.__loop_OqRTWnHDNCbOhC9r00DVL0 = LoopOnCondition_342_Iterator;
                    __state__.__cp_NO8u5mBIB9tOZ1wAiU1vFC = LoopOnCondition_342_LoopOutput;
                    __state__.__p_Lm7V2D0OVa3NRlb2X65GVp = Group_340_Layer;
                    __state__.__p_A1onOVGT5A3ODfNCCHIjxk = TransformSRT_343;
                }
                // The final layer becomes the single cached output that is returned until the
                // inputs change again.
                outputs = ValueTuple.Create(TransformSRT_343_Layer_Out);
                // Stores the new inputs, state and outputs; Update may return a different cache
                // instance, which is why the result is reassigned.
                __cacheValue__ = __cacheValue__.Update(inputs, Node_Context.IsImmutable, onFirstFrame, __state__, outputs);
            }
            else
            {
                // With unchanged inputs the cache is still told about this frame, but no new state
                // or outputs are supplied and the returned value is not reassigned.
                __cacheValue__.Update(inputs, Node_Context.IsImmutable, onFirstFrame);
            }
            // The output comes from either the freshly computed tuple or the cached one, depending
            // on which branch ran.
            Output_Out_Out = outputs.Item1;
            Output_Out = Output_Out_Out;
            // state is the instance returned to the caller: this node, or a copy if the cache
            // changed under immutability.
            var state = this;
            if (__GetContext__().IsImmutable)
            {
                // Copy-on-write for the node itself: a new node is created only when the cache
                // instance differs, so an unchanged frame returns this same instance.
                if (!EqualityComparer<VL.AppServices.CompilerServices.Intrinsics.CacheManager<ValueTuple<global::System.Single, global::_VL_Skia_.Graphics.Skia.SkiaPaint_R, global::Stride.Core.Mathematics.Vector2 >, ValueTuple<global::VL.Skia.ILayer>>>.Default.Equals(__cacheValue__, __cache_R8Ztr6kTtkuOUS5Cmokc4v))
                {
                    state = new Cross_LOLxsONGxVJLkQeCeRDdE6(this);
                    state.__cache_R8Ztr6kTtkuOUS5Cmokc4v = __cacheValue__;
                }
            } else {
                // In a mutable context the possibly new cache is stored on this node directly.
                __cache_R8Ztr6kTtkuOUS5Cmokc4v = __cacheValue__;
            }
            return state;
        }

        /// <summary>
        /// Holds the last inputs, the inner-node state and the last output layer; null until the
        /// first Update.
        /// </summary>
        [VL.AppServices.CompilerServices.Element(TracingId = 47419u, DocumentId = "GLXh8XFyKsQOWYYQSudpil", PersistentId = "R8Ztr6kTtkuOUS5Cmokc4v", Name = "Cache", IsManaged = true, IsAutoGenerated = true)]
        public VL.AppServices.CompilerServices.Intrinsics.CacheManager<ValueTuple<global::System.Single, global::_VL_Skia_.Graphics.Skia.SkiaPaint_R, global::Stride.Core.Mathematics.Vector2 >, ValueTuple<global::VL.Skia.ILayer>> __cache_R8Ztr6kTtkuOUS5Cmokc4v;
        /// <summary>
        /// Inner-node state stored inside the cache; it owns the spread, line, group and outer
        /// transform nodes and the loop bookkeeping.
        /// </summary>
        [Serializable]
        private sealed class __NzratLnhjKAPmJNFT0MimZ : IDisposable
        {
            [VL.AppServices.CompilerServices.ElementAttribute(TracingId = 47430u, DocumentId = "GLXh8XFyKsQOWYYQSudpil", PersistentId = "MeUqsqLyT2NFEFJNsNwAv2", Name = "Line", IsManaged = true, IsAutoGenerated = true)]
            public global::_VL_Skia_.Graphics.Skia.Layers.Line_C __p_MeAcweAjQ1IQUBKHoLiHt3;
            [VL.AppServices.CompilerServices.ElementAttribute(TracingId = 47441u, DocumentId = "GLXh8XFyKsQOWYYQSudpil", PersistentId = "ImNg7nyuOuQWoakO22tlla", Name = "LinearSpread", IsManaged = true, IsAutoGenerated = true)]
            public global::_VL_Collections_.Collections.Spread.LinearSpread_UXyN8H5ad7xPndIfMqu94V __p_ImFf1ydcQbIOtlmA91foru;
            [VL.AppServices.CompilerServices.ElementAttribute(TracingId = 47459u, DocumentId = "GLXh8XFyKsQOWYYQSudpil", PersistentId = "Lm5J3H8XJx2IHdt2P20KUj", Name = "Group (Spectral)", IsManaged = true, IsAutoGenerated = true)]
            public global::_VL_Skia_.Graphics.Skia.Group_Spectral_R3dTESX62CMMHp8R1KPp2g __p_Lm7V2D0OVa3NRlb2X65GVp;
            [VL.AppServices.CompilerServices.ElementAttribute(TracingId = 47485u, DocumentId = "GLXh8XFyKsQOWYYQSudpil", PersistentId = "A1xdSHZV8E6SBhUWNYFyuo", Name = "TransformSRT", IsManaged = true, IsAutoGenerated = true)]
            public global::_VL_Skia_.Graphics.Skia.Transform.TransformSRT_Oc7C6Oc4qP6M6mhsHRSy9b __p_A1onOVGT5A3ODfNCCHIjxk;
            /// <summary>
            /// Per-iteration state manager for the rotation loop, carried from one recompute to the
            /// next.
            /// </summary>
            [VL.AppServices.CompilerServices.ElementAttribute(IsManaged = true, IsAutoGenerated = true)]
            public VL.AppServices.CompilerServices.Intrinsics.ImmutableLifetimeManager __loop_OqRTWnHDNCbOhC9r00DVL0;
            /// <summary>
            /// Loop output from the previous recompute, used to seed the collection builder; it is
            /// not among the fields disposed below.
            /// </summary>
            [VL.AppServices.CompilerServices.ElementAttribute(IsAutoGenerated = true)]
            public global::VL.Lib.Collections.Spread<global::VL.Skia.ILayer> __cp_NO8u5mBIB9tOZ1wAiU1vFC;
            /// <summary>
            /// Empty constructor used on first evaluation, after which Update fills in every field.
            /// </summary>
            public __NzratLnhjKAPmJNFT0MimZ()
            {
            }
            /// <summary>
            /// Copy constructor for immutable updates; it copies the references, so both instances
            /// share the same node objects until a field is replaced.
            /// </summary>
            public __NzratLnhjKAPmJNFT0MimZ(Cross_LOLxsONGxVJLkQeCeRDdE6.__NzratLnhjKAPmJNFT0MimZ other)
            {
                __p_MeAcweAjQ1IQUBKHoLiHt3 = other.__p_MeAcweAjQ1IQUBKHoLiHt3;
                __p_ImFf1ydcQbIOtlmA91foru = other.__p_ImFf1ydcQbIOtlmA91foru;
                __p_Lm7V2D0OVa3NRlb2X65GVp = other.__p_Lm7V2D0OVa3NRlb2X65GVp;
                __p_A1onOVGT5A3ODfNCCHIjxk = other.__p_A1onOVGT5A3ODfNCCHIjxk;
                __loop_OqRTWnHDNCbOhC9r00DVL0 = other.__loop_OqRTWnHDNCbOhC9r00DVL0;
                __cp_NO8u5mBIB9tOZ1wAiU1vFC = other.__cp_NO8u5mBIB9tOZ1wAiU1vFC;
            }
            /// <summary>
            /// Disposes each managed field through the shielded helper, in roughly the reverse of
            /// the order the nodes are used in Update.
            /// </summary>
            void IDisposable.Dispose()
            {
                VL.AppServices.CompilationHelper.ShieldedDisposeForManagedFields(__p_A1onOVGT5A3ODfNCCHIjxk);
                VL.AppServices.CompilationHelper.ShieldedDisposeForManagedFields(__p_Lm7V2D0OVa3NRlb2X65GVp);
                VL.AppServices.CompilationHelper.ShieldedDisposeForManagedFields(__loop_OqRTWnHDNCbOhC9r00DVL0);
                VL.AppServices.CompilationHelper.ShieldedDisposeForManagedFields(__p_MeAcweAjQ1IQUBKHoLiHt3);
                VL.AppServices.CompilationHelper.ShieldedDisposeForManagedFields(__p_ImFf1ydcQbIOtlmA91foru);
            }
        }
        /// <summary>
        /// Per-iteration state for the rotation loop, holding the one transform used for that copy
        /// of the line.
        /// </summary>
        [Serializable]
        private sealed class __EFXAYbxWDA4LQtzIeeZorM : IDisposable
        {
            [VL.AppServices.CompilerServices.ElementAttribute(TracingId = 47471u, DocumentId = "GLXh8XFyKsQOWYYQSudpil", PersistentId = "AJwR1pHphTMMocvlRMueVZ", Name = "TransformSRT", IsManaged = true, IsAutoGenerated = true)]
            public global::_VL_Skia_.Graphics.Skia.Transform.TransformSRT_Oc7C6Oc4qP6M6mhsHRSy9b __p_AJzH3gFioRLMiiigTLroKL;
            /// <summary>
            /// Created when MoveNext finds no saved state for an iteration.
            /// </summary>
            public __EFXAYbxWDA4LQtzIeeZorM()
            {
            }
            /// <summary>
            /// Copies the transform reference for immutable updates inside the loop.
            /// </summary>
            public __EFXAYbxWDA4LQtzIeeZorM(Cross_LOLxsONGxVJLkQeCeRDdE6.__EFXAYbxWDA4LQtzIeeZorM other)
            {
                __p_AJzH3gFioRLMiiigTLroKL = other.__p_AJzH3gFioRLMiiigTLroKL;
            }
            /// <summary>
            /// Disposes the iteration's transform through the shielded helper.
            /// </summary>
            void IDisposable.Dispose()
            {
                VL.AppServices.CompilationHelper.ShieldedDisposeForManagedFields(__p_AJzH3gFioRLMiiigTLroKL);
            }
        }
        /// <summary>
        /// Parameterless constructor; it leaves the cache null.
        /// </summary>
        public Cross_LOLxsONGxVJLkQeCeRDdE6(){}
        /// <summary>
        /// Used by Create and CreateDefault to bind the node to a context and a fresh identity.
        /// </summary>
        public Cross_LOLxsONGxVJLkQeCeRDdE6(global::VL.Core.NodeContext context, uint identity) : base(context, identity){}
        /// <summary>
        /// Copy constructor used for copy-on-write; the base copy is followed by sharing the same
        /// cache instance.
        /// </summary>
        public Cross_LOLxsONGxVJLkQeCeRDdE6(Cross_LOLxsONGxVJLkQeCeRDdE6 other) : base(other)
        {
            __cache_R8Ztr6kTtkuOUS5Cmokc4v = other.__cache_R8Ztr6kTtkuOUS5Cmokc4v;
        }
        /// <summary>
        /// Per-thread marker of the instance CreateDefault is currently building, used to detect
        /// re-entrant construction on the same thread.
        /// </summary>
        [VL.AppServices.CompilerServices.Element(IsAutoGenerated = true)]
        [ThreadStatic]
        public static Cross_LOLxsONGxVJLkQeCeRDdE6 __instanceBeingConstructed__;
        /// <summary>
        /// Regular factory: it tags the context with this node's definition id, assigns a new
        /// identity and resets the cache so the first Update builds everything.
        /// </summary>
        [VL.Core.CompilerServices.CreateNew]
        [VL.AppServices.CompilerServices.Element(DocumentId = "GLXh8XFyKsQOWYYQSudpil", PersistentId = "V3WrjGgDJTgNM0tnI8Oe5F", Name = "Create")]
        [VL.Core.CompilerServices.ShowCategory(true)]
        [VL.Core.CompilerServices.Smell(VL.Core.SymbolSmell.Hidden)]
        public static Cross_LOLxsONGxVJLkQeCeRDdE6 Create(VL.Core.NodeContext Node_Context)
        {
            // Reassigning the parameter means the definition id is carried by the context passed
            // to both the constructor and __Create__.
            Node_Context = Node_Context.WithDefinitionId("GLXh8XFyKsQOWYYQSudpil","LOZwtGJDiJGJeVkGvXMoY2");
            var result = new Cross_LOLxsONGxVJLkQeCeRDdE6(Node_Context, PatchedObject.NewIdentity());
            return result.__Create__(Node_Context);
        }
        /// <summary>
        /// Default-value factory used where a node value is needed without a caller-supplied
        /// context; it builds on the current root context.
        /// </summary>
        [VL.Core.CompilerServices.CreateDefault]
        [VL.AppServices.CompilerServices.Element(Name = "CreateDefault")]
        [VL.Core.CompilerServices.ShowCategory(true)]
        [VL.Core.CompilerServices.Smell(VL.Core.SymbolSmell.Hidden)]
        public static Cross_LOLxsONGxVJLkQeCeRDdE6 CreateDefault()
        {
            // If CreateDefault is re-entered on this thread while already constructing, it reports
            // the recursion on the in-progress instance instead of building another one.
            if (__instanceBeingConstructed__ is not null)
                return VL.AppServices.CompilationHelper.ReportRecursive(__instanceBeingConstructed__);
            // The assignment inside the expression publishes the instance before __CreateDefault__
            // runs, so any nested CreateDefault call during it is caught above.
            try
            {
                return (__instanceBeingConstructed__ = new Cross_LOLxsONGxVJLkQeCeRDdE6(VL.Core.NodeContext.CurrentRoot.WithDefinitionId("GLXh8XFyKsQOWYYQSudpil", "LOZwtGJDiJGJeVkGvXMoY2"), PatchedObject.NewIdentity())).__CreateDefault__();
            }
            finally
            {
                // Always clears the marker, even if construction throws, so later calls on this
                // thread are not treated as recursive.
                __instanceBeingConstructed__ = null;
            }
        }
        /// <summary>
        /// Static rotation values, deserialized once from "0, 0.25" into two slices; all instances
        /// share them, and each slice produces one copy of the line.
        /// </summary>
        [global::VL.AppServices.CompilerServices.Element(TracingId = 47480u, DocumentId = "GLXh8XFyKsQOWYYQSudpil", PersistentId = "GC3emRrSjNSP9Y0nIWIUBH", Name = "__slot_GC3emRrSjNSP9Y0nIWIUBH", IsAutoGenerated = true)]
        public static global::VL.Lib.Collections.Spread<System.Single>  __slot_GC3emRrSjNSP9Y0nIWIUBH = VL.AppServices.CompilationHelper.Deserialize<global::VL.Lib.Collections.Spread<System.Single>>("0, 0.25",false,"GLXh8XFyKsQOWYYQSudpil", "GC3emRrSjNSP9Y0nIWIUBH");
        /// <summary>
        /// Alignment passed to the linear spread; being static, it applies to every instance.
        /// </summary>
        [global::VL.AppServices.CompilerServices.Element(TracingId = 47445u, DocumentId = "GLXh8XFyKsQOWYYQSudpil", PersistentId = "VdVBy0Xz7tjPMgxEcDFT21", Name = "Alignment", IsAutoGenerated = true)]
        public static global::VL.Lib.Collections.Spread.SpreadGenerators.LinearSpreadAlignment  __v_VdVBy0Xz7tjPMgxEcDFT21 = global::VL.Lib.Collections.Spread.SpreadGenerators.LinearSpreadAlignment.Centered;
        /// <summary>
        /// Unit scaling for each rotated copy.
        /// </summary>
        [global::VL.AppServices.CompilerServices.Element(TracingId = 47474u, DocumentId = "GLXh8XFyKsQOWYYQSudpil", PersistentId = "N6xMmTuVtmDLwblwkk4VPo", Name = "Scaling", IsAutoGenerated = true)]
        public static global::Stride.Core.Mathematics.Vector2  __v_N6xMmTuVtmDLwblwkk4VPo = VL.AppServices.CompilationHelper.Deserialize<global::Stride.Core.Mathematics.Vector2>("1, 1",false,"GLXh8XFyKsQOWYYQSudpil", "N6xMmTuVtmDLwblwkk4VPo");
        /// <summary>
        /// Translation for each rotated copy, set to the default Vector2, so the copies are not
        /// offset from one another.
        /// </summary>
        [global::VL.AppServices.CompilerServices.Element(TracingId = 47476u, DocumentId = "GLXh8XFyKsQOWYYQSudpil", PersistentId = "Jdrj8mg62B8Mj5FPIr5icS", Name = "Translation", IsAutoGenerated = true)]
        public static global::Stride.Core.Mathematics.Vector2  __v_Jdrj8mg62B8Mj5FPIr5icS = global::_CoreLibBasics_._2D.Vector2._Operations_.CreateDefault();
        /// <summary>
        /// Unit scaling for the outer transform that positions the whole group.
        /// </summary>
        [global::VL.AppServices.CompilerServices.Element(TracingId = 47488u, DocumentId = "GLXh8XFyKsQOWYYQSudpil", PersistentId = "Fw1NKXrN06CM6nyev4QMeE", Name = "Scaling", IsAutoGenerated = true)]
        public static global::Stride.Core.Mathematics.Vector2  __v_Fw1NKXrN06CM6nyev4QMeE = VL.AppServices.CompilationHelper.Deserialize<global::Stride.Core.Mathematics.Vector2>("1, 1",false,"GLXh8XFyKsQOWYYQSudpil", "Fw1NKXrN06CM6nyev4QMeE");
        /// <summary>
        /// Resets the cache so the first Update call starts from scratch.
        /// </summary>
        [VL.Core.CompilerServices.Smell(VL.Core.SymbolSmell.Hidden)]
        public Cross_LOLxsONGxVJLkQeCeRDdE6 __CreateDefault__()
        {
            var state = this;
            // Clearing the cache here means all inner nodes are created lazily during Update
            // rather than at construction.
            __cache_R8Ztr6kTtkuOUS5Cmokc4v = null;
            return state;
        }
        /// <summary>
        /// Initializer used by Create; like __CreateDefault__, it leaves the cache empty.
        /// </summary>
        [VL.Core.CompilerServices.Smell(VL.Core.SymbolSmell.Hidden)]
        public Cross_LOLxsONGxVJLkQeCeRDdE6 __Create__(VL.Core.NodeContext Node_Context)
        {
            // Throws InsufficientExecutionStackException when the stack is nearly exhausted, which
            // stops deeply nested node creation before an uncatchable stack overflow.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            var state = this;
            __cache_R8Ztr6kTtkuOUS5Cmokc4v = null;
            return state;
        }
        /// <summary>
        /// Takes the cache from the dictionary under its field name, or keeps the current one if
        /// the key is absent, then applies it through __WITH__.
        /// </summary>
        protected override VL.Core.IVLObject __With__(global::System.Collections.Generic.IReadOnlyDictionary<string,object> values)
        {
            return __WITH__(VL.AppServices.CompilationHelper.GetValueOrExisting<VL.AppServices.CompilerServices.Intrinsics.CacheManager<ValueTuple<global::System.Single, global::_VL_Skia_.Graphics.Skia.SkiaPaint_R, global::Stride.Core.Mathematics.Vector2 >, ValueTuple<global::VL.Skia.ILayer>>>(values, "__cache_R8Ztr6kTtkuOUS5Cmokc4v", ref __cache_R8Ztr6kTtkuOUS5Cmokc4v));
        }
        /// <summary>
        /// Sets the cache with the same copy-on-write rule as Update: a copy is made in an
        /// immutable context only when the value differs, otherwise this instance is modified.
        /// </summary>
        internal Cross_LOLxsONGxVJLkQeCeRDdE6 __WITH__(VL.AppServices.CompilerServices.Intrinsics.CacheManager<ValueTuple<global::System.Single, global::_VL_Skia_.Graphics.Skia.SkiaPaint_R, global::Stride.Core.Mathematics.Vector2 >, ValueTuple<global::VL.Skia.ILayer>> __cache_R8Ztr6kTtkuOUS5Cmokc4v)
        {
            Cross_LOLxsONGxVJLkQeCeRDdE6 state = this;
            // The context flag, not the caller, decides whether this instance may be mutated.
            if (__GetContext__().IsImmutable)
            {
                if (!EqualityComparer<VL.AppServices.CompilerServices.Intrinsics.CacheManager<ValueTuple<global::System.Single, global::_VL_Skia_.Graphics.Skia.SkiaPaint_R, global::Stride.Core.Mathematics.Vector2 >, ValueTuple<global::VL.Skia.ILayer>>>.Default.Equals(__cache_R8Ztr6kTtkuOUS5Cmokc4v, this.__cache_R8Ztr6kTtkuOUS5Cmokc4v))
                {
                    state = new Cross_LOLxsONGxVJLkQeCeRDdE6(this);
                    state.__cache_R8Ztr6kTtkuOUS5Cmokc4v = __cache_R8Ztr6kTtkuOUS5Cmokc4v;
                }
            }
            else
            {
                this.__cache_R8Ztr6kTtkuOUS5Cmokc4v = __cache_R8Ztr6kTtkuOUS5Cmokc4v;
            }
            return state;
        }
        /// <summary>
        /// Exposes the cache by its field name; any other key yields null.
        /// </summary>
        protected override object __ReadProperty__(string key)
        {
            if (key == "__cache_R8Ztr6kTtkuOUS5Cmokc4v") {
                return __cache_R8Ztr6kTtkuOUS5Cmokc4v;
            }
            return null;
        }
        /// <summary>
        /// Disposes the cache through the shielded helper inside a finally block, so the cache is
        /// still disposed if anything earlier in this method throws.
        /// </summary>
        public void Dispose()
        {
            try
            {
            }
            finally
            {
                VL.AppServices.CompilationHelper.ShieldedDisposeForManagedFields(__cache_R8Ztr6kTtkuOUS5Cmokc4v);
            }
        }
        /// <summary>
        /// Makes this node's app host current if none is set before disposing, so disposal runs
        /// with an app host available even when it is triggered from outside the node's normal
        /// execution.
        /// </summary>
        void IDisposable.Dispose()
        {
            using (__GetAppHost__().MakeCurrentIfNone()) {
                Dispose();
            }
        }
    }
}
