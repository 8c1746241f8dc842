/*
 * Provides debug and GM tooling: keyboard shortcuts, grid overlays drawn around the leader, and a
 * traced check of whether an NPC should be shown. Update polls keys on every call and, when any
 * grid overlay flag is set and its one-second timer has run out, calls UpdateObs. Each Toggle
 * method flips its flag. Turning a flag on creates a cube prefab, tints its instanced mesh, adds
 * hidden placeholder instances and forces an immediate UpdateObs; turning it off clears the
 * instances and destroys the cube object. UpdateObs rebuilds a 40 by 40 cell window centred on the
 * leader, and CanNPCVisible applies ordered visibility rules, logging each step.
 */
using Server.Data;
using AldaRix.Grid;
using AldaRix.GameCore;
using AldaRix.GameData;
using AldaRix.GameFramework;
using System;
using System.Collections.Generic;
using ZalbeRia;

namespace AldaRix.GameLogic
{
	/// <summary>
	/// Overlay state lives in paired fields: a flag, the instanced mesh that draws the overlay, and
	/// the GameObject that owns that mesh. The mesh and object are only set up while their flag is
	/// on.
	/// </summary>
	public class GMUILogic : LogicModuleBase
	{
        public static int ViewID = 10207;

		// 障碍格子可视化
		public bool mShowObs = false;
		/// <summary>
		/// Holds 1600 instances, one per cell of the 40 by 40 window, addressed as row * 40 +
		/// column.
		/// </summary>
		public InstancedStaticMeshComponent mObsInstanceMesh = null;
		/// <summary>
		/// Owns mObsInstanceMesh and is destroyed when ToggleObs turns the overlay off.
		/// </summary>
		public GameObject mObsCubeObj = null;
		// 入门准可视化
		public bool mShowInDoors = false;
		/// <summary>
		/// Created by ToggleInWater and filled by the water-region branch of UpdateObs, with one
		/// instance per window cell.
		/// </summary>
		public InstancedStaticMeshComponent mInWaterInstanceMesh = null;
		public GameObject mInWaterCubeObj = null;
		// 入水格可视化
		public bool mShowInWater = false;
		/// <summary>
		/// Created by ToggleInDoors and filled by the in-door-region branch of UpdateObs, with one
		/// instance per window cell.
		/// </summary>
		public InstancedStaticMeshComponent mInDoorInstanceMesh = null;
		public GameObject mInDoorCubeObj = null;
		// 空气墙可视化
		public bool mShowAirWall = false;
		/// <summary>
		/// One instance per window cell, shown where AirSpaceMap reports an air wall.
		/// </summary>
		public InstancedStaticMeshComponent mAirWallInstanceMesh = null;
		public GameObject mAirWallCubeObj = null;
		// 空气数据可视化
		public bool mShowAirData = false;
		/// <summary>
		/// Holds 3200 instances, two per window cell, at slots cell * 2 and cell * 2 + 1. Each slot
		/// draws one span between heights read from the air-space height buffer.
		/// </summary>
		public InstancedStaticMeshComponent mAirDataInstanceMesh = null;
		public GameObject mAirDataCubeObj = null;
	    // 空气障碍可视化
	    public bool mShowAirObs = false;
	    /// <summary>
	    /// Holds 4800 instances, three per window cell, at slots cell * 3 to cell * 3 + 2. Their
	    /// transforms come straight from PathFinder3D.
	    /// </summary>
	    public InstancedStaticMeshComponent mAirObsInstanceMesh = null;
	    public GameObject mAirObsCubeObj = null;

        //空气寻路变色
	    public bool mShowAirPath = false;
	    
	    /// <summary>
	    /// UpdateObs never touches the three path meshes, so these getters are the way for callers
	    /// to place path cubes. Each getter returns null until ToggleAirPath has turned the path
	    /// overlay on.
	    /// </summary>
	    public InstancedStaticMeshComponent AirPrePathCubeManager
	    {
            get { return mAirPrePathInstanceMesh; }
	    }
        public InstancedStaticMeshComponent AirFirstSmoothPathCubeManager
        {
            get { return mAirFirstSmoothPathInstanceMesh; }
        }
        public InstancedStaticMeshComponent AirFinalPathCubeManager
        {
            get { return mAirFinalPathInstanceMesh; }
        }

        /// <summary>
        /// Lets callers check whether the path meshes exist before using the getters above.
        /// </summary>
        public bool IsShowAirPath
	    {
            get { return mShowAirPath; }
	    }
	    /// <summary>
	    /// Each of the three path meshes gets 200 hidden instances when the path overlay is turned
	    /// on.
	    /// </summary>
	    public InstancedStaticMeshComponent mAirPrePathInstanceMesh = null;
	    public GameObject mAirPrePathCubeObj = null;
	    public InstancedStaticMeshComponent mAirFirstSmoothPathInstanceMesh = null;
	    public GameObject mAirFirstSmoothPathCubeObj = null;
	    public InstancedStaticMeshComponent mAirFinalPathInstanceMesh = null;
	    public GameObject mAirFinalPathCubeObj = null;

		/// <summary>
		/// Time.milliseconds value after which Update may call UpdateObs again. UpdateObs sets it
		/// one second ahead even when it then returns without rebuilding.
		/// </summary>
		public int mNextUpdateTime = 0;
		/// <summary>
		/// Centre cell of the last full rebuild. UpdateObs measures leader movement from this cell
		/// to decide whether to rebuild.
		/// </summary>
		public Point mLastUpdateGrid;
		/// <summary>
		/// Set by each grid toggle so the next UpdateObs rebuilds whatever the distance check says.
		/// UpdateObs clears it once it has committed to a rebuild.
		/// </summary>
		private bool mForceUpdate = false;
		/// <summary>
		/// Resets only the seven display flags. No mesh or cube object is cleared or destroyed
		/// here.
		/// </summary>
		public void ClearAll()
		{
			mShowObs = false;
			mShowInDoors = false;
			mShowInWater = false;
			mShowAirWall = false;
			mShowAirObs = false;
			mShowAirData = false;
		    mShowAirPath = false;
		}

        /// <summary>
        /// 相机画面内开关选项
        /// </summary>
         public static bool OpenCameraSet = false;

        ///<summary>
        ///标记是否打开寻路开关
        ///</summary>
        public static bool IsShowSuoPing = false;

        ///<summary>
        ///区域大小
        ///</summary>
        public static int Area = 8000;

        public static Vector2 JoyArea = new Vector2(430,495);

		/// <summary>
		/// Presses are read for F6, Space and End, and releases for O, PageDown and PageUp. The
		/// overlay refresh sits between these checks and does not depend on any key.
		/// </summary>
		public override void Update()
		{
			// F6 opens the GM window if it is closed and closes it if it is open.
			if (Input.GetKeyDown(KeyCode.F6))
			{
				if (UIViewManager.Instance.IsWindowOpen((int)UIViewID.GM))
					UIViewManager.Instance.CloseWindow((int)UIViewID.GM);
				else UIViewManager.Instance.OpenWindow((int)UIViewID.GM);
			}

			if (Input.GetKeyUp(KeyCode.O))
			{
				UIViewManager.Instance.OpenWindow(21103);
			}
			if (Input.GetKeyUp(KeyCode.PageDown))
			{
				// PageDown runs the scene's ping-timeout handler directly, without waiting for a
				// real timeout.
				GameInstance.Game.GameScene.OnPingTimeout();
			}

			if (Input.GetKeyUp(KeyCode.PageUp))
			{
                int testid = 1000010;
                UIViewManager.Instance.OpenWindow(testid);
			}
			
            // The air path flag is not in this list, because UpdateObs never updates the path
            // meshes. The time check limits rebuild attempts to about one per second while any
            // overlay is on.
            if ((mShowObs || mShowInDoors || mShowAirWall || mShowAirData || mShowInWater || mShowAirObs) && Time.milliseconds > mNextUpdateTime)
			{
				UpdateObs();
			}			

			if (Input.GetKeyDown(KeyCode.Space))
			{
				// Any handlers attached to the static actSpaceEvent run first. Then only the last
				// auto-road entry is compared with the role's current map code. When they match,
				// the leader's 2D motor is told to finish its move.
				AldaRix.GameFramework.Global.SafeRunAction(actSpaceEvent);
				List<RoadItem> items = GameInstance.LocalData.AutoRoadMapItems;
				if (items != null && items.Count > 0)
				{
					RoadItem item = items[items.Count - 1];
					if (item.MapID == Global.Data.roleData.MapCode)
					{
						LeaderSprite leader = GameInstance.Game.GameScene.Leader;
						leader.Motor2D.FinishMove();
					}
				}
			}

			if (Input.GetKeyDown(KeyCode.End))
			{
				// The as cast yields null when the joystick view is missing or is another view
				// type, and the null check covers both cases.
				JoystickUIView joystickView = (UIViewManager.Instance.GetView((int)UIViewID.Joystick) as JoystickUIView);
				if (joystickView != null)
				{
					joystickView.OnClickFlySprintButton();
				}
			}
		}
		/// <summary>
		/// Turning on gives the 1600 instances needed by the 40 by 40 window. Each is added at the
		/// origin and hidden so its index exists before UpdateObs moves and shows it. Setting
		/// mForceUpdate before calling UpdateObs draws the overlay at once, instead of waiting for
		/// the leader to move 6 cells.
		/// </summary>
		public void ToggleObs()
		{
			mShowObs = !mShowObs;
			if (mShowObs)
			{
				mObsCubeObj = GameObject.InstantiatePrefab("/Game/Prefabs/Cube.Cube_C", false);
				mObsInstanceMesh = mObsCubeObj.GetComponent<InstancedStaticMeshComponent>();
				MeshComponent meshForSetMaterial = mObsInstanceMesh;
				meshForSetMaterial.SetMaterialVector("Color", new Vector3(1f, 0.0708123f, 0.1305405f));
				if (mObsInstanceMesh != null)
				{
					int n = 40 * 40;
					for (int i = 0; i < n; ++i)
					{
						mObsInstanceMesh.AddInstanceWorldSpace(Vector3.zero, Vector3.zero, Vector3.one);
						mObsInstanceMesh.UpdateInstanceTransform(Vector3.zero, Vector3.zero, Vector3.one, i);
						mObsInstanceMesh.SetInstanceVisibility(i, false);
					}
				}
				mForceUpdate = true;
				UpdateObs();
			}
			else
			{
				// Instances are cleared before the owning object is destroyed. A later toggle
				// creates a fresh cube object rather than reusing this one.
				if (mObsInstanceMesh != null) mObsInstanceMesh.ClearAllInstance();
				if (mObsCubeObj != null) mObsCubeObj.Destroy();
			}
		}

		/// <summary>
		/// Follows the same on/off pattern as ToggleObs. The tint (255, 255, 255) / 255 works out
		/// to (1, 1, 1).
		/// </summary>
		public void ToggleInDoors()
		{
			mShowInDoors = !mShowInDoors;
			if (mShowInDoors)
			{
				mInDoorCubeObj = GameObject.InstantiatePrefab("/Game/Prefabs/Cube.Cube_C", false);
				mInDoorInstanceMesh = mInDoorCubeObj.GetComponent<InstancedStaticMeshComponent>();
				MeshComponent meshForSetMaterial = mInDoorInstanceMesh;
				meshForSetMaterial.SetMaterialVector("Color", new Vector3(255, 255 , 255) / 255.0f);
				if (mInDoorInstanceMesh != null)
				{
					int n = 40 * 40;
					for (int i = 0; i < n; ++i)
					{
						mInDoorInstanceMesh.AddInstanceWorldSpace(Vector3.zero, Vector3.zero, Vector3.one);
						mInDoorInstanceMesh.UpdateInstanceTransform(Vector3.zero, Vector3.zero, Vector3.one, i);
						mInDoorInstanceMesh.SetInstanceVisibility(i, false);
					}
				}
				mForceUpdate = true;
				UpdateObs();
			}
			else
			{
				if (mInDoorInstanceMesh != null) mInDoorInstanceMesh.ClearAllInstance();
				if (mInDoorCubeObj != null) mInDoorCubeObj.Destroy();
			}
		}

		/// <summary>
		/// Follows the same on/off pattern as ToggleObs, with its own green-tinted cube and 1600
		/// hidden instances.
		/// </summary>
		public void ToggleInWater()
		{
			mShowInWater = !mShowInWater;
			if (mShowInWater)
			{
				mInWaterCubeObj = GameObject.InstantiatePrefab("/Game/Prefabs/Cube.Cube_C", false);
				mInWaterInstanceMesh = mInWaterCubeObj.GetComponent<InstancedStaticMeshComponent>();
				MeshComponent meshForSetMaterial = mInWaterInstanceMesh;
				meshForSetMaterial.SetMaterialVector("Color", new Vector3(0.020838f, 0.338542f, 0f));
				if (mInWaterInstanceMesh != null)
				{
					int n = 40 * 40;
					for (int i = 0; i < n; ++i)
					{
						mInWaterInstanceMesh.AddInstanceWorldSpace(Vector3.zero, Vector3.zero, Vector3.one);
						mInWaterInstanceMesh.UpdateInstanceTransform(Vector3.zero, Vector3.zero, Vector3.one, i);
						mInWaterInstanceMesh.SetInstanceVisibility(i, false);
					}
				}
				mForceUpdate = true;
				UpdateObs();
			}
			else
			{
				if (mInWaterInstanceMesh != null) mInWaterInstanceMesh.ClearAllInstance();
				if (mInWaterCubeObj != null) mInWaterCubeObj.Destroy();
			}
		}

		/// <summary>
		/// Follows the same on/off pattern as ToggleObs. Cells are shown where
		/// AirSpaceMap.IsAirWall holds.
		/// </summary>
		public void ToggleAirWall()
		{
			mShowAirWall = !mShowAirWall;
			if (mShowAirWall)
			{
				mAirWallCubeObj = GameObject.InstantiatePrefab("/Game/Prefabs/Cube.Cube_C", false);
				mAirWallInstanceMesh = mAirWallCubeObj.GetComponent<InstancedStaticMeshComponent>();
				MeshComponent meshForSetMaterial = mAirWallInstanceMesh;
				meshForSetMaterial.SetMaterialVector("Color", new Vector3(0f, 1f, 0.9312069f));
				if (mAirWallInstanceMesh != null)
				{
					int n = 40 * 40;
					for (int i = 0; i < n; ++i)
					{
						mAirWallInstanceMesh.AddInstanceWorldSpace(Vector3.zero, Vector3.zero, Vector3.one);
						mAirWallInstanceMesh.UpdateInstanceTransform(Vector3.zero, Vector3.zero, Vector3.one, i);
						mAirWallInstanceMesh.SetInstanceVisibility(i, false);
					}
				}
				mForceUpdate = true;
				UpdateObs();
			}
			else
			{
				if (mAirWallInstanceMesh != null) mAirWallInstanceMesh.ClearAllInstance();
				if (mAirWallCubeObj != null) mAirWallCubeObj.Destroy();
			}
		}
	    /// <summary>
	    /// Uses SetMaterialColor with an alpha of 0.1 rather than a Vector3 tint. It allocates 40 *
	    /// 40 * 3 = 4800 instances, so each window cell has three slots.
	    /// </summary>
	    public void ToggleAirObs()
	    {
	        mShowAirObs = !mShowAirObs;
	        if (mShowAirObs)
	        {
	            mAirObsCubeObj = GameObject.InstantiatePrefab("/Game/Prefabs/Cube.Cube_C", false);
                mAirObsInstanceMesh = mAirObsCubeObj.GetComponent<InstancedStaticMeshComponent>();
	            MeshComponent meshForSetMaterial = mAirObsInstanceMesh;
	            meshForSetMaterial.SetMaterialColor("Color", new Color(0f, 1f, 1f, 0.1f));
                if (mAirObsInstanceMesh != null)
                {
                    //任意格子3个障碍.
	                int n = 40*40*3;
                    for (int i = 0; i < n; ++i)
                    {
                        mAirObsInstanceMesh.AddInstanceWorldSpace(Vector3.zero, Vector3.zero, Vector3.one);
                        mAirObsInstanceMesh.UpdateInstanceTransform(Vector3.zero, Vector3.zero, Vector3.one, i);
                        mAirObsInstanceMesh.SetInstanceVisibility(i, false);
                    }
                }
                mForceUpdate = true;
                UpdateObs();
	        }
	        else
	        {
                if (mAirObsInstanceMesh != null) mAirObsInstanceMesh.ClearAllInstance();
                if (mAirObsCubeObj != null) mAirObsCubeObj.Destroy();
	        }
	    }
        
        /// <summary>
        /// Creates three cube objects, one each for the pre-path, first smoothed path and final
        /// path. Each gets 200 hidden instances and a tint whose alpha is 0.3, 0.7 or 1; (0, 255,
        /// 0, 255) / 255 gives opaque green. Unlike the grid toggles, it neither sets mForceUpdate
        /// nor calls UpdateObs, because filling these meshes is left to callers of the getters.
        /// </summary>
        public void ToggleAirPath()
        {
            mShowAirPath = !mShowAirPath;
            if (mShowAirPath)
            {
                mAirPrePathCubeObj = GameObject.InstantiatePrefab("/Game/Prefabs/Cube.Cube_C", false);
                mAirPrePathInstanceMesh = mAirPrePathCubeObj.GetComponent<InstancedStaticMeshComponent>();
                MeshComponent meshForSetMaterial = mAirPrePathInstanceMesh;
                meshForSetMaterial.SetMaterialColor("Color", new Color(1f, 0f, 0f, 0.3f));
                if (mAirPrePathInstanceMesh != null)
                {
                    int n = 20 * 10;
                    for (int i = 0; i < n; ++i)
                    {
                        mAirPrePathInstanceMesh.AddInstanceWorldSpace(Vector3.zero, Vector3.zero, Vector3.one);
                        mAirPrePathInstanceMesh.UpdateInstanceTransform(Vector3.zero, Vector3.zero, Vector3.one, i);
                        mAirPrePathInstanceMesh.SetInstanceVisibility(i, false);
                    }
                }



                mAirFirstSmoothPathCubeObj = GameObject.InstantiatePrefab("/Game/Prefabs/Cube.Cube_C", false);
                mAirFirstSmoothPathInstanceMesh = mAirFirstSmoothPathCubeObj.GetComponent<InstancedStaticMeshComponent>();
                MeshComponent _MeshForSetMaterial = mAirFirstSmoothPathInstanceMesh;
                _MeshForSetMaterial.SetMaterialColor("Color", new Color(1f, 0f, 1f, 0.7f));
                if (mAirFirstSmoothPathInstanceMesh != null)
                {
                    int n = 20 * 10;
                    for (int i = 0; i < n; ++i)
                    {
                        mAirFirstSmoothPathInstanceMesh.AddInstanceWorldSpace(Vector3.zero, Vector3.zero, Vector3.one);
                        mAirFirstSmoothPathInstanceMesh.UpdateInstanceTransform(Vector3.zero, Vector3.zero, Vector3.one, i);
                        mAirFirstSmoothPathInstanceMesh.SetInstanceVisibility(i, false);
                    }
                }


                mAirFinalPathCubeObj = GameObject.InstantiatePrefab("/Game/Prefabs/Cube.Cube_C", false);
                mAirFinalPathInstanceMesh = mAirFinalPathCubeObj.GetComponent<InstancedStaticMeshComponent>();
                MeshComponent __MeshForSetMaterial = mAirFinalPathInstanceMesh;
                __MeshForSetMaterial.SetMaterialColor("Color", new Color(0, 255, 0, 255)/ 255.0f);
                if (mAirFinalPathInstanceMesh != null)
                {
                    int n = 20 * 10;
                    for (int i = 0; i < n; ++i)
                    {
                        mAirFinalPathInstanceMesh.AddInstanceWorldSpace(Vector3.zero, Vector3.zero, Vector3.one);
                        mAirFinalPathInstanceMesh.UpdateInstanceTransform(Vector3.zero, Vector3.zero, Vector3.one, i);
                        mAirFinalPathInstanceMesh.SetInstanceVisibility(i, false);
                    }
                }
            }
            else
            {
                // All three path meshes are cleared and their objects destroyed together, matching
                // how they were created as a group.
                if (mAirPrePathInstanceMesh != null) mAirPrePathInstanceMesh.ClearAllInstance();
                if (mAirPrePathCubeObj != null) mAirPrePathCubeObj.Destroy();

                if (mAirFirstSmoothPathInstanceMesh != null) mAirFirstSmoothPathInstanceMesh.ClearAllInstance();
                if (mAirFirstSmoothPathCubeObj != null) mAirFirstSmoothPathCubeObj.Destroy();

                if (mAirFinalPathInstanceMesh != null) mAirFinalPathInstanceMesh.ClearAllInstance();
                if (mAirFinalPathCubeObj != null) mAirFinalPathCubeObj.Destroy();
            }
        }

		/// <summary>
		/// Allocates two instances per cell, 3200 in all, and does not hide them here. The
		/// UpdateObs call that follows sets visibility on both slots of every window cell.
		/// </summary>
		public void ToggleAirData()
		{
			mShowAirData = !mShowAirData;
			if (mShowAirData)
			{
				mAirDataCubeObj = GameObject.InstantiatePrefab("/Game/Prefabs/Cube.Cube_C", false);
				mAirDataInstanceMesh = mAirDataCubeObj.GetComponent<InstancedStaticMeshComponent>();
				MeshComponent meshForSetMaterial = mAirDataInstanceMesh;
				meshForSetMaterial.SetMaterialVector("Color", new Vector3(1f, 0.877908f, 0f));
				if (mAirDataInstanceMesh != null)
				{
					int n = 40 * 40 * 2;
					for (int i = 0; i < n; ++i)
					{
						mAirDataInstanceMesh.AddInstanceWorldSpace(Vector3.zero, Vector3.zero, Vector3.one);
						mAirDataInstanceMesh.UpdateInstanceTransform(Vector3.zero, Vector3.zero, Vector3.one, i);
					}
				}
				mForceUpdate = true;
				UpdateObs();
			}
			else
			{
				if (mAirDataInstanceMesh != null) mAirDataInstanceMesh.ClearAllInstance();
				if (mAirDataCubeObj != null) mAirDataCubeObj.Destroy();
			}
		}

		/// <summary>
		/// Rebuilds every enabled grid overlay over a 40 by 40 window of cells around the leader's
		/// current cell. Each overlay writes only its own mesh, at indices derived from the cell's
		/// row and column in the window.
		/// </summary>
		private void UpdateObs()
		{
            // The timer is pushed forward before the distance check. A call that returns early
            // therefore still delays the next attempt from Update by one second.
            mNextUpdateTime = Time.milliseconds + 1000;
			GameScene scene = GameInstance.Game.GameScene;
			GMapData mapData = scene.CurrentMapData;
			// The leader's coordinate is in centimetres and is converted to a grid cell by the
			// current map data.
			Point gridPoint = mapData.CentiMeter2Grid(scene.Leader.Coordinate);

			int dx = gridPoint.X - mLastUpdateGrid.X;
			int dy = gridPoint.Y - mLastUpdateGrid.Y;
			// Unless a toggle asked for it, the rebuild only runs once the leader is 6 or more cells from the last rebuilt
			// centre on either axis. For example, with the last centre at (100,100), a leader at
			// (105,103) returns early, while one at (106,100) rebuilds.
			if (!mForceUpdate && dx < 6 && dx > -6 && dy < 6 && dy > -6) return;
			// Cleared here so that only the first rebuild after a toggle bypasses the distance
			// check.
			mForceUpdate = false;

			short[] terrainInfoBuffer = new short[16];

			// Stored before the loop, so the next distance check measures from this centre.
			mLastUpdateGrid = gridPoint;

			// Row i and column j map to cell (centre.X - 20 + j, centre.Y - 20 + i), so the window
			// runs from -20 to +19 on each axis. With the centre at (100, 100), i = 0 and j = 0
			// gives (80, 80) at index 0, and i = 39 and j = 39 gives (119, 119) at index 1599.
			for (int i = 0; i < 40; ++i)
			{
				for (int j = 0; j < 40; ++j)
				{
					Point p = new Point(gridPoint.X - 20 + j, gridPoint.Y - 20 + i);
					int ix = i * 40 + j;
					if (mShowObs)
					{
						// Cells the leader can walk on are hidden, so only blocked cells show a
						// cube.
						if (scene.CanWalk(p, scene.Leader))
						{
							mObsInstanceMesh.SetInstanceVisibility(ix, false);
						}
						else
						{
							mObsInstanceMesh.SetInstanceVisibility(ix, true);
							// The cube sits at 100 * cell + 50 on each axis, with X negated. For
							// example, p = (3, 7) gives (-350, 750, 0). The vector is then passed
							// by reference to GetGroundPos before it is used as the instance
							// position.
							Vector3 v = new Vector3 ( - (p.X * 100 + 50), p.Y * 100 + 50, 0 );
							TM3DUtility.GetGroundPos(ref v);
                            mObsInstanceMesh.UpdateInstanceTransform(v, Vector3.zero, Vector3.one, ix);
						}
					}

					if (mShowInDoors)
					{
						// The cell is scaled by 100 before the region test and is checked against
						// the leader's current StandLayer.
						if (!GameInstance.Game.GameScene.CurrentMapData.IsInDoorRegion(p * 100, GameInstance.Game.GameScene.Leader.StandLayer))
						{
							mInDoorInstanceMesh.SetInstanceVisibility(ix, false);
						}
						else
						{
							mInDoorInstanceMesh.SetInstanceVisibility(ix, true);
							Vector3 v = new Vector3 ( - (p.X * 100 + 50), p.Y * 100 + 50, 0 );
							TM3DUtility.GetGroundPos(ref v);
                            mInDoorInstanceMesh.UpdateInstanceTransform(v, Vector3.zero, Vector3.one, ix);
						}
					}

					if (mShowInWater)
					{
						// 是否进入水中
						if (!GameInstance.Game.GameScene.CurrentMapData.IsInWaterRegion(p * 100, GameInstance.Game.GameScene.Leader.StandLayer))
						{
                            // This warning is logged for every cell checked, so one rebuild with
                            // the water overlay on can log up to 1600 lines.
                            Debug.LogWarning("NoWater");
							mInWaterInstanceMesh.SetInstanceVisibility(ix, false);
						}
						else
						{
                            Debug.LogWarning("water");
							mInWaterInstanceMesh.SetInstanceVisibility(ix, true);
							Vector3 v = new Vector3 ( - (p.X * 100 + 50), p.Y * 100 + 50, 0 );
							TM3DUtility.GetGroundPos(ref v);
                            mInWaterInstanceMesh.UpdateInstanceTransform(v, Vector3.zero, Vector3.one, ix);
						}
					}

					if (mShowAirWall)
					{
						// The air wall test takes raw cell coordinates, unlike the region tests
						// above, which take the cell scaled by 100.
						if (!GameInstance.Game.GameScene.CurrentMapData.AirSpaceMap.IsAirWall(p.X, p.Y))
						{
							mAirWallInstanceMesh.SetInstanceVisibility(ix, false);
						}
						else
						{
							mAirWallInstanceMesh.SetInstanceVisibility(ix, true);
							Vector3 v = new Vector3 (-(p.X * 100 + 50), p.Y * 100 + 50, 0 );
							TM3DUtility.GetGroundPos(ref v);
                            mAirWallInstanceMesh.UpdateInstanceTransform(v, Vector3.zero, Vector3.one, ix);
						}
					}

                    if (mShowAirObs)
                    {
                        // New three-element arrays are made for each cell and filled by reference.
                        // The length check guards against the finder handing back arrays of
                        // another size.
                        Vector3[] vTransAry = new Vector3[3];
                        Vector3[] vScaleAry = new Vector3[3];

                        GameInstance.Game.GameScene.PathFinder3D.GetShowCubTransform(p, ref vTransAry, ref vScaleAry);
                        if (vTransAry.Length == 3 && vTransAry.Length == vScaleAry.Length)
                        {
                            for (int ic = 0; ic < 3; ++ic)
                            {
                                // A zero translation marks a slot with nothing to draw, so that
                                // slot is skipped.
                                if (vTransAry[ic] == Vector3.zero)
                                {
                                    //Trans为0的表示不显示.
                                    continue;
                                }
                                // Slot index is cell index times three plus the sub-cube. For
                                // example, cell 41 and sub-cube 2 give slot 125.
                                int ixc = ix * 3 + ic;
                                mAirObsInstanceMesh.UpdateInstanceTransform(vTransAry[ic], Vector3.zero, vScaleAry[ic], ixc);
                                mAirObsInstanceMesh.SetInstanceVisibility(ixc, true);
                            }
                        }
                    }
                    if (mShowAirData)
					{
						// heightIndexBuffer holds each cell's start offset into heightBuffer, and
						// the next cell's start marks where it ends. For example, if entries 1010
						// and 1011 are 40 and 46, that cell owns six heights at offsets 40 to 45.
						var heightIndexBuffer = GameInstance.Game.GameScene.CurrentMapData.AirSpaceMap.GetGridHeightIndexBuffer();
						var heightBuffer = GameInstance.Game.GameScene.CurrentMapData.AirSpaceMap.GetHeightBuffer();
						// 坐标转换
						int xCount = GameInstance.Game.GameScene.CurrentMapData.AirSpaceMap.XTitleCount;
						int fi = p.X + p.Y * xCount;
						// The cell's flat index is x + y * xCount. A cell is only read when x is
						// inside the row and fi + 1 is inside the index buffer. Cells outside the
						// map get a height count of 0, so both of their slots are hidden.
						bool inMap = p.X >= 0 && p.X < xCount && fi >= 0 && fi + 1 < heightIndexBuffer.Length;
						int gridFirstIndex = inMap ? heightIndexBuffer[fi] : 0;
						int gridHeightCount = inMap ? heightIndexBuffer[fi + 1] - gridFirstIndex : 0;
						int instanceIndex = 0;
						// Only k = 1 and k = 3 run, pairing the heights at offsets 1 and 2 for
						// slot 0 and offsets 3 and 4 for slot 1. With six heights both slots show;
						// with four heights only slot 0 shows.
						for (int k = 1; k < 5; k+=2)
						{
							// Reuses ix for the two air-data slots, cell * 2 + instanceIndex. This
							// branch is the last one in the cell loop, so the value taken from the
							// earlier branches is no longer needed.
							ix = (i * 40 + j) * 2 + instanceIndex;
							if (k + 1 < gridHeightCount)
							{
								// h is half the gap between the pass's two heights. The cube
								// is centred at the lower height plus h and scaled by h in z. For
								// heights 200 and 600, h is 200, giving z=400 and scale z=200.
								float h = (heightBuffer[gridFirstIndex + k + 1] - heightBuffer[gridFirstIndex + k]) / 2;
								var pos = new Vector3(-(p.X * 100 + 50), p.Y * 100 + 50, heightBuffer[gridFirstIndex + k] + h);
								var scale = new Vector3(1, 1, h);
								mAirDataInstanceMesh.UpdateInstanceTransform(pos, Vector3.zero, scale, ix);
								mAirDataInstanceMesh.SetInstanceVisibility(ix, true);
							}
							else
							{
								mAirDataInstanceMesh.SetInstanceVisibility(ix, false);
							}
							++instanceIndex;
						}
					}
				}
			}
		}

        /// <summary>
        /// Returns true to show the NPC and false to hide it, stopping at the first rule that
        /// decides. sb is replaced with a new builder, so whatever the caller passed in is
        /// discarded, and the trace is returned through the ref. The order is: missing data,
        /// voiceover, global hide, scene-wide NPC visibility, interaction record, TaskShow, period
        /// and weather, main-task TaskHide, the task module's show list, and finally the configured
        /// default.
        /// </summary>
        public bool CanNPCVisible(int npcEXID, ref System.Text.StringBuilder sb)
        {
            NPCInfoVO npcInfo = FlatBufferVO<NPCInfoVO>.Instance.GetData(npcEXID);
            // The same npcEXID keys both the config table and the live sprite lookup, which adds a
            // fixed offset to it.
            NpcSprite npc = AldaRix.GameCore.ObjectsManager.FindSprite(npcEXID + 2130706432L) as NpcSprite;
            sb = new System.Text.StringBuilder();
            string logLine = "显示NPC判断 当前NPCID : " + npcEXID + " ,规则如下 : ";
            Debug.LogWarning(logLine);
            sb.Append(logLine).Append("\n");
            // If either the config entry or the live sprite is missing, the NPC is shown rather
            // than hidden.
            if (npc == null || npcInfo == null)
            {
                logLine = "显示NPC判断 配置/服务器 : \"npc == null || npcInfo == null \"=> 导致显示";
                sb.Append(logLine).Append("\n");
                Debug.LogWarning(logLine);
                return true;
            }

            if (npc.NPCCreateType == NPCCreateTypes.Voiceover)
            {
                logLine = "显示NPC判断 画外音 : \"npc.NPCCreateType == NPCCreateTypes.Voiceover \" => 导致显示";
                sb.Append(logLine).Append("\n");
                Debug.LogWarning(logLine);
                return true;
            }

            if (NpcSprite.CheckGlobalHideNPC(npc.RoleID))
            {
                logLine = "显示NPC判断 全局隐藏 : \"NpcSprite.CheckGlobalHideNPC(npc.RoleID) || npc.HideByTaskGuide \" => 导致隐藏";
                sb.Append(logLine).Append("\n");
                Debug.LogWarning(logLine);
                return false;
            }
            
            if (!GameInstance.Game.GameScene.IsNPCSpriteVisible)
            {
                logLine = "显示NPC判断 播放剧情动画 : \"!GameInstance.Game.GameScene.IsNPCSpriteVisible\" => 导致隐藏";
                sb.Append(logLine).Append("\n");
                Debug.LogWarning(logLine);
                return false;
            }

            // The NPC is hidden only when its config asks for it and the role's interaction record
            // exists and contains this NPC id.
            if (npcInfo.IsInteractHide && 
                  Global.Data.roleData.InteractRec != null &&
                  Global.Data.roleData.InteractRec.Contains(npcEXID))
            {
                logLine = "显示NPC判断 交互完成隐藏NPC判断 : \"Global.Data.roleData.InteractRec.Contains(npcEXID) \" => 导致隐藏";
                sb.Append(logLine).Append("\n");
                Debug.LogWarning(logLine);
                return false;
            }

            // inTask stays true unless a TaskShow list is configured and none of the role's tasks
            // match it.
            bool inTask = true;
            // 任务显示
            if (npcInfo.TaskShow.Length != 0)
            {
                if (Global.Data.roleData.TaskDataList == null)
                {
                    logLine = "显示NPC判断 没有任务数据 : \"Global.Data.roleData.TaskDataList = null \" => 导致隐藏";
                    sb.Append(logLine).Append("\n");
                    Debug.LogWarning(logLine);
                    return false;
                }
                bool repType = false;

                string strTasks = "";
                // The scan stops at the first matching task, so strTasks only lists the tasks
                // checked up to that point. Through Contains, a TaskGuideFake NPC matches the
                // first task whenever the list is non-empty.
                for (int i = 0, iMax = Global.Data.roleData.TaskDataList.Count; i < iMax; ++i)
                {
                    var tData = Global.Data.roleData.TaskDataList[i];
                    strTasks += tData.TaskID + ",";
                    if (Contains(npc, npcInfo.TaskShow, tData.TaskID))
                    {
                        repType = true;
                        break;
                    }
                }
                inTask = repType;
                string strShows = "";
                for (int i = 0, iMax = npcInfo.TaskShow.Length; i < iMax; ++i)
                {

                    strShows += npcInfo.TaskShow[i] + ",";
                }
                logLine = "显示NPC判断 任务显示 : " + npcEXID + " TaskShow : " + strShows + " HaveTasks : " + strTasks;
                sb.Append(logLine).Append("\n");
                Debug.LogWarning(logLine);
                // 玩家任务显示
                if (repType)
                {
                    logLine = "显示NPC判断 任务显示 : \"NpcInfo.TaskShow  Have CurTasks \" => 导致显示";
                    sb.Append(logLine).Append("\n");
                    Debug.LogWarning(logLine);
                    return true;
                }
            }
            bool inPeriod = true;
            bool inWeather = true;
            // TaskGuideFake NPCs skip the period and weather rules, so inPeriod and inWeather stay
            // true for them.
            if (npc.NPCCreateType != NPCCreateTypes.TaskGuideFake)
            {
                // 时间显示
                if (npcInfo.PeriodShow.Length != 0)
                {
                    var periodsText = "";
                    for (int i = 0, iMax = npcInfo.PeriodShow.Length; i < iMax; ++i)
                    {

                        periodsText += npcInfo.PeriodShow[i] + ",";
                    }
                    EnvPeriod curPeriod = NpcBehiviorLogic.GetCurPeriod();
                    logLine = "显示NPC判断 时间显示 : " + npcEXID + " PeriodShow : " + periodsText + " CurPeriod : " + curPeriod;
                    sb.Append(logLine).Append("\n");
                    Debug.LogWarning(logLine);
                    // A match on the current period shows the NPC straight away. Otherwise
                    // inPeriod is left false for the final decision.
                    inPeriod = Contains(npc, npcInfo.PeriodShow, (int)curPeriod);
                    if (inPeriod)
                    {
                        logLine = "显示NPC判断 时间显示 : \"当前NPC的时间配置了显示 \" => 导致显示";
                        sb.Append(logLine).Append("\n");
                        Debug.LogWarning(logLine);
                        return true;
                    }
                }
                // 天气显示
                if (npcInfo.WeatherShow.Length != 0)
                {
                    var weathersText = "";
                    for (int i = 0, iMax = npcInfo.WeatherShow.Length; i < iMax; ++i)
                    {

                        weathersText += npcInfo.WeatherShow[i] + ",";
                    }
                    EnvWeather curWeather = NpcBehiviorLogic.GetCurWeather();
                    logLine = "显示NPC判断 天气显示 : " + npcEXID + " WeatherShow : " + weathersText + " CurWeather : " + curWeather;
                    sb.Append(logLine).Append("\n");
                    Debug.LogWarning(logLine);
                    // Works the same way as the period rule, using the current weather value.
                    inWeather = Contains(npc, npcInfo.WeatherShow, (int)curWeather);
                    if (inWeather)
                    {
                        logLine = "显示NPC判断 天气显示 : \"当前NPC的天气配置了显示 \" => 导致显示";
                        sb.Append(logLine).Append("\n");
                        Debug.LogWarning(logLine);
                        return true;
                    }
                }
            }

            // 默认隐藏
            bool  inTaskHide = true;
            // 主线任务显示
            var mainTask = NpcBehiviorLogic.GetMainDoingTask();
            
            logLine = "显示NPC判断 主线任务隐藏 : " + npcEXID + " TaskHide : " + npcInfo.TaskHide
                       + " CurMainTaskID : " + mainTask;
            sb.Append(logLine).Append("\n");
            Debug.LogWarning(logLine);
            // The rule applies only when TaskHide is positive, and the NPC is hidden once the main
            // task id is past it. With TaskHide 300, a main task of 301 hides the NPC. A main task
            // of 300 continues, but inTaskHide is left false.
            if (npcInfo.TaskHide > 0)
            {    
                inTaskHide= (mainTask > npcInfo.TaskHide);
                if (inTaskHide)
                {
                    logLine = "显示NPC判断 主线任务隐藏 : \" 主线任务隐藏 \" => 导致隐藏";
                    sb.Append(logLine).Append("\n");
                    Debug.LogWarning(logLine);
                    return false;
                }
            }

            //任务模块的显示NPC检查
            if (TaskNpcShowManager.Instance.CurTasksShowNpcDict.Count > 0)
            {
                bool haveNPC = false;
                //默认所有任务都不显示npcEXID这个NPC
                Dictionary<int, TaskShowInfo>.Enumerator e = TaskNpcShowManager.Instance.CurTasksShowNpcDict.GetEnumerator();
                while (e.MoveNext())
                {
                    TaskShowInfo taskShowInfo = e.Current.Value;
                    for (int i = 0; i < taskShowInfo.ShowNpcList.Length; i++)
                    {
                        if (taskShowInfo.ShowNpcList[i] == npcEXID)
                        {
                            //只要有一个任务要显示 就显示
                            haveNPC = true;
                            break;
                        }
                        if (haveNPC)
                        {
                            break;
                        }
                    }
                }

                logLine = "显示NPC判断 当前所有任务要显示的NPC(阿明)";
                sb.Append(logLine).Append("\n");
                Debug.LogWarning(logLine);
                string taskShowNpcsText = "";
                // A fresh enumerator restarts from the first entry, so this second pass only
                // builds the log text of every task and its NPC list.
                e = TaskNpcShowManager.Instance.CurTasksShowNpcDict.GetEnumerator();
                while (e.MoveNext())
                {
                    int taskID = e.Current.Key;
                    TaskShowInfo taskShowInfo = e.Current.Value;
                    taskShowNpcsText += "【TaskID : " + taskID + " => (";
                    for (int i = 0; i < taskShowInfo.ShowNpcList.Length; i++)
                    {
                        taskShowNpcsText += taskShowInfo.ShowNpcList[i] + ",";
                    }
                    taskShowNpcsText += ")】";
                }
                logLine = "显示NPC判断 当前任务要显示的NPC : " + npcEXID + " TaskShowNpc : " + taskShowNpcsText;
                sb.Append(logLine).Append("\n");
                Debug.LogWarning(logLine);
                if (haveNPC)
                {
                    logLine = "显示NPC判断 当前任务要显示的NPC : \" 任务隐藏 \" => 导致显示";
                    sb.Append(logLine).Append("\n");
                    Debug.LogWarning(logLine);
                    return true;
                }
            }


            // By this point, any false flag marks a rule that was configured but not met. A met
            // TaskShow, period or weather rule has already returned true, and a passed TaskHide
            // has already returned false. So Hideble decides the result only when none of these
            // rules applies; otherwise the NPC is hidden.
            if (inTask && inTaskHide && inPeriod && inWeather)
            {
                logLine = "显示NPC判断 默认配置 : \" 默认配置 \" => 导致显隐 " + npcInfo.Hideble;
                sb.Append(logLine).Append("\n");
                Debug.LogWarning(logLine);
                return npcInfo.Hideble;
            }
            else
            {
                // At most one reason is logged before returning false, chosen by this if / else-if
                // order.
                if (!inTask)
                {
                    logLine = "显示NPC判断 12 : \" 任务显示(阿强)条件不满足 \" => 导致隐藏 " + inTask;
                    sb.Append(logLine).Append("\n");
                    Debug.LogWarning(logLine);
                }
                else if (inPeriod)
                {
                    logLine = "显示NPC判断 14 : \" 时间条件不满足 \" => 导致隐藏 " + inPeriod;
                    sb.Append(logLine).Append("\n");
                    Debug.LogWarning(logLine);
                }
                else if (!inWeather)
                {
                    logLine = "显示NPC判断 25 : \" 天气条件不满足 \" => 导致隐藏 " + inWeather;
                    sb.Append(logLine).Append("\n");
                    Debug.LogWarning(logLine);
                }
                return false;
            }
        }

        /// <summary>
        /// A null NPC always gives false. TaskGuideFake and Voiceover NPCs always match, and an
        /// empty array matches any value. Otherwise this is a linear search for i; for example,
        /// array {3, 7} with i = 7 returns true and with i = 5 returns false.
        /// </summary>
        public bool Contains(NpcSprite npc, int[] array, int i)
        {
            if (npc != null)
            {
                if (npc.NPCCreateType == NPCCreateTypes.TaskGuideFake || npc.NPCCreateType == NPCCreateTypes.Voiceover)
                    return true;
                if (array.Length == 0)
                    return true;
                for (int j = 0, jMax = array.Length; j < jMax; ++j)
                {
                    if (array[j] == i) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds a ten-second voiceover entry to the joystick view's voiceover panel, using id as
        /// the talk id. Its click callback logs the current frame number.
        /// </summary>
        public static void testShowNpcVoiceoverUI(int id)
        {
            TaskNPCCamVO headInfo = ConfigVO<TaskNPCCamVO>.Instance.GetData(id);

            int TalkID = id;
            float TalkTime = 10;
            string TalkDec = "画外音测试启动\n测试id : " + id + "\n测试时长 ：10秒";
            JoystickUIView joystickView = (UIViewManager.Instance.GetView((int)UIViewID.Joystick) as JoystickUIView);
            NPCVoiceoverView view = joystickView.mNPCVoiceoverView;
            view.AddItem(TalkID, TalkDec, TalkTime, "",false, false,()=>
                {
                    Debug.LogError("点击了话外音"+Time.frameCount);
                });

        }

        /// <summary>
        /// A missing StoryAnimationVO entry only shows a hint message; a found one starts the
        /// sequence with a null second argument and -1.
        /// </summary>
        public static void TestPlaySequence(int id)
        {
            StoryAnimationVO config = ConfigVO<StoryAnimationVO>.Instance.GetData(id);
            if (config == null)
            {
                Super.HintMainText("没有这个ID，好好看看Animation.xml！");
            }
            else
                SequencePlayer.Play(id, null,-1);
        }

        /// <summary>
        /// Plays the named leader animation a single time.
        /// </summary>
        private void testPlayLeaderAnimation(string animationName)
        {
            GameInstance.Game.GameScene.Leader.AnimationPlay(animationName, ZalbeRia.WrapMode.Once);
        }
        /// <summary>
        /// Shows a PursuitLucky damage number at the leader's root position and body height, with
        /// zero amounts.
        /// </summary>
        private void testShowDamageInfo()
        {

            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            DamageInfoManager.ShowDmgInfo(leader.RootTrans.position, leader.BodyHeight,
                                            DmgInfoType.PursuitLucky, Time.frameCount, false,
                                            DmgInfoType.PursuitDmg, 0, 0L);

        }


        /// <summary>
        /// Static, so handlers attached by any code are shared across instances. Update runs it
        /// through SafeRunAction on each Space press.
        /// </summary>
        public static Action actSpaceEvent;
    }
}
