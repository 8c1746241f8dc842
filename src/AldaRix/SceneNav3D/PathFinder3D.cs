/*
 * Plans flight paths over the current map's air-space grid between two world positions, returning
 * waypoints in the shared mFlyPathNodes list that each planner clears and refills. Both planners
 * walk the straight line from start to end cell by cell and record where it crosses cell edges.
 * FindPathNew lists the open height intervals of every crossed cell, searches depth-first for a
 * chain of overlapping intervals, then bends a straight climb or descent only where it would leave
 * an interval. When that chain stops short of the target, AdjustmentPath appends a grid path at a
 * fixed top height from a cached FlyPathFinderFast, which ExitScene discards.
 */
namespace AldaRix.SceneNav3D
{
    using AldaRix.Grid;
    using AldaRix.GameData;
    using AldaRix.GameFramework;
    using System;
    using System.Collections.Generic;
    using ZalbeRia;

    public class PathFinder3D
    {
        /// <summary>
        /// Clearance added in FindPath on top of the higher of the two cells' minimum fly heights
        /// at each edge crossing.
        /// </summary>
        private static readonly int MinHeightThreshold = 100;
        /// <summary>
        /// Returned by reference from both planners and cleared at their start, so a caller holding
        /// the list sees it overwritten by the next call; AdjustmentPath appends to it.
        /// </summary>
        private List<Vector3> mFlyPathNodes = new List<Vector3>();
        private List<float> mAdjacentNodeDists = new List<float>();
        /// <summary>
        /// Edge-crossing samples built by FindPath before they are thinned into mFlyPathNodes.
        /// </summary>
        private List<FlyPathNode> mRoughPath = new List<FlyPathNode>();
        /// <summary>
        /// FindPath's end-to-peak waypoints, gathered backwards and later appended in reverse.
        /// </summary>
        private List<Vector3> mTempReverseNodes = new List<Vector3>();
        /// <summary>
        /// Built on the first AdjustmentPath call from the obstruction buffer in use then, and
        /// reused until ExitScene clears it.
        /// </summary>
        private FlyPathFinderFast adjustPathFinder = null;

        /// <summary>
        /// Because the Obsolete attribute is set with error true, any call to this method fails to
        /// compile. It samples minimum fly heights along the straight line, then keeps the samples
        /// that rise above the straight climb to the highest one, walking from each side, or falls
        /// back to a grid path when any sample is obstructed.
        /// </summary>
        [Obsolete("Abandoned Interface, use FindPathNew instead", true)]
        public List<Vector3> FindPath(Vector3 startWorldPos, Vector3 endWorldPos, out bool isFailed)
        {
            isFailed = false;
            GMapData currentMapData = GameInstance.Game.GameScene.CurrentMapData;
            MapData3D airSpaceMap = currentMapData.AirSpaceMap;
            // World x is negated to reach the map frame; every emitted waypoint negates it back.
            Vector3Int startCm = Vector3Int.FloorToInt(new Vector3(-startWorldPos.x, startWorldPos.y, startWorldPos.z));
            Vector3Int endCm = Vector3Int.FloorToInt(new Vector3(-endWorldPos.x, endWorldPos.y, endWorldPos.z));
            Point startGrid = currentMapData.CentiMeter2Grid(new Point(startCm.x, startCm.y));
            Point endGrid = currentMapData.CentiMeter2Grid(new Point(endCm.x, endCm.y));
            this.mFlyPathNodes.Clear();
            this.mAdjacentNodeDists.Clear();
            this.mRoughPath.Clear();
            // Start and end in the same cell give an empty path.
            if (startGrid == endGrid)
            {
                return this.mFlyPathNodes;
            }
            float deltaX = endCm.x - startCm.x;
            float deltaY = endCm.y - startCm.y;
            float stepX = 0f;
            float stepY = 0f;
            int originX = 0;
            int originY = 0;
            int stepCount = 0;
            bool alongX = false;
            float slope = 1f;
            // The axis with the larger travel is the major axis; the line is stepped one 100-unit
            // cell boundary at a time along it, and slope is the minor-axis change per unit of
            // major-axis travel.
            if (Mathf.Abs(deltaX) >= Mathf.Abs(deltaY))
            {
                slope = deltaY / deltaX;
                // originX is the start cell's boundary behind the motion (its low edge when moving
                // +x, its high edge when moving -x), and originY is the line's y there, derived
                // back from the end point so the sampled line passes through the end.
                originX = (startGrid.X * 100) + ((deltaX <= 0f) ? 100 : 0);
                originY = endCm.y - ((int) ((endCm.x - originX) * slope));
                stepX = (deltaX <= 0f) ? -100 : 100;
                stepY = stepX * slope;
                stepCount = Mathf.Abs(endGrid.X - startGrid.X);
                alongX = true;
            }
            else
            {
                slope = deltaX / deltaY;
                originY = (startGrid.Y * 100) + ((deltaY <= 0f) ? 100 : 0);
                originX = endCm.x - ((int) ((endCm.y - originY) * slope));
                stepY = (deltaY <= 0f) ? -100 : 100;
                stepX = stepY * slope;
                stepCount = Mathf.Abs(endGrid.Y - startGrid.Y);
            }
            int prevGridX = startGrid.X;
            int prevGridY = startGrid.Y;
            float prevHeight = airSpaceMap.GetMinFlyHeight(startGrid);
            float curHeight = prevHeight;
            int crossX = 0;
            int crossY = 0;
            this.mRoughPath.Add(new FlyPathNode(startCm.x, startCm.y, prevGridX, prevGridY, startWorldPos.z));
            // Each step lands on the next major-axis boundary; the minor-axis coordinate there
            // says which row was reached.
            for (int i = 1; i <= stepCount; i++)
            {
                // When stepping negatively the boundary value belongs to the cell on its positive
                // side, so one is subtracted before dividing by 100 to land in the cell being
                // entered.
                int gridX = (originX + ((int) (i * stepX))) + ((stepX <= 0f) ? -1 : 0);
                int gridY = (originY + ((int) (i * stepY))) + ((stepY <= 0f) ? -1 : 0);
                gridX /= 100;
                gridY /= 100;
                if (alongX)
                {
                    // If the minor axis also changed cell, the line crossed a row edge before this
                    // boundary, so that crossing is recorded first, in the previous column and the
                    // new row.
                    if (gridY != prevGridY)
                    {
                        curHeight = airSpaceMap.GetMinFlyHeight(new Point(prevGridX, gridY));
                        crossY = (stepY <= 0f) ? (prevGridY * 100) : (gridY * 100);
                        crossX = originX + ((int) ((crossY - originY) / slope));
                        // Each sample flies at the higher of the minimum fly heights of the two
                        // cells meeting at the crossing, plus MinHeightThreshold.
                        this.mRoughPath.Add(new FlyPathNode(crossX, crossY, prevGridX, gridY, ((prevHeight > curHeight) ? prevHeight : curHeight) + MinHeightThreshold));
                        prevHeight = curHeight;
                    }
                    curHeight = airSpaceMap.GetMinFlyHeight(new Point(gridX, gridY));
                    crossX = (stepX <= 0f) ? (prevGridX * 100) : (gridX * 100);
                    crossY = originY + ((int) ((crossX - originX) * slope));
                    this.mRoughPath.Add(new FlyPathNode(crossX, crossY, gridX, gridY, ((prevHeight > curHeight) ? prevHeight : curHeight) + MinHeightThreshold));
                    prevHeight = curHeight;
                }
                else
                {
                    if (gridX != prevGridX)
                    {
                        curHeight = airSpaceMap.GetMinFlyHeight(new Point(gridX, prevGridY));
                        crossX = (stepX <= 0f) ? (prevGridX * 100) : (gridX * 100);
                        crossY = originY + ((int) ((crossX - originX) / slope));
                        this.mRoughPath.Add(new FlyPathNode(crossX, crossY, gridX, prevGridY, ((prevHeight > curHeight) ? prevHeight : curHeight) + MinHeightThreshold));
                        prevHeight = curHeight;
                    }
                    curHeight = airSpaceMap.GetMinFlyHeight(new Point(gridX, gridY));
                    crossY = (stepY <= 0f) ? (prevGridY * 100) : (gridY * 100);
                    crossX = originX + ((int) ((crossY - originY) * slope));
                    this.mRoughPath.Add(new FlyPathNode(crossX, crossY, gridX, gridY, ((prevHeight > curHeight) ? prevHeight : curHeight) + MinHeightThreshold));
                    prevHeight = curHeight;
                }
                prevGridX = gridX;
                prevGridY = gridY;
            }
            // The end keeps its own height, as the start did, rather than a sampled one.
            this.mRoughPath.Add(new FlyPathNode(endCm.x, endCm.y, endGrid.X, endGrid.Y, endCm.z));
            // With at most three samples (start, one crossing, end) there is nothing to thin, so
            // all are emitted as they stand.
            if (this.mRoughPath.Count < 4)
            {
                for (int j = 0; j < this.mRoughPath.Count; j++)
                {
                    this.mFlyPathNodes.Add(new Vector3(-this.mRoughPath[j].coordX, mRoughPath[j].coordY, this.mRoughPath[j].height));
                }
                return this.mFlyPathNodes;
            }
            int peakIndex = 0;
            float peakHeight = 0f;
            bool blocked = false;
            // Finds the highest sample (the first wins ties; heights at or below zero never count)
            // and stops at the first sample over an air obstruction.
            for (int k = 0; k < this.mRoughPath.Count; k++)
            {
                float nodeHeight = this.mRoughPath[k].height;
                if (nodeHeight > peakHeight)
                {
                    peakIndex = k;
                    peakHeight = nodeHeight;
                }
                if (currentMapData.OnAirObstruction(this.mRoughPath[k].coordX, this.mRoughPath[k].coordY))
                {
                    blocked = true;
                    break;
                }
            }
            // Any obstruction abandons the line: the result is only the grid path from start cell
            // to end cell, with isFailed telling whether one was found.
            if (blocked)
            {
                this.AdjustmentPath(out isFailed, startGrid, endGrid);
                return this.mFlyPathNodes;
            }
            this.mFlyPathNodes.Add(new Vector3(-this.mRoughPath[0].coordX, mRoughPath[0].coordY, this.mRoughPath[0].height));
            int lastIndex = 0;
            int targetIndex = peakIndex;
            // From the current waypoint, walks forward while each sample lies on or below the
            // straight line to the peak; the first sample above it becomes the next waypoint, or
            // the peak itself if none is, and repeating from there ends at the peak.
            while (lastIndex < targetIndex)
            {
                float maxSlope = this.mRoughPath[lastIndex].CalcSlop(this.mRoughPath[targetIndex]);
                int next = lastIndex + 1;
                while (next < targetIndex)
                {
                    float nodeSlope = this.mRoughPath[lastIndex].CalcSlop(this.mRoughPath[next]);
                    if (nodeSlope > maxSlope)
                    {
                        break;
                    }
                    next++;
                }
                lastIndex = next;
                this.mFlyPathNodes.Add(new Vector3(-this.mRoughPath[next].coordX, mRoughPath[next].coordY, this.mRoughPath[next].height));
            }
            // The same walk from the end back to the peak.
            this.mTempReverseNodes.Clear();
            lastIndex = this.mRoughPath.Count - 1;
            targetIndex = peakIndex;
            this.mTempReverseNodes.Add(new Vector3(-this.mRoughPath[lastIndex].coordX, mRoughPath[lastIndex].coordY, this.mRoughPath[lastIndex].height));
            while (lastIndex > targetIndex)
            {
                float maxSlope = this.mRoughPath[lastIndex].CalcSlop(this.mRoughPath[targetIndex]);
                int prev = lastIndex - 1;
                while (prev > targetIndex)
                {
                    float nodeSlope = this.mRoughPath[lastIndex].CalcSlop(this.mRoughPath[prev]);
                    if (nodeSlope > maxSlope)
                    {
                        break;
                    }
                    prev--;
                }
                lastIndex = prev;
                this.mTempReverseNodes.Add(new Vector3(-this.mRoughPath[prev].coordX, mRoughPath[prev].coordY, this.mRoughPath[prev].height));
            }
            // Starting at Count - 2 skips the peak, already emitted by the forward walk, and
            // reverses the rest so the path runs start to end.
            for (int m = this.mTempReverseNodes.Count - 2; m >= 0; m--)
            {
                this.mFlyPathNodes.Add(this.mTempReverseNodes[m]);
            }
            return this.mFlyPathNodes;
        }

        /// <summary>
        /// Plans a path whose height stays inside each crossed cell's open intervals, kept
        /// heightOffset below upper surfaces; heightOffset also sets how far above the start height
        /// the first cell's band reaches. May log an error and return an empty list.
        /// </summary>
        public List<Vector3> FindPathNew(Vector3 startWorldPos, Vector3 endWorldPos, short heightOffset)
        {
            this.mFlyPathNodes.Clear();
            GMapData currentMapData = GameInstance.Game.GameScene.CurrentMapData;
            Vector3Int startCm = Vector3Int.FloorToInt(new Vector3(-startWorldPos.x, startWorldPos.y, startWorldPos.z));
            Vector3Int endCm = Vector3Int.FloorToInt(new Vector3(-endWorldPos.x, endWorldPos.y, endWorldPos.z));
            Point startGrid = currentMapData.CentiMeter2Grid(new Point(startCm.x, startCm.y));
            Point endGrid = currentMapData.CentiMeter2Grid(new Point(endCm.x, endCm.y));
            if (startGrid == endGrid)
            {
                return this.mFlyPathNodes;
            }
            int xTitleCount = currentMapData.AirSpaceMap.XTitleCount;
            int maxFlyHeight = currentMapData.AirSpaceMap.MaxFlyHeight;
            // Capacity: the start node, at most one crossing per column and per row passed, the
            // sentinel read at nodes[nodeCount], and one more.
            ContinueRegionNode[] nodes = new ContinueRegionNode[(Mathf.Abs(startGrid.X - endGrid.X) + Mathf.Abs(startGrid.Y - endGrid.Y)) + 3];
            nodes[0].coordX = startCm.x;
            nodes[0].coordY = startCm.y;
            // gridHash is the row-major cell index used for every per-cell buffer below.
            nodes[0].gridHash = (startGrid.Y * xTitleCount) + startGrid.X;
            int nodeCount = 1;
            float deltaX = endCm.x - startCm.x;
            float deltaY = endCm.y - startCm.y;
            float stepX = 0f;
            float stepY = 0f;
            int originX = 0;
            int originY = 0;
            int stepCount = 0;
            bool alongX = false;
            float slope = 1f;
            // Same line walk as FindPath. Example with 100-unit cells, start (150,50), end
            // (450,260): x is major, slope 0.7, originX 100, originY 15; step 2 reaches x 300
            // where y is 155, row 1, so the row crossing (221,100) in cell (2,1) is recorded
            // before (300,155) in cell (3,1).
            if (Mathf.Abs(deltaX) >= Mathf.Abs(deltaY))
            {
                slope = deltaY / deltaX;
                originX = (startGrid.X * 100) + ((deltaX <= 0f) ? 100 : 0);
                originY = endCm.y - ((int) ((endCm.x - originX) * slope));
                stepX = (deltaX <= 0f) ? -100 : 100;
                stepY = stepX * slope;
                stepCount = Mathf.Abs(endGrid.X - startGrid.X);
                alongX = true;
            }
            else
            {
                slope = deltaX / deltaY;
                originY = (startGrid.Y * 100) + ((deltaY <= 0f) ? 100 : 0);
                originX = endCm.x - ((int) ((endCm.y - originY) * slope));
                stepY = (deltaY <= 0f) ? -100 : 100;
                stepX = stepY * slope;
                stepCount = Mathf.Abs(endGrid.Y - startGrid.Y);
            }
            int prevGridX = startGrid.X;
            int prevGridY = startGrid.Y;
            int crossX = 0;
            int crossY = 0;
            for (int i = 1; i <= stepCount; i++)
            {
                int gridX = (originX + ((int) (i * stepX))) + ((stepX <= 0f) ? -1 : 0);
                int gridY = (originY + ((int) (i * stepY))) + ((stepY <= 0f) ? -1 : 0);
                gridX /= 100;
                gridY /= 100;
                if (alongX)
                {
                    if (gridY != prevGridY)
                    {
                        crossY = (stepY <= 0f) ? (prevGridY * 100) : (gridY * 100);
                        crossX = originX + ((int) ((crossY - originY) / slope));
                        nodes[nodeCount].coordX = crossX;
                        nodes[nodeCount].coordY = crossY;
                        nodes[nodeCount].gridHash = (gridY * xTitleCount) + prevGridX;
                        nodeCount++;
                    }
                    crossX = (stepX <= 0f) ? (prevGridX * 100) : (gridX * 100);
                    crossY = originY + ((int) ((crossX - originX) * slope));
                    nodes[nodeCount].coordX = crossX;
                    nodes[nodeCount].coordY = crossY;
                    nodes[nodeCount].gridHash = (gridY * xTitleCount) + gridX;
                    nodeCount++;
                }
                else
                {
                    if (gridX != prevGridX)
                    {
                        crossX = (stepX <= 0f) ? (prevGridX * 100) : (gridX * 100);
                        crossY = originY + ((int) ((crossX - originX) / slope));
                        nodes[nodeCount].coordX = crossX;
                        nodes[nodeCount].coordY = crossY;
                        nodes[nodeCount].gridHash = (prevGridY * xTitleCount) + gridX;
                        nodeCount++;
                    }
                    crossY = (stepY <= 0f) ? (prevGridY * 100) : (gridY * 100);
                    crossX = originX + ((int) ((crossY - originY) * slope));
                    nodes[nodeCount].coordX = crossX;
                    nodes[nodeCount].coordY = crossY;
                    nodes[nodeCount].gridHash = (gridY * xTitleCount) + gridX;
                    nodeCount++;
                }
                prevGridX = gridX;
                prevGridY = gridY;
            }
            // airOBS holds flag bits per cell; gridHeightIndexBuffer[h] up to [h+1] bounds cell
            // h's entries in heightBuffer, read in pairs of a floor followed by the surface above
            // it.
            byte[] airOBS = currentMapData.AirSpaceMap.GetAirOBS();
            short[] heightBuffer = currentMapData.AirSpaceMap.GetHeightBuffer();
            int[] gridHeightIndexBuffer = currentMapData.AirSpaceMap.GetGridHeightIndexBuffer();
            // Intervals are stored as (min, max) pairs; a node's pairs start at its
            // regionIndexOffset.
            short[] regions = new short[nodeCount * 5];
            int regionCount = 0;
            for (int j = 0; j < nodeCount; j++)
            {
                // A cell with flag bit 2 gets one inverted interval (min above max) that the
                // search never accepts, and the node list is cut after it, so a full chain to the
                // end becomes impossible and only the top-region fallback can apply.
                bool blocked = (airOBS[nodes[j].gridHash] & 2) != 0;
                if (blocked)
                {
                    regions[regionCount++] = (short) maxFlyHeight;
                    regions[regionCount++] = (short) (maxFlyHeight - 1);
                    nodes[j].regionIndexOffset = regionCount - 2;
                    nodes[j].usedRegionIndex = -1;
                    nodeCount = j + 1;
                    break;
                }
                int heightStart = gridHeightIndexBuffer[nodes[j].gridHash];
                int heightLength = gridHeightIndexBuffer[nodes[j].gridHash + 1] - heightStart;
                int added = 0;
                for (int k = 0; k < heightLength; k += 2)
                {
                    short floorHeight = heightBuffer[heightStart + k];
                    // Floors within 50 plus heightOffset of maxFlyHeight leave no room; if the
                    // first floor is that high the cell gets one unusable inverted interval,
                    // otherwise the pair is just skipped.
                    if (floorHeight >= (((maxFlyHeight - heightOffset) - 50)))
                    {
                        if (k == 0)
                        {
                            regions[regionCount++] = (short) maxFlyHeight;
                            regions[regionCount++] = (short) (maxFlyHeight - 1);
                            added += 2;
                        }
                    }
                    else
                    {
                        // Usable space starts 50 above the floor and ends heightOffset below the
                        // next surface; a floor with no surface after it is open up to
                        // maxFlyHeight.
                        regions[regionCount++] = (short) (floorHeight + 0x32);
                        regions[regionCount++] = (short) (((k + 1) == heightLength) ? maxFlyHeight : (heightBuffer[(heightStart + k) + 1] - heightOffset));
                        added += 2;
                    }
                }
                // A cell with no entries gets zero intervals, so the search must backtrack from
                // it.
                nodes[j].regionIndexOffset = regionCount - added;
                nodes[j].usedRegionIndex = -1;
            }
            // Sentinel offset, so each node's interval span is the next node's offset minus its
            // own.
            nodes[nodeCount].regionIndexOffset = regionCount;
            int topContinueRegionIndex = -1;
            // The first cell's interval must overlap the band from 50 below to twice heightOffset
            // above the start height; start z 1000 with heightOffset 100 gives 950 to 1200.
            short lowerBound = (short) (startCm.z - 50);
            short upperBound = (short) (startCm.z + (heightOffset * 2));
            short depth = 0;
            // Depth-first search over nodes in line order: depth is the node being matched, and
            // usedRegionIndex remembers which pair each node took so a retry resumes at the next
            // pair. It ends with depth equal to nodeCount on success, or at zero or below once
            // node 0 or node 1 runs out of choices.
            while (depth < nodeCount)
            {
                int nodeIndex = depth;
                // usedRegionIndex points at the max of the chosen pair; starting from -1 it yields
                // 1, the max of the first pair.
                int regionIndex = nodes[nodeIndex].usedRegionIndex + 2;
                int regionOffset = nodes[nodeIndex].regionIndexOffset;
                int regionLength = nodes[nodeIndex + 1].regionIndexOffset - regionOffset;
                int gridHash = nodes[nodeIndex].gridHash;
                while (regionIndex < regionLength)
                {
                    short regionMin = regions[(regionOffset + regionIndex) - 1];
                    short regionMax = regions[regionOffset + regionIndex];
                    // Accepts the first interval that overlaps the bounds and is neither empty nor
                    // inverted.
                    if (((lowerBound < regionMax) && (upperBound > regionMin)) && ((regionMax - regionMin) > 0))
                    {
                        // Records the furthest node whose chosen interval reaches maxFlyHeight in
                        // a cell with flag bit 1 set, used as a fallback target.
                        if (((depth > topContinueRegionIndex) && (regionMin < maxFlyHeight)) && ((regionMax >= maxFlyHeight) && ((airOBS[gridHash] & 1) > 0)))
                        {
                            topContinueRegionIndex = depth;
                        }
                        nodes[nodeIndex].usedRegionIndex = regionIndex;
                        // The stored bounds are the overlap with the incoming band, which the
                        // straightening step later keeps the height inside.
                        nodes[nodeIndex].regionMax = (regionMax < upperBound) ? regionMax : upperBound;
                        nodes[nodeIndex].regionMin = (regionMin > lowerBound) ? regionMin : lowerBound;
                        // The next node must overlap this node's whole interval, not just the
                        // overlap.
                        lowerBound = regionMin;
                        upperBound = regionMax;
                        depth++;
                        break;
                    }
                    regionIndex += 2;
                }
                // No interval fits: step back one node, which then retries from its next pair,
                // with bounds taken from the node before it.
                if (regionIndex >= regionLength)
                {
                    depth = (short) (depth - 1);
                    if (depth < 1)
                    {
                        break;
                    }
                    nodeIndex = depth - 1;
                    lowerBound = nodes[nodeIndex].regionMin;
                    upperBound = nodes[nodeIndex].regionMax;
                }
            }
            // No full chain and no fallback cell: empty path.
            if ((depth <= 0) && (topContinueRegionIndex < 0))
            {
                Debug.LogError("3DPath : Can't find 3D Path, player in a cave, check air.data", false, false);
                return this.mFlyPathNodes;
            }
            // Fallback: reruns the search only up to the recorded top node, then aims at that
            // node's crossing at maxFlyHeight instead of the real end.
            if (depth <= 0)
            {
                for (short i = 0; i <= topContinueRegionIndex; i = (short) (i + 1))
                {
                    nodes[i].usedRegionIndex = -1;
                }
                lowerBound = (short) (startCm.z - 50);
                upperBound = (short) (startCm.z + (heightOffset * 2));
                depth = 0;
                while (depth <= topContinueRegionIndex)
                {
                    int nodeIndex = depth;
                    int regionIndex = nodes[nodeIndex].usedRegionIndex + 2;
                    int regionOffset = nodes[nodeIndex].regionIndexOffset;
                    int regionLength = nodes[nodeIndex + 1].regionIndexOffset - regionOffset;
                    while (regionIndex < regionLength)
                    {
                        short regionMin = regions[(regionOffset + regionIndex) - 1];
                        short regionMax = regions[regionOffset + regionIndex];
                        if (((lowerBound < regionMax) && (upperBound > regionMin)) && ((regionMax - regionMin) > 0))
                        {
                            nodes[nodeIndex].usedRegionIndex = regionIndex;
                            nodes[nodeIndex].regionMax = (regionMax < upperBound) ? regionMax : upperBound;
                            nodes[nodeIndex].regionMin = (regionMin > lowerBound) ? regionMin : lowerBound;
                            lowerBound = regionMin;
                            upperBound = regionMax;
                            depth++;
                            break;
                        }
                        regionIndex += 2;
                    }
                    if (regionIndex >= regionLength)
                    {
                        depth = (short) (depth - 1);
                        if (depth < 1)
                        {
                            break;
                        }
                        nodeIndex = depth - 1;
                        // Unlike the first search, backtracking here restores the previous node's
                        // whole interval rather than its clipped overlap.
                        lowerBound = regions[nodes[nodeIndex].regionIndexOffset + nodes[nodeIndex].usedRegionIndex - 1];
                        upperBound = regions[nodes[nodeIndex].regionIndexOffset + nodes[nodeIndex].usedRegionIndex];
                    }
                }
                // endCm now holds the fallback target; endGrid keeps the real end for the grid
                // path appended below.
                endCm.x = nodes[topContinueRegionIndex].coordX;
                endCm.y = nodes[topContinueRegionIndex].coordY;
                endCm.z = maxFlyHeight;
                if (depth <= 0)
                {
                    Debug.LogError("3DPath : Can't find to top continue region, this should not happened, check algorithm", false, false);
                    return this.mFlyPathNodes;
                }
            }
            // Straightening: heights follow a straight line from the anchor to endCm over
            // major-axis distance, and a waypoint is emitted only where that line leaves a node's
            // stored bounds. The start point itself is never emitted.
            Vector3Int anchor = startCm;
            int anchorIndex = 0;
            float heightSlope = ((float) endCm.z - anchor.z) / ((alongX ? (endCm.x - anchor.x) : (endCm.y - anchor.y)));
            for (int k = 1; k < depth; k++)
            {
                short nodeMin = nodes[k].regionMin;
                short nodeMax = nodes[k].regionMax;
                float expectedHeight = anchor.z + (heightSlope * (alongX ? (nodes[k].coordX - anchor.x) : (nodes[k].coordY - anchor.y)));
                // Example: anchor z 1000 at x 150, end z 2000 at x 450 gives slope about 3.33; a
                // node at x 300 expects 1500, so with regionMax 1300 it becomes a waypoint at 1300
                // and the slope to the end rises to about 4.67.
                if ((expectedHeight > nodeMax) || (expectedHeight < nodeMin))
                {
                    int coordX = nodes[k].coordX;
                    int coordY = nodes[k].coordY;
                    int clampedHeight = (expectedHeight > nodeMax) ? nodeMax : nodeMin;
                    float backSlope = ((float) clampedHeight - anchor.z) / ((alongX ? (coordX - anchor.x) : (coordY - anchor.y)));
                    int insertIndex = this.mFlyPathNodes.Count;
                    // The new line from the anchor to the clamped waypoint may miss nodes before
                    // it; walking back toward the anchor, each miss is clamped into its bounds and
                    // the slope is redrawn from the anchor to that point.
                    for (int back = k - 1; back > anchorIndex; back--)
                    {
                        short backMin = nodes[back].regionMin;
                        short backMax = nodes[back].regionMax;
                        float backHeight = anchor.z + (backSlope * (alongX ? (nodes[back].coordX - anchor.x) : (nodes[back].coordY - anchor.y)));
                        if ((backHeight > backMax) || (backHeight < backMin))
                        {
                            int backX = nodes[back].coordX;
                            int backY = nodes[back].coordY;
                            int backClamped = (backHeight > backMax) ? backMax : backMin;
                            // Inserting each at the same index puts later-found points, nearer the
                            // anchor, first, so waypoints stay in path order.
                            this.mFlyPathNodes.Insert(insertIndex, new Vector3(-backX, backY, backClamped));
                            backSlope = ((float) backClamped - anchor.z) / ((alongX ? (backX - anchor.x) : (backY - anchor.y)));
                        }
                    }
                    this.mFlyPathNodes.Add(new Vector3(-coordX, coordY, clampedHeight));
                    anchorIndex = k;
                    anchor.x = coordX;
                    anchor.y = coordY;
                    anchor.z = clampedHeight;
                    heightSlope = ((float) endCm.z - anchor.z) / ((alongX ? (endCm.x - anchor.x) : (endCm.y - anchor.y)));
                }
            }
            // The end, or the fallback target at maxFlyHeight.
            this.mFlyPathNodes.Add(new Vector3(-endCm.x, endCm.y, endCm.z));
            // Only the fallback can stop short of nodeCount here; the grid path continues from the
            // last matched cell, decoded from its hash, to the real end cell, and its failure only
            // logs.
            if (depth < nodeCount)
            {
                bool isFailed = false;
                int lastHash = nodes[depth - 1].gridHash;
                this.AdjustmentPath(out isFailed, new Point(lastHash % xTitleCount, lastHash / xTitleCount), endGrid);
                if (isFailed)
                {
                    Debug.LogError("3DPath : Can't find Top Path to target, check air.obs", false, false);
                }
            }
            return this.mFlyPathNodes;
        }

        /// <summary>
        /// Appends a grid path from start to end cell to mFlyPathNodes at one fixed height; leaves
        /// isFailed false and adds nothing when the obstruction buffer is null or empty.
        /// </summary>
        private void AdjustmentPath(out bool isFailed, Point start, Point end)
        {
            isFailed = false;
            GMapData currentMapData = GameInstance.Game.GameScene.CurrentMapData;
            MapData3D airSpaceMap = currentMapData.AirSpaceMap;
            byte[] buffer = airSpaceMap.GetAirOBS();
            if ((buffer != null) && (buffer.Length != 0))
            {
                Point from = start;
                Point to = end;
                // Built with the current map's buffer and size; later calls reuse it until
                // ExitScene resets the field.
                if (this.adjustPathFinder == null)
                {
                    this.adjustPathFinder = new FlyPathFinderFast(buffer, (ushort) airSpaceMap.XTitleCount, (ushort) airSpaceMap.YTitleCount, 0) {
                        Formula = HeuristicFormula.Manhattan,
                        Diagonals = true,
                        HeuristicEstimate = 2,
                        ReopenCloseNodes = true,
                        Punish = null,
                        MaxNum = MathUtils.GMax(airSpaceMap.XTitleCount, airSpaceMap.YTitleCount),
                        EnablePunish = false
                    };
                }
                int distance = Mathf.Abs(to.X - from.X) + Mathf.Abs(to.Y - from.Y);
                // Search limit grows with Manhattan cell distance: 1300 per cell up to 30 cells
                // (30 gives 39000), then a flat 80000.
                this.adjustPathFinder.SearchLimit = (distance > 30) ? 0x13880 : (distance * 0x514);
                List<PathFinderNode> list = this.adjustPathFinder.FindPath(from, to);
                // A result of one node or none counts as failure.
                if ((list != null) && (list.Count > 1))
                {
                    // The first node is dropped and not emitted.
                    list.RemoveAt(0);
                    // Every grid waypoint flies at MaxFlyHeight lowered by the map's obstruction
                    // height offset.
                    float z = airSpaceMap.MaxFlyHeight - airSpaceMap.AirOBSHeightOffset;
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Thinning: when a node is within 2 cells of the next, it is removed and
                        // the next takes its index and is emitted instead, so a run of close nodes
                        // loses about every other one; the last node is always kept.
                        if ((i + 1) < list.Count)
                        {
                            Vector2 a = new Vector2(list[i].X, list[i].Y);
                            Vector2 b = new Vector2(list[i + 1].X, list[i + 1].Y);
                            if (Vector2.Distance(a, b) <= 2f)
                            {
                                list.RemoveAt(i);
                            }
                        }
                        // Cell coordinates scale by 100 to the cell's low corner, with x negated
                        // back to world.
                        Vector3 item = new Vector3(-list[i].X * 100f, list[i].Y * 100f, z);
                        this.mFlyPathNodes.Add(item);
                    }
                }
                else
                {
                    Debug.LogWarning("Adjust Fly Path Failed", false);
                    isFailed = true;
                }
            }
        }

        /// <summary>
        /// Drops the cached grid path finder so the next AdjustmentPath builds one from the map
        /// current then.
        /// </summary>
        public void ExitScene()
        {
            this.adjustPathFinder = null;
        }

        /// <summary>
        /// Logs each waypoint of the current path.
        /// </summary>
        private void PrintFlyPath()
        {
            for (int i = 0; i < this.mFlyPathNodes.Count; i++)
            {
                Debug.Log(string.Concat(new object[] { "mFlyPathNodes: ", this.mFlyPathNodes[i].x, "|", this.mFlyPathNodes[i].y, "|", this.mFlyPathNodes[i].z }), false, false);
            }
        }

        /// <summary>
        /// One edge-crossing sample of FindPathNew's line walk, with its search state.
        /// </summary>
        private struct ContinueRegionNode
        {
            public int coordX;
            public int coordY;
            /// <summary>
            /// Chosen interval clipped to the band passed in from the previous node.
            /// </summary>
            public short regionMin;
            public short regionMax;
            public int gridHash;
            /// <summary>
            /// Index of this node's first pair in regions.
            /// </summary>
            public int regionIndexOffset;
            /// <summary>
            /// Offset within this node's pairs of the chosen pair's max entry; -1 before any
            /// choice.
            /// </summary>
            public int usedRegionIndex;
        }
    }
}
