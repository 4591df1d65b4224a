/*
 * Stand-in for the outside library Velsavex.Util.ShutdownLibWrap, which powers Windows off.
 * It shuts nothing down: it prints the request and its flags to standard output and succeeds.
 */
using System;

namespace Velsavex.Util
{
	public static class ShutdownLibWrap
	{
		public static bool DoExitWindows(int flag)
		{
			Console.WriteLine("DoExitWindows 0x" + flag.ToString("X2"));
			return true;
		}
	}
}
