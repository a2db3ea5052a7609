// Stand-in for the host's runtime (VL.Core), which no registry serves: hosts, node contexts,
// patched objects, compiler attributes, assembly initializers and spread builders, with only the
// members the package calls and the few the host's part needs.
using System;
using System.Collections.Generic;
using System.Threading;
using VL.Lib.Collections;

namespace VL.Core
{
    /// <summary>The running host. One host at a time is current on a thread.</summary>
    public sealed class AppHost
    {
        [ThreadStatic]
        static AppHost current;

        internal readonly NodeContext Root;

        public AppHost() { Root = NodeContext.Create(this, false); }

        public static AppHost Current => current;

        /// <summary>Makes this host current when none is; disposing the result undoes that.</summary>
        public IDisposable MakeCurrentIfNone()
        {
            if (current != null)
                return new Scope(null);
            current = this;
            return new Scope(this);
        }

        sealed class Scope : IDisposable
        {
            AppHost made;
            public Scope(AppHost made) { this.made = made; }
            public void Dispose()
            {
                if (made != null && current == made)
                    current = null;
                made = null;
            }
        }
    }

    /// <summary>Where a node lives: its host, its path of ids and whether it runs immutably.</summary>
    public sealed class NodeContext
    {
        public readonly AppHost AppHost;
        public readonly bool IsImmutable;
        public readonly string Path;
        public readonly string DefinitionId;

        NodeContext(AppHost appHost, bool isImmutable, string path, string definitionId)
        {
            AppHost = appHost;
            IsImmutable = isImmutable;
            Path = path;
            DefinitionId = definitionId;
        }

        public static NodeContext Create(AppHost appHost, bool isImmutable) => new NodeContext(appHost, isImmutable, "", null);

        public static NodeContext CurrentRoot => (AppHost.Current ?? throw new InvalidOperationException("No app host is current.")).Root;

        public NodeContext WithDefinitionId(string documentId, string elementId) => new NodeContext(AppHost, IsImmutable, Path, documentId + "/" + elementId);

        public NodeContext CreateSubContext(string documentId, string elementId) => new NodeContext(AppHost, IsImmutable, Path + "/" + documentId + ":" + elementId, null);
    }

    public interface IVLObject
    {
        IVLObject With(IReadOnlyDictionary<string, object> values);
        object ReadProperty(string key);
    }

    public abstract class PatchedObject : IVLObject
    {
        static int lastIdentity;
        readonly NodeContext context;
        readonly uint identity;

        protected PatchedObject() { }
        protected PatchedObject(NodeContext context, uint identity) { this.context = context; this.identity = identity; }
        protected PatchedObject(PatchedObject other) { context = other.context; identity = other.identity; }

        public static uint NewIdentity() => (uint)Interlocked.Increment(ref lastIdentity);

        public NodeContext __GetContext__() => context;
        public AppHost __GetAppHost__() => context.AppHost;

        public IVLObject With(IReadOnlyDictionary<string, object> values) => __With__(values);
        public object ReadProperty(string key) => __ReadProperty__(key);

        protected abstract IVLObject __With__(IReadOnlyDictionary<string, object> values);
        protected abstract object __ReadProperty__(string key);
    }

    public abstract class PatchedObject<T> : PatchedObject where T : PatchedObject<T>
    {
        protected PatchedObject() { }
        protected PatchedObject(NodeContext context, uint identity) : base(context, identity) { }
        protected PatchedObject(PatchedObject other) : base(other) { }
    }

    public enum SymbolSmell { Hidden, Internal }

    /// <summary>Not a host type: the Create and CreateDefault that each stand-in library node has.
    /// Stand-in nodes are plain mutable classes whose Update hands back the node itself.</summary>
    public abstract class StandInNode<T> where T : new()
    {
        public static T Create(NodeContext context) => new T();
        public static T CreateDefault() => new T();
    }
}

namespace VL.Core.AdaptiveGraphs
{
    /// <summary>Marker only: the package imports this namespace and uses nothing from it.</summary>
    internal static class Marker { }
}

namespace VL.Core.Operations
{
    /// <summary>Marker only: the package imports this namespace and uses nothing from it.</summary>
    internal static class Marker { }
}

namespace VL.Core.CompilerServices
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class NameAttribute : Attribute { public NameAttribute(string name) { Name = name; } public string Name { get; } }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class CategoryAttribute : Attribute { public CategoryAttribute(string category) { Category = category; } public string Category { get; } }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class SmellAttribute : Attribute { public SmellAttribute(SymbolSmell smell) { Smell = smell; } public SymbolSmell Smell { get; } }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class ShowCategoryAttribute : Attribute { public ShowCategoryAttribute(bool show) { Show = show; } public bool Show { get; } }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CreateNewAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CreateDefaultAttribute : Attribute { }

    public abstract class AssemblyInitializer { }

    public abstract class AssemblyInitializer<T> : AssemblyInitializer where T : AssemblyInitializer<T>, new()
    {
        public static readonly T Default = new T();
    }

    public abstract class PatchedAssemblyInitializer<T> : AssemblyInitializer<T> where T : PatchedAssemblyInitializer<T>, new()
    {
        public virtual void CollectDependencies(DependencyCollector collector) { }
        public virtual void Configure(AppHost appHost) { }
    }

    /// <summary>Collects the initializers and paths a package depends on, in order.</summary>
    public sealed class DependencyCollector
    {
        readonly List<object> collected = new List<object>();

        /// <summary>Host side: the initializers and (directory, name) paths, in the order they came.</summary>
        public IReadOnlyList<object> Collected => collected;

        public void AddDependency(AssemblyInitializer initializer) => collected.Add(initializer);
        public void AddPath(string directory, string name) => collected.Add((directory, name));
    }

    public static class CollectionExtensions
    {
        public static ReadOnlySpan<T> AsSpan<T>(Spread<T> spread) => spread.Items;
        public static Spread<object> CreateSpreadOfObjects(object[] items) => new Spread<object>(items);
    }
}

namespace VL.Core.Utils
{
    public static class CollectionBuilders
    {
        public static SpreadBuilder<T> GetBuilder<T>(Spread<T> previous, int capacity) => new SpreadBuilder<T>(previous, capacity);

        /// <summary>Builds a spread; hands back the previous one when the same items were added.</summary>
        public sealed class SpreadBuilder<T>
        {
            readonly Spread<T> previous;
            readonly List<T> items;

            internal SpreadBuilder(Spread<T> previous, int capacity)
            {
                this.previous = previous ?? Spread<T>.Empty;
                items = new List<T>(capacity);
            }

            public void Add(T item) => items.Add(item);

            public Spread<T> Commit()
            {
                var same = items.Count == previous.Count;
                for (int i = 0; same && i < items.Count; i++)
                    same = EqualityComparer<T>.Default.Equals(items[i], previous[i]);
                return same ? previous : new Spread<T>(items);
            }
        }
    }
}
