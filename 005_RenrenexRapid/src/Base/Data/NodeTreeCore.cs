/*
 * Builds a tree of values under a root that holds default(T) and has no parent. New nodes come
 * only from AddChild on the tree or on a node, which appends them to the parent's list, so
 * siblings keep their insertion order. Walks use DepthFirst, which yields nodes lazily from an
 * explicit stack. NodeCollection keeps the sequence it is given, so each enumeration sees the tree
 * as it is at that moment.
 */
using System.Collections.Generic;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// A node of a NodeTree holding one value. Depth is 0 for the nodes directly under the root.
	/// </summary>
	public interface INode<T>
	{
		T Data { get; }
		INode<T> Parent { get; }
		int Depth { get; }
		NodeCollection<T> DirectChildren { get; }
		INode<T> AddChild(T data);
	}

	/// <summary>
	/// A tree under a root node that holds no value of its own.
	/// </summary>
	public interface ITree<T>
	{
		INode<T> Root { get; }

		/// <summary>
		/// Every node but the root, parents before their children.
		/// </summary>
		NodeCollection<T> All { get; }

		NodeCollection<T> AllChildren { get; }
		NodeCollection<T> DirectChildren { get; }
		INode<T> AddChild(T data);

		/// <summary>
		/// Every node, the root first, depth first.
		/// </summary>
		IEnumerable<INode<T>> GetDFSEnumerator();
	}

	public class NodeCollection<T>
	{
		private readonly IEnumerable<INode<T>> _Nodes;

		/// <summary>
		/// Keeps the given sequence itself rather than a copy, so a lazy walk runs again each time
		/// Nodes is enumerated.
		/// </summary>
		internal NodeCollection(IEnumerable<INode<T>> nodes)
		{
			_Nodes = nodes;
		}

		public IEnumerable<INode<T>> Nodes
		{
			get { return _Nodes; }
		}
	}

	public class NodeTree<T> : ITree<T>
	{
		private class Node : INode<T>
		{
			private readonly T _Data;
			private readonly Node _Parent;
			private readonly List<INode<T>> _Children = new List<INode<T>>();

			public Node(T data, Node parent)
			{
				_Data = data;
				_Parent = parent;
			}

			public T Data
			{
				get { return _Data; }
			}

			public INode<T> Parent
			{
				get { return _Parent; }
			}

			public int Depth
			{
				// The root has no parent and gets -1, so its children are 0: root -1, child 0,
				// grandchild 1. Depth is worked out by walking up the parents on every call, one
				// step per level.
				get { return _Parent == null ? -1 : _Parent.Depth + 1; }
			}

			public NodeCollection<T> DirectChildren
			{
				get { return new NodeCollection<T>(_Children); }
			}

			public INode<T> AddChild(T data)
			{
				Node child = new Node(data, this);
				_Children.Add(child);
				return child;
			}

			public IEnumerable<INode<T>> DepthFirst()
			{
				Stack<INode<T>> stack = new Stack<INode<T>>();
				stack.Push(this);
				while (stack.Count > 0)
				{
					Node node = (Node)stack.Pop();
					yield return node;
					// Children are pushed last to first so the first child pops first, which gives
					// preorder in insertion order. For a root with children A and B, where A has
					// child A1, the walk yields root, A, A1, B.
					for (int i = node._Children.Count - 1; i >= 0; i--)
						stack.Push(node._Children[i]);
				}
			}
		}

		private readonly Node _Root = new Node(default(T), null);

		private NodeTree()
		{
		}

		public static ITree<T> NewTree()
		{
			return new NodeTree<T>();
		}

		public INode<T> Root
		{
			get { return _Root; }
		}

		public NodeCollection<T> All
		{
			get { return AllChildren; }
		}

		public NodeCollection<T> AllChildren
		{
			get { return new NodeCollection<T>(WithoutRoot()); }
		}

		public NodeCollection<T> DirectChildren
		{
			get { return _Root.DirectChildren; }
		}

		public INode<T> AddChild(T data)
		{
			return _Root.AddChild(data);
		}

		public IEnumerable<INode<T>> GetDFSEnumerator()
		{
			return _Root.DepthFirst();
		}

		private IEnumerable<INode<T>> WithoutRoot()
		{
			foreach (INode<T> node in _Root.DepthFirst())
			{
				if (node != _Root)
					yield return node;
			}
		}
	}
}
