/*
 * Answers height and collision queries for 3D movement over a tile grid whose vertical layout is
 * parsed from a byte array. For each tile, an index table gives an offset into a height array, and
 * the next table entry marks where the tile ends. A tile's entries are a ground height followed by
 * bottom/top pairs of solid spans above it. Parse must run before any query. Move and CanFly test
 * an entity's vertical extent against those spans, and TrySetMaxHeight handles vertical motion
 * within one tile. A separate per-tile flag array marks obstructions and air walls.
 */
using ZalbeRia;
using AldaRix.Grid;
using AldaRix.GameLogic;

namespace AldaRix.SceneNav3D
{
    /// <summary>
    /// The layer tables are static, so every instance reads whatever the last Parse call loaded;
    /// tile size, tile counts and the flag array belong to each instance.
    /// </summary>
    public class MapData3D
    {
        /// <summary>
        /// Most entries Parse stores for one tile: a ground height plus at most two spans.
        /// </summary>
        private static readonly int VerticalBlockLength = 5;
        /// <summary>
        /// Extra height added above the body while flying when testing overlap with spans.
        /// </summary>
        public static readonly int FlyAnimtionHeight = 200;
        public static readonly int GroundThreshold = 0;
        /// <summary>
        /// Each span top is lowered by this amount in overlap tests, so feet within 100 units below
        /// a span top are not blocked by it.
        /// </summary>
        private static readonly short FlyStepThreshold = 100;
        /// <summary>
        /// Height ceiling used by Move, CanFly and TrySetMaxHeight; the newer data format
        /// overwrites it in Parse.
        /// </summary>
        public int MaxFlyHeight = 7500;
        public int AirOBSHeightOffset = 0; // 空中障碍高度偏移量
        private int mTileSize = 1;
        public int XTitleCount { get { return mXTileCount; } }
        public int YTitleCount { get { return mYTileCount; } }
        private int mXTileCount = 1;
        private int mYTileCount = 1;
        private int mHalfTileSize = 1;
        private float mTileSizeInv = 1;
        private Point mXPosRange = Point.one;
        private Point mYPosRange = Point.one;
        /// <summary>
        /// Per tile, the start offset into mHeightBuffer. Parse adds one trailing entry holding the
        /// total, so entry i+1 minus entry i is tile i's entry count.
        /// </summary>
        private static int[] mGridHeightIndexBuffer;
        private static int mIndexBufferLen;
        private static short[] mHeightBuffer;
        private static int mHeightBufferLen;

        /// <summary>
        /// Per-tile flags in row-major order: bit 1 marks an air wall, and bit 0 clear or bit 1 set
        /// counts as an obstruction.
        /// </summary>
        private byte[] mAirOBS = null;

        /// <summary>
        /// World x runs opposite to tile x, so x is negated. The cast truncates toward zero, so
        /// values just past the near edges still land in tile 0. Example: tile size 100 and
        /// position (-250, 130) give tile (2, 1).
        /// </summary>
        public Point WorldPos2Tile(Vector3 position)
        {
            return new Point((int)(-position.x * mTileSizeInv), (int)(position.y * mTileSizeInv));
        }

        /// <summary>
        /// Moves an entity one step and resolves it against the grid edges and the spans of the
        /// entered tile. It updates originPos and lastGrid in place and returns true when the step
        /// counts as blocked. It also reports an air wall at the tile kept, and whether a span
        /// ceiling stopped vertical motion.
        /// </summary>
        public bool Move(bool isFlying, float boddyHeight, ref Vector3 originPos, ref Point lastGrid, Vector3 movement, ref bool isAirWall, ref bool isMaxHeight)
        {
            bool isImpassible = false;
            Vector3 newPos = originPos + movement;
            Mathf.Clamp(newPos.x, mXPosRange.X, mXPosRange.Y);
            Mathf.Clamp(newPos.y, mYPosRange.X, mYPosRange.Y);
            float originHegiit = newPos.z;
            // Top of the entity: feet height plus body height, plus FlyAnimtionHeight when flying.
            float newHeight = originHegiit + boddyHeight + (isFlying ? FlyAnimtionHeight : 0);
            Point newGrid = WorldPos2Tile(newPos);
            bool isOut = newGrid.X >= mXTileCount || newGrid.X < 0 || newGrid.Y >= mYTileCount || newGrid.Y < 0;
            int outIndex = newGrid.Y * mXTileCount + newGrid.X;
            // The table is only read for a tile inside the grid.
            int outStarId = isOut ? 0 : mGridHeightIndexBuffer[outIndex];
            int outCount = isOut ? 0 : mGridHeightIndexBuffer[outIndex + 1] - outStarId;
            float outLayerHeight = isOut ? 0 : mHeightBuffer[outStarId];
            // Staying in the same tile and more than 200 above the ground, only vertical motion is
            // checked against the spans.
            if (!isOut && newGrid == lastGrid && newPos.z > outLayerHeight + GroundThreshold + 200)
            {
                isMaxHeight = TrySetMaxHeight(isFlying, boddyHeight, newGrid.X, newGrid.Y, originPos.z, ref newPos.z);
                originPos = newPos;
            }

            // Outside the grid the position is pinned to the nearest edge and the tile stays the
            // last one. Example: tile size 100 and 10 tiles across puts x at -999, which is tile
            // 9.
            if (isOut)
            {
                if (newGrid.X >= mXTileCount)
                    newPos.x = -(mXTileCount * mTileSize - 1);
                else if (newGrid.X < 0)
                    newPos.x = 0;
                if (newGrid.Y >= mYTileCount)
                    newPos.y = mYTileCount * mTileSize - 1;
                else if (newGrid.Y < 0)
                    newPos.y = 0;

                isMaxHeight = TrySetMaxHeight(isFlying, boddyHeight, lastGrid.X, lastGrid.Y, originPos.z, ref newPos.z);
                newGrid = lastGrid;
                isImpassible = true;
                isAirWall = IsAirWall(lastGrid.X, lastGrid.Y);
            }
            else
            {
                // Walks the (bottom, top) pairs from offset 1; the first overlapping pair decides.
                for (int n = 2; n < outCount; )
                {
                    short n1 = mHeightBuffer[outStarId + n - 1];
                    short h2 = mHeightBuffer[outStarId + n];
                    h2 -= FlyStepThreshold;
                    n += 2;
                    // Overlap means the feet are inside the span, the head is inside it, or the
                    // span lies between feet and head. Example: span 500..1000 (top lowered to
                    // 900) with feet at 950 does not block.
                    if ((originHegiit > n1 && originHegiit < h2) || (newHeight > n1 && newHeight < h2) || (originHegiit < n1 && newHeight > h2))
                    {
                        // Pushes the position back onto the edge of the last tile facing the move.
                        // Example: tile size 100, last tile x 3, moving to a higher x gives x =
                        // -399.
                        if (newGrid.X > lastGrid.X) newPos.x = -(lastGrid.X * mTileSize + mTileSize - 1);
                        else if (newGrid.X < lastGrid.X) newPos.x = -(lastGrid.X * mTileSize);
                        if (newGrid.Y > lastGrid.Y) newPos.y = lastGrid.Y * mTileSize + mTileSize - 1;
                        else if (newGrid.Y < lastGrid.Y) newPos.y = lastGrid.Y * mTileSize;
                        isMaxHeight = TrySetMaxHeight(isFlying, boddyHeight, lastGrid.X, lastGrid.Y, originPos.z, ref newPos.z);
                        newGrid = lastGrid;

                        // The step counts as blocked only if the push-back leaves the entity no
                        // farther from its start than the attempted horizontal step. Squared
                        // lengths are compared to skip a square root.
                        Vector2 dif = new Vector2(originPos.x - newPos.x, originPos.y - newPos.y);
                        if (dif.sqrMagnitude <= movement.x * movement.x + movement.y * movement.y)
                        {
                            isImpassible = true;
                            isAirWall = IsAirWall(lastGrid.X, lastGrid.Y);
                        }
                        break;
                    }
                }
            }
            // Height is clamped last, first up to the interpolated ground plus GroundThreshold and
            // then down to MaxFlyHeight, so the ceiling wins if both apply.
            float mGroundHeight = GetGroundHeight(newPos);
            float fromHeight = mGroundHeight + GroundThreshold;
            if (newPos.z < fromHeight)
                newPos.z = fromHeight;
            if (newPos.z > MaxFlyHeight)
                newPos.z = MaxFlyHeight;

            originPos = newPos;
            lastGrid = newGrid;
            return isImpassible;
        }

        /// <summary>
        /// True when the tile has more than its ground entry and the height is above the second
        /// entry, the bottom of its lowest span. The position must lie inside the grid.
        /// </summary>
        public bool CheckIsFlyOverFirstBlock(Vector3 originPos)
        {
            Vector3 newPos = originPos;
            Point newGrid = WorldPos2Tile(newPos);
            int outIndex = newGrid.Y * mXTileCount + newGrid.X;
            int outStarId = mGridHeightIndexBuffer[outIndex];
            int outCount = mGridHeightIndexBuffer[outIndex + 1] - outStarId;
            if (outCount > 1)
                return newPos.z > mHeightBuffer[outStarId + 1];
            return false;
        }

        /// <summary>
        /// Takes non-negative world-unit coordinates, divides them by the tile size and returns
        /// that tile's ground entry.
        /// </summary>
        public int GetGroundHeight(Point coordinate)
        {
            int index = (coordinate.Y / mTileSize) * mXTileCount + (coordinate.X / mTileSize);
            return mHeightBuffer[mGridHeightIndexBuffer[index]];
        }
        /// <summary>
        /// Interpolates the ground height between the centre of this tile and its three nearest
        /// neighbours.
        /// </summary>
        public float GetGroundHeight(Vector3 position)
        {
            float absPosx = -position.x * mTileSizeInv;
            float absPosy = position.y * mTileSizeInv;
            int intPosx = (int)absPosx;
            int intPosy = (int)absPosy;
            float decPosx = absPosx - intPosx;
            float decPosy = absPosy - intPosy;

            // Each fraction becomes a distance from the tile centre toward the nearer neighbour.
            // Example: fraction 0.8 picks the +1 neighbour with weight 0.3, and fraction 0.2 picks
            // the -1 neighbour with weight 0.3.
            int offsetX = -1;
            if (decPosx > 0.5f)
            {
                offsetX = 1;
                decPosx -= 0.5f;
            }
            else
            {
                decPosx = 0.5f - decPosx;
            }

            int offsetY = -1;
            if (decPosy > 0.5f)
            {
                offsetY = 1;
                decPosy -= 0.5f;
            }
            else
            {
                decPosy = 0.5f - decPosy;
            }

            // Neighbour lookups clamp to the grid, so edge tiles blend with themselves.
            float p00 = GetHeightClamp(intPosx, intPosy, 0);
            float p10 = GetHeightClamp(intPosx + offsetX, intPosy, 0);
            float p01 = GetHeightClamp(intPosx, intPosy + offsetY, 0);
            float p11 = GetHeightClamp(intPosx + offsetX, intPosy + offsetY, 0);

            // Neighbours more than 200 off (400 diagonally) take the centre height, so cliffs are
            // not smoothed into slopes.
            if (Mathf.Abs(p10 - p00) > 200) p10 = p00;
            if (Mathf.Abs(p01 - p00) > 200) p01 = p00;
            if (Mathf.Abs(p11 - p00) > 400) p11 = p00;

            return Mathf.Lerp(Mathf.Lerp(p00, p10, decPosx), Mathf.Lerp(p01, p11, decPosx), decPosy);
        }

        /// <summary>
        /// If the height lies strictly inside a span of its tile, raises it to that span's top. The
        /// lowest matching span wins; otherwise the height is unchanged.
        /// </summary>
        public void GetLiftingHeight(ref Vector3 position)
        {
            int gridx =  (int)(-(position.x * mTileSizeInv));
            int gridy =  (int)(position.y * mTileSizeInv);
            int index = gridy * mXTileCount + gridx;
            int starId = mGridHeightIndexBuffer[index];
            int endId = mGridHeightIndexBuffer[index + 1];
            for (int i = starId + 2; i < endId; i += 2)
            {
                if (position.z > mHeightBuffer[i - 1] && position.z < mHeightBuffer[i])
                {
                    position.z = mHeightBuffer[i];
                    return;
                }
            }
        }

        /// <summary>
        /// Finds where a falling entity lands, checking span tops from the highest down.
        /// </summary>
        public void GetFallingGroundHeightAndLayer(Vector3 position, ushort gridType, out float height, out byte layer)
        {
            int gridx = (int)(-position.x * mTileSizeInv);
            int gridy = (int)(position.y * mTileSizeInv);
            int index = gridy * mXTileCount + gridx;
            int starId = mGridHeightIndexBuffer[index];
            int endId = mGridHeightIndexBuffer[index + 1];

            height = mHeightBuffer[starId];
            layer = 0;

            // With ground plus pairs, stepping back by two from the last entry visits only span
            // tops. A top is taken if the height is no more than 40 below it. Reaching the ground
            // entry returns the interpolated ground instead. Layer is 1 only when landing on a
            // span top with bit 0x100 of gridType set.
            for (int i = endId - 1; i >= starId; i -= 2)
            {
                if (starId == i)
                {
                    height = GetGroundHeight(position);
                    return;
                }
                if (position.z >= mHeightBuffer[i] - 40)
                {
                    height = mHeightBuffer[i];
                    if ((gridType & 0x100) > 0) layer = 1;
                    break;
                }
            }
        }

        /// <summary>
        /// Returns 0 outside the grid, 1 when the tile has fewer than three entries, and 2
        /// otherwise, however many spans it holds.
        /// </summary>
        public int GetLayerCountAtGrid(Point grid)
        {
            if (grid.X < 0 || grid.X >= mXTileCount || grid.Y < 0|| grid.Y >= mYTileCount)
                return 0;
            int index = grid.Y * mXTileCount + grid.X;
            int starId = mGridHeightIndexBuffer[index];
            int count = mGridHeightIndexBuffer[index + 1];
            return count - starId < 3 ? 1 : 2;
        }
        /// <summary>
        /// Row-major tile index using the same axis mapping as WorldPos2Tile; the position must lie
        /// inside the grid.
        /// </summary>
        public int GetGridIndex(Vector3 position)
        {
            return (int)(position.y * mTileSizeInv) * mXTileCount + (int)(-position.x * mTileSizeInv);
        }
        /// <summary>
        /// Returns the tile's last entry: the top of its highest span, or the ground when it has
        /// none.
        /// </summary>
        public float GetMinFlyHeight(Point grid)
        {
            int index = grid.Y * mXTileCount + grid.X;
            int firstGridStarId = mGridHeightIndexBuffer[index + 1] - 1;
            return mHeightBuffer[firstGridStarId];
        }

        /// <summary>
        /// Loads the layout, reusing the static buffers when they are big enough. Both formats then
        /// read 16-bit little-endian X and Y tile counts. Each tile holds up to VerticalBlockLength
        /// values, and a terminator can end it early.
        /// </summary>
        public unsafe void Parse(byte[] bytes)
        {
            int index = 0;
            byte version = bytes[index++];
            mTileSize = version;
            // version is a byte, so the subtraction wraps. Only a first byte of exactly 100 gives
            // 0, which takes the older branch with tile size 100. Any other first byte takes the
            // newer branch.
            version -= 100;
            Debug.Log("parse air data version " + version);

            if (version > 0)
            {
                // The newer header adds a tile size byte and a 16-bit little-endian MaxFlyHeight.
                mTileSize = bytes[index++];
                MaxFlyHeight = bytes[index++] | (bytes[index++] << 8);
                Debug.Log("parse max fly height " + MaxFlyHeight);
            }

            mXTileCount = bytes[index++] | (bytes[index++] << 8);
            mYTileCount = bytes[index++] | (bytes[index++] << 8);
            mIndexBufferLen = mXTileCount * mYTileCount;
            if (mGridHeightIndexBuffer == null || mGridHeightIndexBuffer.Length < mIndexBufferLen + 1)
                mGridHeightIndexBuffer = new int[mIndexBufferLen + 1];

            mHeightBufferLen = 0;
            // The height buffer is sized only when first created, at half the input length, and
            // grows during parsing when nearly full.
            if (mHeightBuffer == null)
                mHeightBuffer = new short[bytes.Length >> 1];
            if (version > 0)
            {
                fixed (byte* ptrByte = bytes)
                {
                    // Newer format: 16-bit values read in the machine's byte order. short.MaxValue
                    // ends a tile early, and reading stops when the input runs out.
                    short* ptrShort = (short*)(ptrByte + index);
                    for (int i = 0; i < mIndexBufferLen; i++)
                    {
                        mGridHeightIndexBuffer[i] = mHeightBufferLen;

                        for (int j = 0; j < VerticalBlockLength; j++)
                        {
                            short h = (*ptrShort);
                            ++ptrShort;
                            index += 2;
                            if (h == short.MaxValue)
                                break; // 结束符
                            mHeightBuffer[mHeightBufferLen] = h;
                            mHeightBufferLen++;
                            if (mHeightBufferLen >= (mHeightBuffer.Length - 1))
                                System.Array.Resize(ref mHeightBuffer, mHeightBuffer.Length + 8192);
                            if (index >= (bytes.Length - 1))
                                break;
                        }
                        if (index >= (bytes.Length - 1))
                            break;
                    } 
                }
                Debug.Log("parse height buffer len " + mHeightBufferLen + " | predict len " + (bytes.Length >> 1) + " | actual len " + mHeightBuffer.Length);
            }
            else
            {
                // Older format: 32-bit little-endian values. int.MaxValue or short.MaxValue ends
                // the tile. Values at or below short.MinValue, or above short.MaxValue, are stored
                // as short.MinValue.
                for (int i = 0; i < mIndexBufferLen; i++)
                {
                    mGridHeightIndexBuffer[i] = mHeightBufferLen;

                    for (int j = 0; j < VerticalBlockLength; j++)
                    {
                        int h = 0;
                        h = bytes[index++];
                        h |= bytes[index++] << 8;
                        h |= bytes[index++] << 16;
                        h |= bytes[index++] << 24;

                        if (h < short.MaxValue)
                        {
                            if (h <= short.MinValue)
                            {
                                mHeightBuffer[mHeightBufferLen] = short.MinValue;
                                mHeightBufferLen++;
                            }
                            else
                            {
                                mHeightBuffer[mHeightBufferLen] = (short)h;
                                mHeightBufferLen++;
                            }
                        }
                        else if (h == int.MaxValue || h == short.MaxValue)
                        {
                            break; // 结束符
                        }
                        else
                        {
                            mHeightBuffer[mHeightBufferLen] = short.MinValue;
                            mHeightBufferLen++;
                        }
                        if (mHeightBufferLen >= (mHeightBuffer.Length - 1))
                            System.Array.Resize(ref mHeightBuffer, mHeightBuffer.Length + 524288);
                    }
                }
            }
            // Trailing offset, so the last tile's count is a difference like every other tile's.
            mGridHeightIndexBuffer[mIndexBufferLen] = mHeightBufferLen;

            if (mHeightBufferLen < 0x00100000 && mHeightBuffer.Length > 0x00200000)
                System.Array.Resize(ref mHeightBuffer, mHeightBuffer.Length + 524288);

            // The position ranges reach one tile beyond the grid. Example: tile size 100 and 10
            // tiles each way gives x in -1099..0 and y in 0..1099.
            mTileSizeInv = 1.0f / mTileSize;
            mHalfTileSize = mTileSize >> 1;
            mXPosRange = new Point(-mTileSize * (mXTileCount + 1) + 1, 0);
            mYPosRange = new Point(0, mTileSize * (mYTileCount + 1) - 1);
        }

        public void SetAirOBS(byte[] bytes)
        {
            // Keeps the caller's array itself, so later SetAirOBS and SetAirWall writes change
            // that array.
            mAirOBS = bytes;
        }

        public int GetAirOBSLength()
        {
            if (mAirOBS != null)
            {
                return mAirOBS.Length;
            }

            return 0;
        }

        internal byte[] GetAirOBS()
        {
            return mAirOBS;
        }

        internal int[] GetGridHeightIndexBuffer()
        {
            return mGridHeightIndexBuffer;
        }

        internal short[] GetHeightBuffer()
        { 
            return mHeightBuffer;
        }

        /// <summary>
        /// Checks a vertical move within one tile. The target is first capped at MaxFlyHeight,
        /// raising a UI notification when capped. Then, per span: a head at or under the bottom
        /// that would cross it reverts the height and returns true. Feet on or above the top that
        /// would drop below it revert the height. Feet inside the span snap to its top. A
        /// ground-only tile returns false after the cap.
        /// </summary>
        private bool TrySetMaxHeight(bool isFlying, float bodyHeight, int x, int y, float originHeight, ref float newHeight)
        {
            bool isMaxHeight = false;
            if (newHeight > MaxFlyHeight)
            {
                newHeight = MaxFlyHeight;
                UIEventCenter.Instance.Execute(EventType.NotifyFlyFlagState, FlyFlagShowState.Init);
            }

            float fromHeight = originHeight;
            float fromMaxHeight = fromHeight + bodyHeight + (isFlying ? FlyAnimtionHeight : 0);
            float toHeight = newHeight;
            float toMaxHeight = toHeight + bodyHeight + (isFlying ? FlyAnimtionHeight : 0);

            int index = y * mXTileCount + x;
            int starId = mGridHeightIndexBuffer[index];
            int gridLen = mGridHeightIndexBuffer[index + 1] - starId;
            if (gridLen == 1) return false; // 只有一层就不需要判断了

            for (int i = 2; i < gridLen; i += 2)
            {
                short maxHeight = mHeightBuffer[starId + i];
                short minHeight = mHeightBuffer[starId + i - 1];
                if (fromMaxHeight <= minHeight && toMaxHeight > minHeight)
                {
                    newHeight = originHeight;
                    return true;
                }

                if ((fromHeight >= maxHeight && toHeight < maxHeight))
                {
                    newHeight = originHeight;
                    return false;
                }

                if (minHeight <= fromHeight && fromHeight < maxHeight)
                {
                    newHeight = maxHeight;
                    return false;
                }
            }
            return false;
        }

        private float GetHeightClamp(int x, int y, float clampHeight)
        {
            // Coordinates are clamped into the grid, and a stored short.MinValue is replaced by
            // clampHeight.
            if (x < 0) x = 0; else if (x >= mXTileCount) x = mXTileCount - 1;
            if (y < 0) y = 0; else if (y >= mYTileCount) y = mYTileCount - 1;

            short height = mHeightBuffer[mGridHeightIndexBuffer[y * mXTileCount + x]];
            return height == short.MinValue ? clampHeight : height;
        }

        /// <summary>
        /// Tests bit 1 of the tile's flag. An index past the end counts as a wall; with no flag
        /// data nothing is a wall.
        /// </summary>
        public bool IsAirWall(int xIndex, int yIndex)
        {
            if (mAirOBS != null)
            {
                int index = yIndex * XTitleCount + xIndex;
                if (index >= mAirOBS.Length)
                {
                    return true;
                }

                return (mAirOBS[index] & 2) != 0;
            }

            return false;
        }

        /// <summary>
        /// Writes past the end of the flag array, or with no array, are ignored.
        /// </summary>
        public void SetAirOBS(int index, byte value)
        {
            if (mAirOBS != null)
            {
                if (index >= mAirOBS.Length)
                {
                    return;
                }

                mAirOBS[index] = value;
            }
        }

        /// <summary>
        /// Reads past the end, or with no array, return 0.
        /// </summary>
        public byte GetAirOBS(int index)
        {
            if (mAirOBS != null)
            {
                if (index >= mAirOBS.Length)
                {
                    return 0;
                }

                return mAirOBS[index];
            }

            return 0;
        }

        /// <summary>
        /// Sets bit 1 (air wall) and keeps the other flag bits.
        /// </summary>
        public void SetAirWall(int index)
        {
            if (mAirOBS != null)
            {
                if (index >= mAirOBS.Length)
                {
                    return;
                }

                mAirOBS[index] |= 2;
            }
        }

        /// <summary>
        /// 判定x,y是否在阻挡点上
        /// </summary>
        /// <param name="x">x坐标</param>
        /// <param name="y">y坐标</param>
        /// <returns>是否在阻挡点</returns>
        public bool OnObstruction(int x, int y)
        {
            // With no or empty flag data nothing is obstructed. An index past the end counts as
            // obstructed; otherwise bit 0 clear or bit 1 set does.
            if (mAirOBS != null && mAirOBS.Length != 0)
            {
                int index = y * XTitleCount + x;
                if (index >= mAirOBS.Length)
                {
                    return true;
                }

                byte value = mAirOBS[index];
                return (value & 1) == 0 || (value & 2) != 0;
            }

            return false;
        }

        /// <summary>
        /// Copies the tile's entries into buffer and returns their count. Parse stores at most
        /// VerticalBlockLength entries per tile, so a five-element buffer fits any tile.
        /// </summary>
        public int GetGridVerticalBlocks(short[] buffer,int xIndex,int yIndex)
        {
            int gridIndex = yIndex * mXTileCount + xIndex;
            int starId = mGridHeightIndexBuffer[gridIndex];
            int len = mGridHeightIndexBuffer[gridIndex + 1];
            int count = len - starId;
            System.Array.Copy(mHeightBuffer, starId, buffer, 0, count);
            return count;
        }

        /// <summary>
        /// Applies the same span overlap test as Move at the target tile, always including
        /// FlyAnimtionHeight. It then rejects air walls and heights above MaxFlyHeight. The
        /// position must lie inside the grid.
        /// </summary>
        public bool CanFly(float bodyHeight,Vector3 targetPos)
        {
            bool canFly = true;
            Mathf.Clamp(targetPos.x, mXPosRange.X, mXPosRange.Y);
            Mathf.Clamp(targetPos.y, mYPosRange.X, mYPosRange.Y);
            float originHegiit = targetPos.z;
            float newHeight = originHegiit + bodyHeight + FlyAnimtionHeight;
            Point newGrid = WorldPos2Tile(targetPos);
            int outIndex = newGrid.Y * mXTileCount + newGrid.X;
            int outStarId = mGridHeightIndexBuffer[outIndex];
            int outCount = mGridHeightIndexBuffer[outIndex + 1] - outStarId;
            for (int n = 2; n < outCount; )
            {
                short n1 = mHeightBuffer[outStarId + n - 1];
                short h2 = mHeightBuffer[outStarId + n];
                h2 -= FlyStepThreshold;
                n += 2;
                if ((originHegiit > n1 && originHegiit < h2) || (newHeight > n1 && newHeight < h2) || (originHegiit < n1 && newHeight > h2))
                {
                    canFly = false;
                    break;
                }
            }
            if (canFly && IsAirWall(newGrid.X, newGrid.Y))
            {
                return false;
            }
            if (canFly && targetPos.z > MaxFlyHeight)
            {
                return false;
            }
            return canFly;
        }
    }
}
