/*
 * Event data that carries one item and lets handlers cancel.
 */
using System.ComponentModel;

namespace GARMENIX.SDK
{
	public class ApsCancelEventArgs<T> : CancelEventArgs
	{
		public T Item { get; private set; }

		public ApsCancelEventArgs(T item)
		{
			Item = item;
		}
	}
}
