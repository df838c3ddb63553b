using System;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Event args for data change on a tree.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class NodeTreeDataEventArgs<T> : EventArgs
	{
		/// <summary>
		/// Set only in the constructor; the event args are read-only for handlers.
		/// </summary>
		private T _Data = default(T);
		public T Data
		{
			get { return _Data; }
		}

		public NodeTreeDataEventArgs( T data )
		{
			this._Data = data;
		}
	}

	/// <summary>
	/// Event args for select indicating a new node is the focused node
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class NodeTreeNodeEventArgs<T> : EventArgs
	{
		/// <summary>
		/// The node that has just become the focused node.
		/// </summary>
		private INode<T> _Node;
		public INode<T> Node
		{
			get { return _Node; }
		}

		public NodeTreeNodeEventArgs(INode<T> node)
		{
			this._Node = node;
		}
	}

	/// <summary>
	/// Event args for the insert of a node
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class NodeTreeInsertEventArgs<T> : EventArgs
	{
		/// <summary>
		/// Handlers need both the operation and the node to place the inserted node.
		/// </summary>
		private NodeTreeInsertOperation _Operation;
		public NodeTreeInsertOperation Operation
		{
			get { return _Operation; }
		}
		private INode<T> _Node;
		public INode<T> Node
		{
			get { return _Node; }
		}

		public NodeTreeInsertEventArgs(NodeTreeInsertOperation operation, INode<T> node)
		{
			this._Operation = operation;
			this._Node = node;
		}
	}

}
