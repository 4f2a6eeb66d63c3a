// Stand-in for PACTware's SDK library PWUtil5: the debug and Guid helpers that the PWUpdateManager add-in calls
// (not PACTware's code). Exceptions go to the console's error stream, with no dialog.
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace PWUtil5
{
	public static class PWDebug
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceIn()
		{
			Trace.WriteLine("-> " + new StackFrame(1).GetMethod().Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TraceOut()
		{
			Trace.WriteLine("<- " + new StackFrame(1).GetMethod().Name);
		}

		public static void ShowException(Exception ex)
		{
			Console.Error.WriteLine(ex);
		}
	}

	public static class clsGuid
	{
		public static string GetGuid(bool braces)
		{
			return Guid.NewGuid().ToString(braces ? "B" : "D");
		}
	}
}
