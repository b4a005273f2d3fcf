/*
 * Event data carrying one string, held in a public writable field.
 */
using System;

namespace Lanravan.UI.EventArgs
{
	public class StringEventArg :System.EventArgs
	{
		public string text;
		public StringEventArg(string text)
		{
			// Stored as passed; null is not rejected.
			this.text = text;
		}
	}
}
