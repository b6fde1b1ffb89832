using System;
using System.Diagnostics;

namespace Core
{
	/// <summary>
	/// Writes errors to the debug output and the error console.
	/// </summary>
	public static class Logger
	{
		public static void Error (Exception e)
		{
			Debug.WriteLine (e);
			Console.Error.WriteLine (e);
		}
	}
}
