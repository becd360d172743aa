/*
 * Event arguments carrying a string array; the constructor replaces the empty default with
 * whatever array is passed, null included.
 */
using System;

namespace BradeLix
{
	public class ExtendedKeyFoundArgs : System.EventArgs
	{
		public string[] ExtendedReturnValues = new string[] { };
		public ExtendedKeyFoundArgs(string[] extendedReturnValues)
		{
			this.ExtendedReturnValues = extendedReturnValues;
		}
	}
}
