/*
 * Maps a scan description string to a ScanType by substring search. The checks run in a fixed
 * order and the first match wins. Both "SCAN_SQUARE" and "SCAN_SQUARE2" give SCAN_SQUARE, and a
 * string with no listed token gives Error. A null argument throws NullReferenceException.
 */
using System;
using AldaRix.GameLogic;
using Server.Data;

namespace AldaRix.GameCore
{
	/// <summary>
	/// 怪物扫描类型
	/// </summary>
	public static class ScanTypeUtil
	{
		public static readonly string[] SkanTypes = { "SCAN_SQUARE", "SCAN_BEMOVE_SQUARE", "FRONT_SECTOR", "ROUNDSCAN", "ROUND_BEMOVE_SCAN", "FROUNT_ROUND", "SCAN_SQUARE2", "SCAN_ANNULUS", "Error" };
		/// <summary>
		/// 得到扫描类型
		/// </summary>
		public static ScanType GetScanType(string Scan)
		{
			// Either square token maps to SCAN_SQUARE. For example, "MON_SCAN_SQUARE2" matches
			// here before any later check.
			if (Scan.Contains(SkanTypes[0]) || Scan.Contains(SkanTypes[6])) 
			{
				return ScanType.SCAN_SQUARE;
			}
			else if (Scan.Contains(SkanTypes[1]))
			{
				return ScanType.SCAN_BEMOVE_SQUARE;
			}
			else if (Scan.Contains(SkanTypes[2]))
			{
				return ScanType.FRONT_SECTOR;
			}
			else if (Scan.Contains(SkanTypes[3]))
			{
				return ScanType.ROUNDSCAN;
			}
			else if (Scan.Contains(SkanTypes[4]))
			{
				return ScanType.ROUND_BEMOVE_SCAN;
			}
			else if (Scan.Contains(SkanTypes[5]))
			{
				return ScanType.FROUNT_ROUND;
			}
			else if (Scan.Contains(SkanTypes[7]))
			{
				return ScanType.SCAN_ANNULUS;
			}
			return ScanType.Error;
		}

	}
}
