// Stand-in for the Crystal Reports engine (a renderer that is not rebuilt here): the list behind
// its collections. An item asked for by a name or position that is not there yet is created, since
// the .rpt layouts that would list them are not here.
using System;
using System.Collections;
using System.Collections.Generic;

namespace CrystalDecisions.CrystalReports.Engine
{
	internal class NamedList<T> : IEnumerable
	{
		private readonly List<string> _Names = new List<string>();
		private readonly List<T> _Items = new List<T>();
		private readonly Func<string, T> _Create;

		internal NamedList(Func<string, T> create)
		{
			_Create = create;
		}

		internal T this[string name]
		{
			get
			{
				int index = _Names.FindIndex(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
				if (index < 0)
				{
					index = _Items.Count;
					Add(name, _Create(name));
				}
				return _Items[index];
			}
		}

		/// <summary>
		/// Items created by position have no name.
		/// </summary>
		internal T this[int index]
		{
			get
			{
				while (index >= _Items.Count)
					Add("", _Create(""));
				return _Items[index];
			}
		}

		public IEnumerator GetEnumerator()
		{
			return _Items.GetEnumerator();
		}

		internal void CopyInto(NamedList<T> copy, Func<T, T> copyItem)
		{
			for (int i = 0; i < _Items.Count; i++)
				copy.Add(_Names[i], copyItem(_Items[i]));
		}

		private void Add(string name, T item)
		{
			_Names.Add(name);
			_Items.Add(item);
		}
	}
}
