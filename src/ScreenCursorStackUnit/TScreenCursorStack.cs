// ScreenCursorStackUnit: sets the screen cursor (e.g. the hourglass) for a while and puts back the one before.
using System.Collections.Generic;
using Borland.Vcl;

namespace ScreenCursorStackUnit
{
	public static class TScreenCursorStack
	{
		static readonly Stack<TCursor> FStack = new Stack<TCursor>();

		public static void PushScreenCursor(TCursor Cursor)
		{
			FStack.Push(Borland.Vcl.Units.Forms.Screen.Cursor);
			Borland.Vcl.Units.Forms.Screen.Cursor = Cursor;
		}

		/// <summary>A pop without a push leaves the cursor as it is.</summary>
		public static void PopScreenCursor()
		{
			if (FStack.Count > 0) Borland.Vcl.Units.Forms.Screen.Cursor = FStack.Pop();
		}
	}
}

namespace ScreenCursorStackUnit.Units
{
	public sealed class ScreenCursorStackUnit
	{
		public static void PushScreenCursor(TCursor Cursor) { TScreenCursorStack.PushScreenCursor(Cursor); }
		public static void PopScreenCursor() { TScreenCursorStack.PopScreenCursor(); }
	}
}
