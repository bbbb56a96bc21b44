// Stand-in for Grasshopper's data trees (Grasshopper.Kernel.Data): paths and structures of
// items grouped in branches.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel.Data
{
    public class GH_Path : IComparable<GH_Path>
    {
        readonly int[] m_indices;

        public GH_Path(params int[] indices)
        {
            m_indices = (int[])indices.Clone();
        }

        public int Length => m_indices.Length;

        public GH_Path AppendElement(int index) => new GH_Path(m_indices.Concat(new[] { index }).ToArray());

        public int CompareTo(GH_Path other)
        {
            for (int i = 0; i < Math.Min(Length, other.Length); i++)
            {
                int c = m_indices[i].CompareTo(other.m_indices[i]);
                if (c != 0)
                {
                    return c;
                }
            }
            return Length.CompareTo(other.Length);
        }

        public override bool Equals(object obj) => obj is GH_Path p && CompareTo(p) == 0;
        public override int GetHashCode() => m_indices.Aggregate(17, (h, i) => h * 31 + i);
        public override string ToString() => "{" + string.Join(";", m_indices) + "}";

        public static GH_Path Parse(string text) => new GH_Path(text.Trim('{', '}').Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray());
    }

    public interface IGH_Structure
    {
        bool IsEmpty { get; }
        int PathCount { get; }
        int DataCount { get; }
        IList<GH_Path> Paths { get; }
        IList get_Branch(GH_Path path);
        IList get_Branch(int index);
        IEnumerable<IGH_Goo> AllData(bool skipNulls);
    }

    public class GH_Structure<T> : IGH_Structure, IEnumerable<T> where T : IGH_Goo
    {
        readonly SortedDictionary<GH_Path, List<T>> m_branches = new SortedDictionary<GH_Path, List<T>>();

        public bool IsEmpty => DataCount == 0;
        public int PathCount => m_branches.Count;
        public int DataCount => m_branches.Values.Sum(b => b.Count);
        public IList<GH_Path> Paths => m_branches.Keys.ToList();
        public IList<List<T>> Branches => m_branches.Values.ToList();
        public List<T> this[GH_Path path] => m_branches.TryGetValue(path, out List<T> b) ? b : null;

        public IList get_Branch(GH_Path path) => this[path];
        public IList get_Branch(int index) => m_branches.Values.ElementAt(index);

        public List<T> EnsurePath(GH_Path path)
        {
            if (!m_branches.TryGetValue(path, out List<T> branch))
            {
                branch = new List<T>();
                m_branches.Add(path, branch);
            }
            return branch;
        }

        public void Append(T data) => Append(data, new GH_Path(0));
        public void Append(T data, GH_Path path) => EnsurePath(path).Add(data);
        public void AppendRange(IEnumerable<T> data, GH_Path path) => EnsurePath(path).AddRange(data);
        public void Clear() => m_branches.Clear();

        public GH_Structure<T> Duplicate()
        {
            GH_Structure<T> copy = new GH_Structure<T>();
            foreach (KeyValuePair<GH_Path, List<T>> b in m_branches)
            {
                copy.AppendRange(b.Value.Select(x => x == null ? x : (T)x.Duplicate()), b.Key);
            }
            return copy;
        }

        public IEnumerable<IGH_Goo> AllData(bool skipNulls) => this.Cast<IGH_Goo>().Where(x => !skipNulls || x != null);

        public IEnumerator<T> GetEnumerator() => m_branches.Values.SelectMany(b => b).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public override string ToString() => string.Format("{0} branches, {1} items", PathCount, DataCount);
    }
}
