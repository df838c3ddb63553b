// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Csla.Core
{
	/// <summary>
	/// N-level undo over the object's fields. Each edit level holds a serialized snapshot of the
	/// fields of every class in the chain, except those marked [NotUndoable] or [NonSerialized]
	/// (runtime state such as event handlers); fields holding
	/// child business objects or lists are not copied but take part in the undo themselves.
	/// </summary>
	[Serializable]
	public abstract class UndoableBase : IUndoableObject
	{
		private static readonly Dictionary<Type, FieldInfo[]> _fieldCache = new Dictionary<Type, FieldInfo[]>();

		[NotUndoable]
		private Stack<byte[]> _stateStack = new Stack<byte[]>();

		protected int EditLevel
		{
			get { return _stateStack.Count; }
		}

		internal void CopyState(int toLevel, bool cascade)
		{
			while (EditLevel < toLevel)
			{
				Dictionary<string, object> state = new Dictionary<string, object>();
				List<IUndoableObject> children = new List<IUndoableObject>();
				foreach (FieldInfo field in GetUndoableFields(GetType()))
				{
					object value = field.GetValue(this);
					IUndoableObject child = value as IUndoableObject;
					if (child == null)
						state.Add(GetFieldKey(field), value);
					else if (cascade)
						children.Add(child);
				}
				_stateStack.Push(ObjectCloner.Serialize(state));
				foreach (IUndoableObject child in children)
					child.CopyState(EditLevel, true);
			}
		}

		internal void UndoChanges(int toLevel)
		{
			if (EditLevel <= toLevel || EditLevel == 0)
				return;
			while (EditLevel > toLevel)
			{
				Dictionary<string, object> state = (Dictionary<string, object>)ObjectCloner.Deserialize(_stateStack.Pop());
				foreach (FieldInfo field in GetUndoableFields(GetType()))
				{
					object value;
					if (state.TryGetValue(GetFieldKey(field), out value))
						field.SetValue(this, value);
					else
					{
						IUndoableObject child = field.GetValue(this) as IUndoableObject;
						if (child != null)
							child.UndoChanges(EditLevel);
					}
				}
			}
			UndoChangesComplete();
		}

		internal void AcceptChanges(int toLevel)
		{
			if (EditLevel <= toLevel || EditLevel == 0)
				return;
			while (EditLevel > toLevel)
			{
				_stateStack.Pop();
				foreach (FieldInfo field in GetUndoableFields(GetType()))
				{
					IUndoableObject child = field.GetValue(this) as IUndoableObject;
					if (child != null)
						child.AcceptChanges(EditLevel);
				}
			}
			AcceptChangesComplete();
		}

		/// <summary>
		/// Called after CancelEdit has restored the fields.
		/// </summary>
		protected virtual void UndoChangesComplete()
		{
		}

		/// <summary>
		/// Called after ApplyEdit has dropped the snapshots.
		/// </summary>
		protected virtual void AcceptChangesComplete()
		{
		}

		void IUndoableObject.CopyState(int toLevel, bool cascade)
		{
			CopyState(toLevel, cascade);
		}

		void IUndoableObject.UndoChanges(int toLevel)
		{
			UndoChanges(toLevel);
		}

		void IUndoableObject.AcceptChanges(int toLevel)
		{
			AcceptChanges(toLevel);
		}

		private static string GetFieldKey(FieldInfo field)
		{
			return field.DeclaringType.FullName + "!" + field.Name;
		}

		private static FieldInfo[] GetUndoableFields(Type type)
		{
			lock (_fieldCache)
			{
				FieldInfo[] result;
				if (!_fieldCache.TryGetValue(type, out result))
				{
					List<FieldInfo> fields = new List<FieldInfo>();
					for (Type t = type; t != null; t = t.BaseType)
					{
						foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						{
							if (!field.IsNotSerialized && !Attribute.IsDefined(field, typeof(NotUndoableAttribute)))
								fields.Add(field);
						}
					}
					result = fields.ToArray();
					_fieldCache.Add(type, result);
				}
				return result;
			}
		}
	}
}
