/*
 * Forward-only enumerator over an ApsCollection's indexer and Count; the index starts before the
 * first item.
 */
using System.Collections;
using System.Collections.Generic;

namespace GARMENIX.SDK
{
	/// <summary>
	/// Walks an ApsCollection by index.
	/// </summary>
	public class ApsEnumerator<T> : IEnumerator<T>
	{
		private readonly ApsCollection<T> _collection;
		private int _index = -1;

		public ApsEnumerator(ApsCollection<T> collection)
		{
			_collection = collection;
		}

		public T Current { get { return _collection[_index]; } }

		object IEnumerator.Current { get { return Current; } }

		public bool MoveNext()
		{
			// Increments first, so the first call moves to 0; Current is meaningful only after
			// this returned true.
			return ++_index < _collection.Count;
		}

		public void Reset()
		{
			_index = -1;
		}

		public void Dispose()
		{
		}
	}
}
