/*
 * Exception subclass whose one constructor only hands a message to Exception.
 */
using System;

namespace QUADADEX.Utility.Text
{

	public class ChineseCalendarException : Exception
	{

		public ChineseCalendarException(string msg) : base(msg)
		{
		}
	}
}
