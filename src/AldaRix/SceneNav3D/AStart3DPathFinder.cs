/*
 * Finds flight paths over a grid of cells where each cell stacks up to three open height layers,
 * each bounded by a floor and an optional ceiling read from a shared height buffer. SetMapData
 * must run first: it stores the map arrays and the row offsets that the neighbour step in FindPath
 * relies on. FindPath resets the pooled node buffers, creates start and end layer nodes, and runs
 * an A*-style search whose cost mixes Manhattan distance, distance from the straight start-end
 * line and distance from an interpolated target height. It then traces the path back, groups cells
 * into straight segments, merges nearly collinear ones that IsHasStopBlockBetweenTwoNode finds
 * unblocked, and writes world points into one reused AirPath; the display helpers turn the same
 * data into debug cube transforms.
 */
using System.Collections.Generic;
using ZalbeRia;

namespace AldaRix.SceneNav3D
{
	/// <summary>
	/// 最终返回的坐标为左上角计算，mHeightBuffer建议以左上角为(0,0)重新计算
	/// </summary>
	public class AStart3DPathFinder
	{
		/// <summary>
		/// 最大可飞行高度
		/// </summary>
		public short MaxFlyHeight;

		private List<ushort> mCloseList;        // 完成列表

		private PFNode3DMinHeap mOpenList;      // 开放列表

		private int mMapWidth, mMapHeight;      // 地图规模

		private int mMapGridSize;               // 网格大小
		private int mMaxGridIndex;              // 最大网格序号

		/// <summary>
		/// Per-cell flags indexed like the grid; bit 0x2 marks a cell the search never enters.
		/// </summary>
		private byte[] mAirObs;                     // 空路障数据
		/// <summary>
		/// Per cell, the start index of its heights in mHeightBuffer; the entry for cell+1 ends it,
		/// so the array needs one more entry than there are cells.
		/// </summary>
		private int[] mGridHeightIndexMap;          // 可行走高度段的映射表
		/// <summary>
		/// Heights alternate floor, ceiling, floor; a list ending on a floor is open up to
		/// MaxFlyHeight. Example: [0, 300, 800] gives FindPath layers 50..300-heightOffset and
		/// 850..MaxFlyHeight.
		/// </summary>
		private short[] mHeightBuffer;              // 可行走高度段的内存数据
		/// <summary>
		/// Index offsets to the left, right, upper and lower cell; the last two are filled in by
		/// SetMapData from the map width.
		/// </summary>
		private int[] mGridOffsets = { -1, 1, 0, 0 };       // 偏移列表： 左右上下

		/// <summary>
		/// Keyed by cell index times three plus layer (0 to 2), which caps each cell at three
		/// layers.
		/// </summary>
		private ushort[] mPFNodeIndexMap;           // PFNode索引列表    0 则表示尚未做过记录,不为0的话表示（mPFNodeBuffer + (mPFNodeIndexMap-1)），以这个地址开始做记录
		private PFNode3D[] mPFNodeBuffer;           // PFNode内存数据
		/// <summary>
		/// Path cells in start-first order, rebuilt by each smoothed search and read again by
		/// TryShowAirPath.
		/// </summary>
		private PathNode3D[] mPathNodeList;         // 路径数据

		private List<GridSegment> mPathSegmentsList;    // 用于最终返回的路径段的合并平滑处理所用的路径段列表
		private List<GridSegment> mPathSegmentsBeforMergeList; // 最终返回的路径段合并平滑处理之前的路径段列表

		private ushort mFreePFNodeIndex;        // 可用的"结点"编号,为了让0编号代表空,特将0编号保留

		/// <summary>
		/// FindPath clears and refills this same object on every call, so a returned AirPath
		/// changes when FindPath runs again.
		/// </summary>
		private AirPath mPathData;

		public AStart3DPathFinder()
		{
			mCloseList = new List<ushort>(65536);
			mOpenList = new PFNode3DMinHeap(65536);

			// Slot 0 is never handed out and allocation stops when the counter reaches
			// ushort.MaxValue, so slots 1 to 65534 hold a search's nodes.
			mPFNodeBuffer = new PFNode3D[65536];

			// The heap stores slot numbers and is given this same buffer, so both see the same
			// node records.
			mOpenList.nodeBuffer = mPFNodeBuffer;
			// Initial size covers 96*1024*32 = 3,145,728 node keys, about 1,048,576 cells at three
			// layers each.
			mPFNodeIndexMap = new ushort[96 * 1024 * 32];
			mPathData = new AirPath(0);
		}

		/// <summary>
		/// Must run before FindPath or the display helpers; the arrays are held by reference, so
		/// later changes by the caller are seen by the next search.
		/// </summary>
		public void SetMapData(int mapWidth, int mapHeight, int gridSize, int[] heightIndexMap, short[] heightBuffer, byte[] airObs)
		{
			mMapWidth = mapWidth;
			mMapHeight = mapHeight;

			mMapGridSize = gridSize;
			// Valid cell indices are 0 to mMaxGridIndex-1.
			mMaxGridIndex = mapWidth * mapHeight;

			mGridHeightIndexMap = heightIndexMap;
			mHeightBuffer = heightBuffer;
			mAirObs = airObs;

			// Moving one row changes the cell index by the map width, e.g. width 200 gives offsets
			// -1, 1, -200, 200.
			mGridOffsets[2] = -mapWidth;
			mGridOffsets[3] = mapWidth;

			// Three node keys per cell; the key map is enlarged when needed but never shrunk.
			int mapNodeCount = mMaxGridIndex * 3;

			if (mapNodeCount > mPFNodeIndexMap.Length)
				System.Array.Resize(ref mPFNodeIndexMap, mapNodeCount);
		}

		/// <summary>
		/// Builds debug cube transforms for one cell: entry 0 is a column tied to its lowest floor,
		/// entries 1 and 2 are the solid bands above each ceiling.
		/// </summary>
		public void GetShowCubTransform(AldaRix.Grid.Point targetPoint, ref Vector3[] returnPos, ref Vector3[] returnScale)
		{
			// Callers must pass arrays of at least three entries; otherwise nothing is written.
			if ((returnPos == null || returnScale == null) || returnPos.Length < 3 || returnScale.Length < 3)
				return;

			// Unused entries stay at zero position and unit scale, e.g. a cell with only a floor
			// fills just entry 0.
			for (int i = 0; i < 3; i++)
			{
				returnPos[i] = Vector3.zero;
				returnScale[i] = Vector3.one;
			}

			// 天空盒高度默认为5000
			float skyHeight = 5000;
			// A cell with no height entries returns here with all entries still reset.
			int mapIndex = targetPoint.X + targetPoint.Y * mMapWidth;
			int findHeightBegin = mGridHeightIndexMap[mapIndex];
			int findHeightLen = mGridHeightIndexMap[mapIndex + 1] - findHeightBegin;
			if (findHeightLen < 1)
			{
				return;
			}

			// World x is the negated grid x, and positions use the cell centre, e.g. cell X 3 with
			// grid size 100 gives x = -350.
			returnPos[0].x = -(targetPoint.X * mMapGridSize + mMapGridSize / 2);
			returnPos[0].y = targetPoint.Y * mMapGridSize + mMapGridSize / 2;
			returnPos[0].z = mHeightBuffer[findHeightBegin] - skyHeight / 2f + 50;
			returnScale[0].z = skyHeight / 100f;
            
			// Bands run from each ceiling (odd index) up to the next floor (even index), or up to
			// MaxFlyHeight after the last ceiling; e.g. heights [0, 300, 800] give a band 300..800
			// centred at 550 with z scale 5.
			for (int i = 1; i < 3; i++)
			{
				int oddIndex = i * 2 - 1;
				int evenIndex = i * 2;
				if (!(oddIndex < findHeightLen))
				{
					break;
				}
				returnPos[i].x = -(targetPoint.X * mMapGridSize + mMapGridSize / 2);
				returnPos[i].y = targetPoint.Y * mMapGridSize + mMapGridSize / 2;

				int lastHigh = mHeightBuffer[findHeightBegin + oddIndex];
				int high = 0;
				if (evenIndex < findHeightLen)
				{
					high = mHeightBuffer[findHeightBegin + evenIndex];
				}
				else
				{
					high = MaxFlyHeight;
				}
				float heightOffset = high - lastHigh;

				returnPos[i].x = -(targetPoint.X * mMapGridSize + mMapGridSize / 2);
				returnPos[i].y = targetPoint.Y * mMapGridSize + mMapGridSize / 2;
				returnPos[i].z = high - heightOffset / 2f;
				returnScale[i].z = heightOffset / 100f;
			}
		}

		/// <summary>
		/// 计算找出路径的终点坐标
		/// </summary>
		/// <returns>返回结果中最后一个坐标为终点</returns>
		/// <param name="startWorldPos">起始位置</param>
		/// <param name="endWorldPos">终止位置</param>
		/// <param name="heightOffset">终点高度的偏移</param>
		/// <param name="smoothPath">是否对路径做平滑处理</param>
		public AirPath FindPath(Vector3 startWorldPos, Vector3 endWorldPos, short heightOffset, bool smoothPath)
		{
			// World x is negated before flooring so it matches the positive grid x; dividing by
			// the grid size gives the cell, e.g. world (-250, 130) with size 100 gives cell (2,
			// 1).
			Vector3Int startPosInt = Vector3Int.FloorToInt(new Vector3(-startWorldPos.x, startWorldPos.y, startWorldPos.z));
			Vector3Int endPosInt = Vector3Int.FloorToInt(new Vector3(-endWorldPos.x, endWorldPos.y, endWorldPos.z));

			AldaRix.Grid.Point start = new AldaRix.Grid.Point(startPosInt.x / mMapGridSize, startPosInt.y / mMapGridSize);
			AldaRix.Grid.Point end = new AldaRix.Grid.Point(endPosInt.x / mMapGridSize, endPosInt.y / mMapGridSize);

			// 直线避开障碍物的修正
			int oldLength = end.X - start.X;
			oldLength = oldLength > 0 ? oldLength : -oldLength;
			int boxHeight = end.Y - start.Y;
			boxHeight = boxHeight > 0 ? boxHeight : -boxHeight;
			// dd1 is the Manhattan cell distance between start and end; it seeds the start
			// heuristic, the search threshold and the path list capacity.
			int dd1 = oldLength + boxHeight;
			// Unit direction of the straight start-end line, used below to penalise cells that
			// drift away from it.
			Vector2 lastDir = new Vector2((end.X - start.X), (end.Y - start.Y)).normalized;

			mFreePFNodeIndex = 1;                                           // 从1号结点开始分配，因为0代表空

			// 从0结点开始，初始化 Open 和 Closed 列表
			mCloseList.Clear();                                             // 清空完成列表
			mOpenList.Clear();                                              // 清空开放列表
			// Every key must read 0 before the search, since 0 is how a not-yet-created cell layer
			// is recognised.
			System.Array.Clear(mPFNodeIndexMap, 0, mPFNodeIndexMap.Length); // 清空结点索引
			System.Array.Clear(mPFNodeBuffer, 0, mPFNodeBuffer.Length);      // 清空结点内容
			mPathData.Clear();

			// 构建路径起始结点-startNodeIndex
			int startMapIndex = start.X + start.Y * mMapWidth;   // 计算网格序号
			ushort startNodeIndex = 0;                          // 表明“未创建”

			int startHeightBegin = mGridHeightIndexMap[startMapIndex];
			int startLen = mGridHeightIndexMap[startMapIndex + 1] - startHeightBegin;

			// One node per layer: low is floor+50, high is the next ceiling minus heightOffset, or
			// MaxFlyHeight when the floor has no ceiling. A layer with low >= high is kept only
			// while no start layer has been chosen.
			for (int i = 0; i < 3; i++)
			{
				int startIndex = startMapIndex * 3 + i;
				if (i * 2 >= startLen)
				{
					break;
				}
				short low = (short)(mHeightBuffer[startHeightBegin + i * 2] + 50);
				short high = (short)(i * 2 + 1 < startLen ? mHeightBuffer[startHeightBegin + i * 2 + 1] - heightOffset : MaxFlyHeight);
				if (low >= high && startNodeIndex != 0)
				{
					continue;
				}

				// 从 Buffer 的 1 个结点开始分配
				ushort nodeIndex = this.mFreePFNodeIndex++;
				mPFNodeIndexMap[startIndex] = nodeIndex;

				// 结点初始化
				ref PFNode3D node = ref mPFNodeBuffer[nodeIndex];
				node.NodeIndex = startIndex;
				node.Low = low;
				node.High = high;
				// MH is 10 per cell of Manhattan distance, the same unit as the 10 added per move,
				// so F starts as pure heuristic.
				node.MH = (ushort)(dd1 * 10);
				node.F = node.MH;

				// The start layer is the first whose top is at or above the start z, or the
				// topmost open layer; its estimated height is the start z clamped into the layer,
				// e.g. z 20 in layer 50..600 gives 50. Other layers are marked as resting on their
				// floor.
				if (startNodeIndex == 0 && (startPosInt.z <= node.High || i * 2 + 1 == startLen))
				{
					startNodeIndex = nodeIndex;
					node.EstHt = startPosInt.z < node.Low ? node.Low : (startPosInt.z > node.High ? node.High : (short)startPosInt.z);
				}
				else
				{
					node.EstHt = node.Low;
					node.HeightType = 1;    // 底
				}
			}

			// A start cell without height entries yields no node, and the cleared, empty path is
			// returned.
			if (startNodeIndex == 0)
			{
				Debug.LogError(string.Format("Invalid Start Pos {0}", startPosInt));
				return mPathData;
			}

			int endMapIndex = end.X + end.Y * mMapWidth;
			ushort endNodeIndex = 0;

			int endHeightBegin = mGridHeightIndexMap[endMapIndex];
			int endLen = mGridHeightIndexMap[endMapIndex + 1] - endHeightBegin;

			for (int i = 0; i < 3; i++)
			{
				int endIndex = endMapIndex * 3 + i;
				if (i * 2 >= endLen)
				{
					break;
				}
				short low = (short)(mHeightBuffer[endHeightBegin + i * 2] + 50);
				short high = (short)(i * 2 + 1 < endLen ? mHeightBuffer[endHeightBegin + i * 2 + 1] - heightOffset : MaxFlyHeight);
				if (low >= high && endNodeIndex != 0)
				{
					continue;
				}

				// 从 Buffer 的 1 个结点开始分配
				ushort nodeIndex = this.mFreePFNodeIndex++;
				mPFNodeIndexMap[endIndex] = nodeIndex;

				// 结点初始化
				ref PFNode3D node = ref mPFNodeBuffer[nodeIndex];
				node.NodeIndex = endIndex;
				node.Low = low;
				node.High = high;
				// End layers get a zero heuristic; the layers not chosen as the end carry DH 1000,
				// which enters any F computed for them, so the search favours the chosen end
				// layer.
				node.MH = 0;

				if (endNodeIndex == 0 && (endPosInt.z <= node.High || i * 2 + 1 == endLen))
				{
					endNodeIndex = nodeIndex;
					node.EstHt = endPosInt.z < node.Low ? node.Low : (endPosInt.z > node.High ? node.High : (short)endPosInt.z);
				}
				else
				{
					node.DH = 1000;
					node.F = 1000;
					node.EstHt = node.Low;
					node.HeightType = 1;    // 底
				}
			}

			if (endNodeIndex == 0)
			{
				Debug.LogError(string.Format("Invalid End Pos {0}", endPosInt));
				return mPathData;
			}

			// 置初始化点为“正在考虑”，并进入Open列表
			mPFNodeBuffer[startNodeIndex].State = 1;
			mOpenList.Push(startNodeIndex);

			// 主A*核心循环
			bool findit = false;                                        // 是否找到终点的标志变量
			// EstimateHeight starts at twice the start heuristic and tracks the smallest MH+DH of
			// popped nodes; the node that set it is where the path trace begins. When start and
			// end share a cell dd1 is 0, nothing falls below 0 and the index stays 0.
			int EstimateHeight = dd1 * 20;
			ushort minEstimateNodeIndex = 0;
			while (mOpenList.Count > 0 && !findit)
			{
				// 主循环体
				// Open 列表栈顶为优先级最高的点
				ushort curNodeIndex = mOpenList.Pop();
				mCloseList.Add(curNodeIndex);
				// closed 列表中的都是最优点
				ref PFNode3D curPfNode = ref mPFNodeBuffer[curNodeIndex];
				curPfNode.State = 2;
				// DG is the node's heuristic plus penalties; F minus DG is the cost walked so far,
				// 10 per move, named DH here. Example: two moves from the start with MH 50 and DH
				// 30, F is 50+30+20 and the local DH is 20.
				int DG = curPfNode.MH + curPfNode.DH;
				int DH = curPfNode.F - DG;
				int estHt = curPfNode.EstHt;
				// Height change per unit of MH for a straight slope from this node's estimate to
				// the end z, e.g. estHt 1000, end z 2000, MH 100 gives 10; a neighbour with MH 90
				// is then expected at 2000 - 10*90 = 1100.
				float HeightOffset = curPfNode.MH > 0 ? (endPosInt.z - estHt) / (float)curPfNode.MH : 0;
				if (DG < EstimateHeight)
				{
					minEstimateNodeIndex = curNodeIndex;
					EstimateHeight = DG;
				}
				// 遍历实际相邻结点的循环
				for (int i = 0; i < 4; i++)
				{
					// 6.1 相邻结点是否可用（操作1：在Map内，2：不是障碍,可以空出起止结点）
					int curGridIndex = curPfNode.NodeIndex / 3;
					int gridIndex = curGridIndex + mGridOffsets[i];
					if (gridIndex < 0 || gridIndex >= mMaxGridIndex)         // 超出地图
						continue;
					// A left or right step from the first or last column would wrap into the next row.
					if (i < 2 && gridIndex / mMapWidth != curGridIndex / mMapWidth)
						continue;

					// 障碍的构建是双向的，添加可行走取消障碍是单向的
					if ((mAirObs[gridIndex] & 0x2) != 0)
					{
						continue;   // 目标是障碍
					}

					// Layer 0's key tells whether the neighbour cell was set up; all its layers
					// are built together the first time any node reaches it.
					int gridMapIndex = gridIndex * 3;
					// 构建相邻格子的路径节点
					if (mPFNodeIndexMap[gridMapIndex] == 0)
					{
						// 从内存池取一个“结点”
						int mapBeginIndex = mGridHeightIndexMap[gridIndex];
						int gridHeightLen = mGridHeightIndexMap[gridIndex + 1] - mapBeginIndex;
						// EK1 and EK2 are the signed cell distance to the end; GK is the
						// neighbour's heuristic at 10 per cell.
						int EK1 = end.X - gridIndex % mMapWidth;
						int EK2 = end.Y - gridIndex / mMapWidth;
						int EK3 = EK1 > 0 ? EK1 : -EK1;
						int EK4 = EK2 > 0 ? EK2 : -EK2;
						int GK = (EK3 + EK4) * 10;
						Vector2 DXY = new Vector2(EK1, EK2);
						// DP projects the offset on lastDir and HX, HY are the perpendicular
						// remainder, weighted 30 per cell. Example: lastDir (1,0), offset (5,2)
						// gives DP 5, HX 0, HY -2 and HK 60.
						float DP = DXY.x * lastDir.x + DXY.y * lastDir.y;
						float HX = lastDir.x * DP - DXY.x;
						float HY = lastDir.y * DP - DXY.y;
						int HK = (int)(((HX > 0 ? HX : -HX) + (HY > 0 ? HY : -HY)) * 30);
						// 限制上限，避免下边逻辑出现的整数溢出

						if (HK > 1000)
							HK = 1000;

						// Height this neighbour would have on a straight slope from the current
						// node to the end z.
						float myEstimateHeight = endPosInt.z - HeightOffset * GK;

						for (int j = 0; j < 3; j++)
						{
							int gridNodeIndex = gridMapIndex + j;
							if (j * 2 >= gridHeightLen)
							{
								break;
							}

							// Slot numbers are ushort; when the counter reaches ushort.MaxValue,
							// setting findit ends the search and the code below proceeds as if the
							// end had been found.
							if (mFreePFNodeIndex >= ushort.MaxValue)
							{
								Debug.LogError("find path search depth overflow");
								findit = true;
								break;
							}
							ushort newNodeIndex = mFreePFNodeIndex++;
							mPFNodeIndexMap[gridNodeIndex] = newNodeIndex;

							ref PFNode3D newNode = ref mPFNodeBuffer[newNodeIndex];
							newNode.NodeIndex = gridNodeIndex;

							// Same layer bounds as for the start and end cells.
							short low = (short)(mHeightBuffer[mapBeginIndex + j * 2] + 50);
							short high = (short)(j * 2 + 1 < gridHeightLen ? mHeightBuffer[mapBeginIndex + j * 2 + 1] - heightOffset : MaxFlyHeight);
							if (low < high)
							{
								newNode.Low = low;
								newNode.High = high;
							}
							else
							{
								newNode.Low = MaxFlyHeight;
								newNode.High = (short)(MaxFlyHeight - 1);            // 置一个dummy高度，以便寻路程序不误判为在下面的层里边，要不然容易出错
							}

							newNode.MH = (ushort)GK;

							// A slope height outside the layer is moved 400 inside it and the node
							// is marked as floor-bound (1) or ceiling-bound (2); the output pass
							// later adds points for such nodes.
							float estHeight = myEstimateHeight;
							if (estHeight < newNode.Low)
							{
								estHeight = newNode.Low + 400;
								newNode.HeightType = 1;
							}
							else if (estHeight > newNode.High)
							{
								estHeight = newNode.High - 400;
								newNode.HeightType = 2;
							}

							newNode.EstHt = (short)estHeight;

							// 估价值为 与必然走的高度不相近
							short DC = (short)((estHeight - myEstimateHeight) * 0.1f);
							if (DC < 0)
								DC = (short)-DC;
							DC = DC < 15 ? (short)0 : (short)(DC * 4);
							newNode.DH = (ushort)(HK + DC);
						}

						if (findit)
							break;
					}
					else
					{
						if (findit)
							break;
					}

					// 6.3 逐个计算子结点的F值,取最优
					for (int j = 0; j < 3; j++)
					{
						// A neighbour layer is linked only if its height span overlaps the current
						// node's span, so a move never passes between non-overlapping layers.
						ushort pfaData = mPFNodeIndexMap[gridMapIndex + j];
						if (pfaData != 0)
						{
							ref PFNode3D node = ref mPFNodeBuffer[pfaData];
							// 重叠的层进行处理
							if (!(curPfNode.Low < node.High && curPfNode.High > node.Low))
							{
								continue;
							}
							else
							{
								// Neighbour F: its heuristic and penalties plus the current walked
								// cost and 10 for the move.
								int curF = node.MH + node.DH + DH + 10;
								// A closed node that gets a lower F takes the current node as
								// parent but is not pushed again; its height estimate is redone
								// only while it is not marked floor- or ceiling-bound.
								if (node.State == 2)
								{
									// 是"Closed"中的点，有机会调整估值函数
									if (curF < node.F)
									{
										node.F = curF;
										node.PDataIndex = curNodeIndex;
										if (node.HeightType == 0)
										{
											float estHeight = endPosInt.z - HeightOffset * node.MH;
											if (estHeight < node.Low)
											{
												estHeight = node.Low + 400;
												node.HeightType = 1;
											}
											else if (estHeight > node.High)
											{
												estHeight = node.High - 400;
												node.HeightType = 2;
											}
											node.EstHt = (short)estHeight;
										}
									}
								}
								else if (node.State == 1)
								{
									// 是"Open"中的点，有机会调整估值函数
									if (curF < node.F)
									{
										// For an open node only the parent and the height estimate
										// change; its F stays as it was.
										node.PDataIndex = curNodeIndex;
										if (node.HeightType == 0)
										{
											float estHeight = endPosInt.z - HeightOffset * node.MH;
											if (estHeight < node.Low)
											{
												estHeight = node.Low + 400;
												node.HeightType = 1;
											}
											else if (estHeight > node.High)
											{
												estHeight = node.High - 400;
												node.HeightType = 2;
											}
											node.EstHt = (short)estHeight;
										}
									}
								}
								else
								{
									// 是一个新生点，加入 Open 列表
									node.PDataIndex = curNodeIndex;
									// An untouched node takes its first F and parent and enters
									// the heap; reaching the end node's slot here ends the search
									// before that node is popped.
									node.F = curF;
									node.State = 1;
									mOpenList.Push(pfaData);

									if (pfaData == endNodeIndex)
									{
										// 增加这个判断是为了防止mOpenList 数据没有清空
										// 短寻路中的二次寻路时发生，出现"Find" and "not Find"
										// 计算路径数据
										mCloseList.Add(pfaData);
										findit = true;
										break;
									}
								}
							}
						}
					}

					if (findit)
						break;
				}
			}

			// 未找到
			if (!findit)
			{
				Debug.LogError(string.Format("Find path failed from {0} | {1} | {2}", start, end, mFreePFNodeIndex));

				return mPathData;
			}

			// Without smoothing the result is just the two given world positions, whatever route
			// was found.
			if (!smoothPath)
			{
				mPathData.Add(startWorldPos);
				mPathData.Add(endWorldPos);
				return mPathData;
			}

			// 将寻找到的所有路径存到列表中，以便后续使用
			List<ushort> pathList = new List<ushort>(dd1);
			ushort pathIndex = minEstimateNodeIndex;
			pathList.Add(pathIndex);
			while (pathIndex != startNodeIndex && pathIndex != 0)
			{
				pathIndex = mPFNodeBuffer[pathIndex].PDataIndex;
				pathList.Add(pathIndex);
			}

			// Reversed into start-first order; grid position comes from the node key, e.g. key 605
			// with width 100 is cell 201, grid (1, 2).
			mPathNodeList = new PathNode3D[pathList.Count];
			for (int i = 0; i < pathList.Count; i++)
			{
				ushort nodeIndex = pathList[pathList.Count - 1 - i];
				PFNode3D node = mPFNodeBuffer[nodeIndex];

				int nIndexMap = node.NodeIndex;
				int nIndex = nIndexMap / 3;
				mPathNodeList[i].gridX = (ushort)(nIndex % mMapWidth);
				mPathNodeList[i].gridY = (ushort)(nIndex / mMapWidth);
				mPathNodeList[i].coordZ = node.EstHt;
				mPathNodeList[i].heightType = node.HeightType;
			}

			// Segments begin at node 1, so the start cell is not part of them; the first covers
			// nodes 1 to 3, or to the last node on shorter paths. A one-node path gives segEnd 0
			// and returns empty.
			mPathSegmentsList = new List<GridSegment>(mPathNodeList.Length / 2);
			int segEnd = mPathNodeList.Length < 4 ? mPathNodeList.Length - 1 : 3;
			if (segEnd <= 0)
			{
				Debug.LogError(string.Format("  segEnd:{0}  mPathNodeList.Length:{1}", segEnd, mPathNodeList.Length));
				return mPathData;
			}
			int PDX = mPathNodeList[segEnd].gridX - mPathNodeList[1].gridX;
			int PDY = mPathNodeList[segEnd].gridY - mPathNodeList[1].gridY;
			GridSegment curSegment = new GridSegment
			{
				startIndex = 1,
				endIndex = segEnd,
				dx = PDX,
				dy = PDY,
				dir = new Vector2(PDX, PDY).normalized
			};
			mPathSegmentsList.Add(curSegment);

			if (mPathNodeList.Length >= 4)
			{
				// From node 3 the path is read two cells at a time; a pair with the same two-cell
				// offset as the previous pair extends the current segment (a straight run along x
				// gives (2,0) each time), otherwise a new segment starts at i.
				for (int i = 3; i < mPathNodeList.Length - 1; )
				{
					if (i < mPathNodeList.Length - 2)
					{
						int lastIndex = i + 2;
						int DX = mPathNodeList[lastIndex].gridX - mPathNodeList[i].gridX;
						int DY = mPathNodeList[lastIndex].gridY - mPathNodeList[i].gridY;
						if (DX == PDX && DY == PDY)
						{
							curSegment.endIndex = lastIndex;
							curSegment.dx += DX;
							curSegment.dy += DY;
						}
						else
						{
							curSegment = new GridSegment
							{
								startIndex = i,
								endIndex = lastIndex,
								dx = DX,
								dy = DY,
								dir = new Vector2(DX, DY).normalized
							};
							mPathSegmentsList.Add(curSegment);
						}

						PDX = DX;
						PDY = DY;
						i = lastIndex;
					}
					else
					{
						// With one node left, the last step joins the segment if it runs along the
						// same axis as the previous offset.
						int lastIndex = i + 1;
						int DX = mPathNodeList[lastIndex].gridX - mPathNodeList[i].gridX;
						int DY = mPathNodeList[lastIndex].gridY - mPathNodeList[i].gridY;
						if ((DY == 0 && PDY == 0) || (DX == 0 && PDX == 0))
						{
							curSegment.endIndex = lastIndex;
							curSegment.dx += DX;
							curSegment.dy += DY;
						}
						else
						{
							curSegment = new GridSegment
							{
								startIndex = i,
								endIndex = lastIndex,
								dx = DX,
								dy = DY,
								dir = new Vector2(DX, DY).normalized
							};
							mPathSegmentsList.Add(curSegment);
						}

						i = lastIndex;
					}
				}

				// Copies are kept only for the debug display, before merging alters the segments.
				if (AldaRix.GameFramework.ModuleManager.Instance.GetUILogic<AldaRix.GameLogic.GMUILogic>().IsShowAirPath)
				{
					if (mPathSegmentsBeforMergeList == null)
					{
						mPathSegmentsBeforMergeList = new List<GridSegment>();
					}
					mPathSegmentsBeforMergeList.Clear();

					for (int i = 0; i < mPathSegmentsList.Count; i++)
					{
						GridSegment recordSegment = new GridSegment(mPathSegmentsList[i]);
						mPathSegmentsBeforMergeList.Add(recordSegment);
					}
				}

				// 进行线段的合并
				Vector2[] sectionPathDir = new Vector2[10];
				for (int i = 0; i < mPathSegmentsList.Count; i++)
				{
					int DX = mPathSegmentsList[i].dx;
					int DY = mPathSegmentsList[i].dy;
					sectionPathDir[0] = mPathSegmentsList[i].dir;

					int canMergeCount = 0;
					for (; canMergeCount < 9 && (i + canMergeCount < mPathSegmentsList.Count - 1); canMergeCount++)
					{
						DX += mPathSegmentsList[i + canMergeCount + 1].dx;
						DY += mPathSegmentsList[i + canMergeCount + 1].dy;

						sectionPathDir[canMergeCount + 1] = new Vector2(DX, DY).normalized;
						bool canMerge = true;
						for (int j = 0; j < canMergeCount + 1; j++)
						{
							float dotResult = sectionPathDir[canMergeCount + 1].x * sectionPathDir[j].x + sectionPathDir[canMergeCount + 1].y * sectionPathDir[j].y;
							if (dotResult < 0.94f || IsHasStopBlockBetweenTwoNode(mPathNodeList[mPathSegmentsList[i].startIndex], mPathNodeList[mPathSegmentsList[i + canMergeCount + 1].endIndex]))
							{
								canMerge = false;
								break;
							}
						}
						if (!canMerge)
						{
							break;
						}
					}
					// Later steps read only dir and the node indices of a merged segment, so its
					// dx and dy are left as they were.
					if (canMergeCount > 0)
					{
						mPathSegmentsList[i].dir = sectionPathDir[canMergeCount];
						mPathSegmentsList[i].endIndex = mPathSegmentsList[i + canMergeCount].endIndex;
						mPathSegmentsList.RemoveRange(i + 1, canMergeCount);
					}
				}
			}

			// Points are cell centres with x negated back to world space; output starts at node 1,
			// so node 0 is not emitted.
			int halfGridSize = mMapGridSize >> 1;
			Vector2 lastPosition = new Vector2(-mPathNodeList[1].gridX * mMapGridSize - halfGridSize, mPathNodeList[1].gridY * mMapGridSize + halfGridSize);
			mPathData.Add(new Vector3(lastPosition.x, lastPosition.y, mPathNodeList[1].coordZ));

			for (int i = 0; i < mPathSegmentsList.Count; i++)
			{
				GridSegment curSec = mPathSegmentsList[i];
				float maxProjectionLength = 0;

				// Only floor- or ceiling-bound nodes add points, and j stops before endIndex - 1.
				// Each is projected on the segment direction from the previous segment end; x is
				// negated because dir is in grid orientation.
				for (int j = curSec.startIndex + 1; j < curSec.endIndex - 1; j++)
				{
					// 只处理贴近上下边界的点
					if (mPathNodeList[j].heightType == 0)
						continue;

					Vector2 curPosition = new Vector2(-mPathNodeList[j].gridX * mMapGridSize - halfGridSize, mPathNodeList[j].gridY * mMapGridSize + halfGridSize);
					Vector2 DXY = curPosition - lastPosition;
					float DP = -DXY.x * curSec.dir.x + DXY.y * curSec.dir.y;
					// A projection less than 0.5 past the furthest so far adds no point; instead
					// the last emitted point takes the segment end's z. Otherwise a point goes on
					// the segment line at that distance with the node's height.
					if (DP - maxProjectionLength < 0.5)
					{
						mPathData.Data[mPathData.Count - 1].z = mPathNodeList[curSec.endIndex].coordZ;
					}
					else
					{
						maxProjectionLength = DP;
						Vector2 pc = lastPosition + new Vector2(-curSec.dir.x, curSec.dir.y) * DP;
						mPathData.Add(new Vector3(pc.x, pc.y, mPathNodeList[j].coordZ));
					}
				}

				// The segment end becomes the base for the next segment's projections.
				lastPosition = new Vector2(-mPathNodeList[curSec.endIndex].gridX * mMapGridSize - halfGridSize, mPathNodeList[curSec.endIndex].gridY * mMapGridSize + halfGridSize);
				mPathData.Add(new Vector3(lastPosition.x, lastPosition.y, mPathNodeList[curSec.endIndex].coordZ));
			}

			TryShowAirPath();

			return mPathData;
		}

		// 两节点之间是否有阻挡的点
		private bool IsHasStopBlockBetweenTwoNode(PathNode3D inStartNode, PathNode3D inEndNode)
		{
			// Works in grid units with height as z; it steps from one end cell toward the other
			// and reports a block when a visited cell has no layer strictly containing the
			// interpolated z.
			Vector3 startPos = new Vector3(inStartNode.gridX, inStartNode.gridY, inStartNode.coordZ);
			Vector3 endPos = new Vector3(inEndNode.gridX, inEndNode.gridY, inEndNode.coordZ);
			Vector3 directionVector3 = endPos - startPos;

			// 防止死循环
			if (System.Math.Abs(directionVector3.x) < float.Epsilon && System.Math.Abs(directionVector3.y) < float.Epsilon)
			{
				return false;
			}

			// With one delta zero the step is one cell along the other axis; otherwise one of x, y
			// steps 1 and the other by the ratio of the deltas, chosen by comparing the signed
			// deltas, with z in proportion. Signs then come from the deltas.
			Vector3 dir = Vector3.zero;
			if (System.Math.Abs(directionVector3.x) < float.Epsilon)
			{
				dir.x = 0;
				dir.y = directionVector3.y < 0 ? -1 : 1;
				dir.z = directionVector3.z / directionVector3.y;
			}
			else if (System.Math.Abs(directionVector3.y) < float.Epsilon)
			{
				dir.x = directionVector3.x < 0 ? -1 : 1;
				dir.y = 0;
				dir.z = directionVector3.z / directionVector3.x;
			}
			else if (directionVector3.x > directionVector3.y)
			{
				dir.x = directionVector3.x / directionVector3.y;
				dir.y = 1;
				dir.z = directionVector3.z / directionVector3.y;
			}
			else
			{
				dir.x = 1;
				dir.y = directionVector3.y / directionVector3.x;
				dir.z = directionVector3.z / directionVector3.x;
			}

			if (directionVector3.x < 0)
			{
				dir.x = System.Math.Abs(dir.x) * -1;
			}
			else
			{
				dir.x = System.Math.Abs(dir.x);
			}

			if (directionVector3.y < 0)
			{
				dir.y = System.Math.Abs(dir.y) * -1;
			}
			else
			{
				dir.y = System.Math.Abs(dir.y);
			}

			if (directionVector3.z < 0)
			{
				dir.z = System.Math.Abs(dir.z) * -1;
			}
			else
			{
				dir.z = System.Math.Abs(dir.z);
			}

			// Steps are limited to one more than the smaller absolute delta, and the walk stops on
			// reaching the end cell. Example: delta (4, 2, 100) gives step (2, 1, 50) and 3
			// allowed steps, visiting (2,1) and (4,2) from (0,0).
			int a = (int)System.Math.Abs(directionVector3.x) + 1;
			int b = (int)System.Math.Abs(directionVector3.y) + 1;
			int times = a > b ? b : a;

			Vector3 curPos = startPos;

			for (int i = 0; i < times; i++)
			{
				if (curPos.x.Equals(endPos.x) && curPos.y.Equals(endPos.y))
				{
					break;
				}

				curPos = curPos + dir;

				// The cell comes from truncated coordinates; layer bounds match FindPath's except
				// that the ceiling is not lowered by heightOffset.
				int curGridIndex = (int)curPos.x + (int)curPos.y * mMapWidth;
				int begin = mGridHeightIndexMap[curGridIndex];
				int len = mGridHeightIndexMap[curGridIndex + 1] - begin;
				bool isKeep = false;

				for (int j = 0; j < 3; j++)
				{
					if (j * 2 >= len)
					{
						break;
					}
					short low = (short)(mHeightBuffer[begin + j * 2] + 50);
					short high = j * 2 + 1 < len ? mHeightBuffer[begin + j * 2 + 1] : MaxFlyHeight;
					if (low < curPos.z && curPos.z < high)
					{
						isKeep = true;
						break;
					}
				}

				if (!isKeep)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Does nothing unless the GM UI flag is on. The first 200 instances of each of the three
		/// cube sets are hidden and reset, then up to 200 of each are shown: a cube per path cell
		/// at its corner 150 above its height, a bar per pre-merge segment and a bar per final path
		/// leg.
		/// </summary>
		private void TryShowAirPath()
		{
			if (!AldaRix.GameFramework.ModuleManager.Instance.GetUILogic<AldaRix.GameLogic.GMUILogic>().IsShowAirPath)
				return;

			for (int i = 0; i < 200; i++)
			{
				AldaRix.GameFramework.ModuleManager.Instance.GetUILogic<AldaRix.GameLogic.GMUILogic>().AirPrePathCubeManager.SetInstanceVisibility(i, false);
				AldaRix.GameFramework.ModuleManager.Instance.GetUILogic<AldaRix.GameLogic.GMUILogic>().AirPrePathCubeManager.UpdateInstanceTransform(Vector3.zero, Vector3.zero, Vector3.one, i);

				AldaRix.GameFramework.ModuleManager.Instance.GetUILogic<AldaRix.GameLogic.GMUILogic>().AirFirstSmoothPathCubeManager.SetInstanceVisibility(i, false);
				AldaRix.GameFramework.ModuleManager.Instance.GetUILogic<AldaRix.GameLogic.GMUILogic>().AirFirstSmoothPathCubeManager.UpdateInstanceTransform(Vector3.zero, Vector3.zero, Vector3.one, i);

				AldaRix.GameFramework.ModuleManager.Instance.GetUILogic<AldaRix.GameLogic.GMUILogic>().AirFinalPathCubeManager.SetInstanceVisibility(i, false);
				AldaRix.GameFramework.ModuleManager.Instance.GetUILogic<AldaRix.GameLogic.GMUILogic>().AirFinalPathCubeManager.UpdateInstanceTransform(Vector3.zero, Vector3.zero, Vector3.one, i);
			}

			for (int i = 0; i < mPathNodeList.Length; i++)
			{
				if (i >= 200)
					break;
				Vector3 pos = new Vector3(-mPathNodeList[i].gridX * mMapGridSize, mPathNodeList[i].gridY * mMapGridSize, mPathNodeList[i].coordZ + 150);
				AldaRix.GameFramework.ModuleManager.Instance.GetUILogic<AldaRix.GameLogic.GMUILogic>().AirPrePathCubeManager.UpdateInstanceTransform(pos, Vector3.one, Vector3.one, i);
				AldaRix.GameFramework.ModuleManager.Instance.GetUILogic<AldaRix.GameLogic.GMUILogic>().AirPrePathCubeManager.SetInstanceVisibility(i, true);
			}

			for (int i = 0; mPathSegmentsBeforMergeList != null && i < mPathSegmentsBeforMergeList.Count; i++)
			{
				if (i >= 200)
					break;
				GridSegment pathSegment = mPathSegmentsBeforMergeList[i];
				PathNode3D firstNode = mPathNodeList[pathSegment.startIndex];
				PathNode3D lastNode = mPathNodeList[pathSegment.endIndex];

				Vector3 firstPos = new Vector3(-firstNode.gridX * mMapGridSize, firstNode.gridY * mMapGridSize, firstNode.coordZ + 50);
				Vector3 lastPos = new Vector3(-lastNode.gridX * mMapGridSize, lastNode.gridY * mMapGridSize, lastNode.coordZ + 50);

				// The bar sits at the midpoint; toTargetVec is half the leg, so magnitude/100*2 is
				// the full length in hundreds, and the Euler angles are reordered (y, z, x) before
				// being passed on.
				Vector3 centerPos = (lastPos + firstPos) * 0.5f;
				Vector3 toTargetVec = lastPos - centerPos;
				Quaternion rot = Quaternion.LookRotation(toTargetVec);
				Vector3 scale = new Vector3(toTargetVec.magnitude / 100 * 2, 0.5f, 0.5f);

				Vector3 toEuler = rot.eulerAngles;
				Vector3 targetEuler = new Vector3(toEuler.y, toEuler.z, toEuler.x);
				AldaRix.GameFramework.ModuleManager.Instance.GetUILogic<AldaRix.GameLogic.GMUILogic>().AirFirstSmoothPathCubeManager.UpdateInstanceTransform(centerPos, targetEuler, scale, i);
				AldaRix.GameFramework.ModuleManager.Instance.GetUILogic<AldaRix.GameLogic.GMUILogic>().AirFirstSmoothPathCubeManager.SetInstanceVisibility(i, true);
			}

			for (int i = 0; i < mPathData.Count - 1; i++)
			{
				if (i >= 200)
					break;
				Vector3 firstPos = mPathData.Data[i];
				Vector3 lastPos = mPathData.Data[i + 1];

				// Same bar construction as above, for consecutive points of the returned path.
				Vector3 centerPos = (lastPos + firstPos) * 0.5f;
				Vector3 toTargetVec = lastPos - centerPos;
				Quaternion rot = Quaternion.LookRotation(toTargetVec);
				Vector3 scale = new Vector3(toTargetVec.magnitude / 100 * 2, 0.5f, 0.5f);

				Vector3 toEuler = rot.eulerAngles;
				Vector3 targetEuler = new Vector3(toEuler.y, toEuler.z, toEuler.x);
				AldaRix.GameFramework.ModuleManager.Instance.GetUILogic<AldaRix.GameLogic.GMUILogic>().AirFinalPathCubeManager.UpdateInstanceTransform(centerPos, targetEuler, scale, i);
				AldaRix.GameFramework.ModuleManager.Instance.GetUILogic<AldaRix.GameLogic.GMUILogic>().AirFinalPathCubeManager.SetInstanceVisibility(i, true);
			}
		}

		private void CheckSegment(int endIndex, Vector3 startWorldPos, Vector3 endWorldPos)
		{
			// Samples the leg between two world points every 70 units of horizontal distance, from
			// the end back toward the start, and logs any sample in solid space; it returns
			// nothing. Example: a leg 200 long is sampled at 130 and then 60 from the start.
			Vector3 distanceVec = endWorldPos - startWorldPos;
			double distance = System.Math.Sqrt(distanceVec.x * distanceVec.x + distanceVec.y * distanceVec.y);

			double left = distance - 70;
			while (left > 0)
			{
				Vector3 checkV = startWorldPos + distanceVec * (float)(left / distance);
				left = left - 70;

				// World x is negated back before finding the cell.
				int checkX = (int)(-checkV.x / mMapGridSize);
				int checkY = (int)(checkV.y / mMapGridSize);
				int mapIndex = checkY * mMapWidth + checkX;
				int mapHeightIndex = mGridHeightIndexMap[mapIndex];
				int len = mGridHeightIndexMap[mapIndex + 1] - mapHeightIndex;

				for (int j = 0; j < len; j += 2)
				{
					// Even j indexes a floor; the gap between the previous ceiling (short.MinValue
					// below the lowest floor) and that floor is solid.
					short low = j == 0 ? short.MinValue : mHeightBuffer[mapHeightIndex + j - 1];
					if (checkV.z > low && checkV.z < mHeightBuffer[mapHeightIndex + j])
					{
						Debug.Log(string.Format("Invalid Path Position at {0} | {1} | {2} blocked in ({3}, {4})", checkX, checkY, checkV.z, low, mHeightBuffer[mapHeightIndex + j]));
						break;
					}
				}
			}
		}
	}
}
