// Stand-in for the host's standard library types (VL.Lib), which no registry serves: the
// immutable spread, the linear spread alignment, rectangle anchors and font lists.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace VL.Lib.Collections
{
    /// <summary>An immutable list. Two spreads are equal only when they are the same instance.</summary>
    public sealed class Spread<T> : IReadOnlyList<T>
    {
        public static readonly Spread<T> Empty = new Spread<T>(new T[0]);

        internal readonly T[] Items;

        public Spread(IEnumerable<T> items) { Items = items.ToArray(); }

        public int Count => Items.Length;
        public T this[int index] => Items[index];
        public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)Items).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace VL.Lib.Collections.Spread.SpreadGenerators
{
    public enum LinearSpreadAlignment { Centered }
}

namespace VL.Lib.Mathematics
{
    /// <summary>The point of a rectangle that lies at its position.</summary>
    public enum RectangleAnchor { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
}

namespace VL.Lib.Text
{
    /// <summary>A font family, by name.</summary>
    public sealed class FontList
    {
        public FontList(string value) { Value = value; }
        public string Value { get; }
    }
}
