/*
 * Holds only the map data of a preview scene, null until assigned.
 */
using System;
using ZalbeRia;

using AldaRix.GameLogic;
using AldaRix.GameData;
using Object = ZalbeRia.Object;

namespace AldaRix.GameCore
{
	public class PreviewGameScene	
	{
		public GMapData CurrentMapData = null;
	}

}
