/*
 * Defines the exception thrown for zlib stream errors, which callers can catch as an IOException.
 */
using System;
using System.IO;

namespace ComponentAce.Compression.Libs.zlib
{
		
	public class ZStreamException : IOException 
	{
		public ZStreamException() : base()
		{
		}
		
		public ZStreamException(System.String s) : base(s)
		{
		}
	}
}
