/*
 * Exposes a native text block's string as a read-write text property. Both accessors pass the
 * cached native handle m_CachedPtr to internal calls, so the managed side keeps no copy of the
 * text.
 */
using System;
using System.Runtime.CompilerServices;

namespace PELLAREX
{
	public class BMTextBlock : Widget
	{
		public string text
		{
			get
			{
				return Internal_GetText(m_CachedPtr);
			}
			set
			{
				Internal_SetText(m_CachedPtr, value);
			}
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern string Internal_GetText(System.IntPtr self);

		[MethodImpl(MethodImplOptions.InternalCall)]
		private static extern void Internal_SetText(System.IntPtr self, string text);
	}
}
