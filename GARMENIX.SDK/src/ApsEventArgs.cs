/*
 * Event data that carries one item, set once in the constructor.
 */
using System;

namespace GARMENIX.SDK
{
	public class ApsEventArgs<T> : EventArgs
	{
		public T Item { get; private set; }

		public ApsEventArgs(T item)
		{
			Item = item;
		}
	}
}
