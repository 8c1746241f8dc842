/*
 * Builds and pools the widgets that mark points on the area map and the radar. MapPoint loads a
 * point or path-point prefab and finds its icon and text children. Its setters pass visibility,
 * size, scale and frame names on to those children. AreaMapPoint loads a different prefab and
 * makes ShowTitle toggle the whole widget. GRadarMapPoint caches its visibility, position, size
 * and draw order, so its widget is touched only when a value changes, and it takes its icon, size
 * and order from a table indexed by point type. Both classes keep static pools: callers take
 * instances from the pool and hand them back when done.
 */
using System;
using System.Collections.Generic;
using Server.Tools;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;

public class MapPoint
{
    public PrefabWidget m_MainWindow;

    public TextBlock title = null;
    public TextBlock title_die = null;
    public TMImage sprite = null;
    public TMImage icon_bg = null;
    /// <summary>
    /// -1 means no monster is linked. Reset puts it back to -1, and ShowBossTitleDieNew looks it up
    /// in a list of selected ids.
    /// </summary>
    public int MapMonsterId = -1;
    public bool IsDie;
    public bool IsTeamLeader;

    public const string PathPoint = "/Game/UI/Map/AreaMapPathPoint";
    public const string Sprite = "/Game/UI/Map/AreaMapPoint";

	public PrefabWidget PrefabWidget { get { return m_MainWindow; } }
	public int ID ;
	public int PlayerType;
	public int PathIndex;
	public double PathToNextSegDist;
	public bool IsFly;
    public const string PathPointFly = "/Game/UI/Atlas/0_20/WorldMap/Frames/Map_FlyFinding_png";
    public const string PathPointGround = "/Game/UI/Atlas/0_20/WorldMap/Frames/Map_Pathfinding_png";

    /// <summary>
    /// A non-empty Path overrides the prefab chosen by bPathPoint. The title text starts hidden in
    /// every case.
    /// </summary>
    public MapPoint(bool bPathPoint, string Path = "")
	{
        string FilePath = bPathPoint ? PathPoint : Sprite;
        m_MainWindow = PrefabWidget.LoadUI(string.IsNullOrEmpty(Path) ? FilePath : Path);

        sprite = m_MainWindow.GetWidgetByName("icon") as TMImage;
        title = m_MainWindow.GetWidgetByName("title") as TextBlock;
        if (title != null) title.SetVisibility(false);

        // Only the default point prefab (no path, not a path point) looks up title_die and
        // icon_bg. For other prefabs these stay null, so ShowBossTitleDieNew does nothing for
        // them.
        if (!bPathPoint && string.IsNullOrEmpty(Path))
        {
            title_die = m_MainWindow.GetWidgetByName("title_die") as TextBlock;
            icon_bg = m_MainWindow.GetWidgetByName("icon_bg") as TMImage;
            title_die.SetVisibility(false);
            icon_bg.SetVisibility(false);
        }
    }

	public MapPoint()
	{
	}

	/// <summary>
	/// Returns the per-use data fields to their defaults so a pooled point can be reused. Widget
	/// text and sprite names keep whatever they were last set to.
	/// </summary>
	public void Reset()
	{
		IsDie = false;
		IsTeamLeader = false;
		ID = 0;
        MapMonsterId = -1;
		PlayerType = 0;
		PathIndex = 0;
		PathToNextSegDist = 0;
        IsFly = false;
	}
    public void ShowBossTitleDieNew(List<int> CurrentBossSelect)
    {
        // Shows the label and its background together when the id is in the list, and hides both
        // otherwise. For example, with the list {1001, 1002} and MapMonsterId 1002, both are
        // shown.
        if (icon_bg != null && title_die != null)
        {
            bool b = CurrentBossSelect.Contains(MapMonsterId);

            title_die.text = Global.GetLang("STR_111080");
            title_die.SetVisibility(b);
            icon_bg.SetVisibility(b);
        }
    }

    /// <summary>
    /// In this class it toggles the icon sprite, like ShowIcon. AreaMapPoint overrides it to toggle
    /// the whole widget.
    /// </summary>
    public virtual bool ShowTitle
	{
		set
		{
			if (sprite != null)
				sprite.SetVisibility(value);
		}
	}

	/// <summary>
	/// Toggles the text label itself, which the constructor hides at load.
	/// </summary>
	public bool ShowTitleForce
	{
		set
		{
			if (title != null)
			{
				title.SetVisibility(value);
			}
		}
	}

	public virtual bool ShowIcon
	{
		set
		{
			if (sprite != null)
				sprite.SetVisibility(value);
		}
	}

    public void SetVisibility(bool _show)
    {
        if (m_MainWindow != null)
            m_MainWindow.SetVisibility(_show);
    }
	public Vector2 SpriteSize
	{
		set
		{
			if(sprite != null)
				sprite.slotSize = value;
		}
	}

	public Vector2 SpriteScale
	{
		set
		{
			if(sprite != null)
				sprite.scale = value;
		}
	}

	/// <summary>
	/// Takes a bare frame name and prefixes it with the WorldMap frames folder. A null or empty
	/// value leaves the current sprite unchanged.
	/// </summary>
	public string Img
	{
		set
		{
			if (string.IsNullOrEmpty (value)) return;
			string Img = StringUtil.substitute ("/Game/UI/Atlas/0_20/WorldMap/Frames/{0}", value);
			if(sprite != null)
				sprite.spriteName = Img;
		}
	}

    /// <summary>
    /// Unlike Img, the value is used as a complete path with no prefix.
    /// </summary>
    public string FullImg
    {
        set
        {
            if (string.IsNullOrEmpty(value)) return;
            string Img = value;
            if (sprite != null)
                sprite.spriteName = Img;
        }
    }  
	
    /// <summary>
    /// The dead check comes first, so a dead team leader gets the dead frame, not the leader frame.
    /// </summary>
    public string  GetTeamRoleImg()
    {
        if (IsDie)
            return "/Game/UI/Atlas/0_20/WorldMap/Frames/DiTu_Dead_png";

		if (IsTeamLeader)
            return "/Game/UI/Atlas/0_20/WorldMap/Frames/DiTu_Team_png";
        else
            return "/Game/UI/Atlas/MainUI/MainUI3/Frames/radarTeam_png";
    }

    /// <summary>
    /// Types 0, 1 and 2 each append one radar frame name. Any other value returns only the folder
    /// path, with no frame name.
    /// </summary>
    public string GetPlayerImageByType(int type)
    {
		string Img = "/Game/UI/Atlas/MainUI/MainUI3/Frames/";
		if(type == 0)
			Img += "radarOther_png";
		else if(type == 1)
			Img += "radarGuild_png";
		else if(type == 2)
			Img += "radarEnemy_png";
		
		return Img;
	}

    /// <summary>
    /// The match is case-sensitive. Any value other than "Green" or "Red", including "green", falls
    /// through to the third frame.
    /// </summary>
    public string GetPersonImg(string color)
    {
        if (color.Equals("Green"))
        {
            return "/Game/UI/Atlas/0_20/Map/Frames/Map_YuanG_png";
        }
        else if (color.Equals("Red"))
        {
            return "/Game/UI/Atlas/0_20/Map/Frames/Map_YuanR_png";
        }
        else
        {
            return "/Game/UI/Atlas/0_20/Map/Frames/Map_YuanY_png";
        }
    }

    public string Title
    {
        get { return title.text; }
        set { title.text = value; }
    }

	//缓存MapPoint
	public static Queue<MapPoint> m_MapPointQueue = new Queue<MapPoint>(30);
	//获取MapPoint
	public static MapPoint GetMapPoint()
	{
		// Reuses a pooled point if one exists, oldest first: it makes the point visible again and
		// resets its fields. Otherwise it builds a new default point prefab.
		MapPoint my;
		if(m_MapPointQueue.Count>0)
		{
			my = m_MapPointQueue.Dequeue();
			my.SetVisibility(true);
			my.Reset();
			return my;
		}
		else
		{
			my = new MapPoint(false);
			my.Reset();
			return my;
		}
		
	}

	/// <summary>
	/// Hides the point and sets its widget size back to 12 by 12 before queuing it, so a reused
	/// point starts at that size.
	/// </summary>
	public static void PushGRadarMapPoint(MapPoint _mapPoint)
	{
		_mapPoint.SetVisibility(false);
        _mapPoint.PrefabWidget.slotSize = new Vector2(12, 12);
        m_MapPointQueue.Enqueue(_mapPoint);
	}

	//清空MapPoint缓存
	public static void ClearAllCachingMapPoint()
	{
		// Only empties the queue. It calls nothing on the queued widgets.
		m_MapPointQueue.Clear();
	}

}

/// <summary>
/// The base parameterless constructor does nothing, so this constructor supplies the widget, title
/// and icon itself. title_die and icon_bg stay null.
/// </summary>
public class AreaMapPoint : MapPoint
{
    public AreaMapPoint()
    {
        m_MainWindow = PrefabWidget.LoadUI("/Game/UI/Map/AreaMapPoint_2");
        title = m_MainWindow.GetWidgetByName("title") as TextBlock;
        sprite = m_MainWindow.GetWidgetByName("icon") as TMImage;
    }
    /// <summary>
    /// Hides or shows the entire widget, not just the icon.
    /// </summary>
    public override bool ShowTitle
    {
        set
        {           
            if (m_MainWindow != null)
                m_MainWindow.SetVisibility(value);
        }
    }
}

/// <summary>
/// Radar marker that caches its own state, so each setter can skip widget calls that would change
/// nothing.
/// </summary>
public class GRadarMapPoint
{
    public PrefabWidget PrefabWidget;
    public TMImage sprite = null;

    public Vector2 SlotPos = Vector2.zero;
    /// <summary>
    /// Actual visibility is kept equal to in-area AND sprite-visible, and the widget is only
    /// updated when that combined value changes.
    /// </summary>
    public bool mIsVisible = true;
    public bool mIsInVisibleArea = true;
    public bool mIsSpriteVisible = true;

    public int mZOrder = 0;
    /// <summary>
    /// Field default is 12; the constructor sets it to 0.
    /// </summary>
    public int mSlotSize = 12;

    public bool IsVisible { get { return mIsVisible; } }
    /// <summary>
    /// Always recomputes the combined visibility. For example, with the sprite visible and the
    /// point hidden, setting this to true makes the combined value true and shows the widget.
    /// </summary>
    public bool IsInVisibleArea
    {
        get { return mIsInVisibleArea; }
        set
        {
            mIsInVisibleArea = value;
            bool IsVisible2 = mIsInVisibleArea && mIsSpriteVisible;
            if (IsVisible2 != mIsVisible)
            {
                mIsVisible = IsVisible2;
                PrefabWidget.SetVisibility(mIsVisible);
            }
        }
    }

    /// <summary>
    /// Returns early when the value is unchanged. Otherwise it recomputes the combined visibility
    /// the same way IsInVisibleArea does.
    /// </summary>
    public bool IsSpriteVisible
    {
        get { return mIsSpriteVisible; }
        set
        {
            if (value == mIsSpriteVisible)
                return;
            mIsSpriteVisible = value;
            bool IsVisible2 = mIsInVisibleArea && mIsSpriteVisible;
            if (IsVisible2 != mIsVisible)
            {
                mIsVisible = IsVisible2;
                PrefabWidget.SetVisibility(mIsVisible);
            }
        }
    }

    public bool IsAddToMap;
    /// <summary>
    /// Set while the point sits in the pool. ReleaseGRadarMapPoint checks it so the same point
    /// cannot be queued twice, and GetGRadarMapPoint clears it.
    /// </summary>
    public bool IsInvalide;
    public long mID;

    public long ID
    {
        get { return mID; }
        set { mID = value; }
    }
    public MapPointType mPointType = MapPointType.None;
    /// <summary>
    /// Setting the current type does nothing. Because mPointType starts as None, assigning None to
    /// a new point changes neither size nor order.
    /// </summary>
    public MapPointType PointType
    {
        get { return mPointType; }
        set
        {
            if (mPointType == value)
                return;
            mPointType = value;
            // The table is indexed by the type's integer value, so its entry order must match the
            // values of MapPointType.
            ref MapPointTypeConfig typeConfig = ref Icons[(int)value];
            // UnderCityMonster and None keep whatever sprite is already set, but still take their
            // size and draw order from the table.
            if (mPointType != MapPointType.UnderCityMonster && mPointType != MapPointType.None)
            {
                sprite.spriteName = typeConfig.iconPath;
            }
            int iconSize = typeConfig.iconSize;
            // The constructor sets mSlotSize to 0, and every table size is 12 or 24, so the first
            // type a new point gets always applies its size. Draw order starts at 0, so a type
            // with zOrder 0 skips SetZorder.
            if (iconSize != mSlotSize)
            {
                mSlotSize = iconSize;
                sprite.slotSize = new Vector2(mSlotSize, mSlotSize);
            }

            int zOrder = typeConfig.zOrder;
            if (zOrder != mZOrder)
            {
                mZOrder = zOrder;
                sprite.SetZorder(zOrder);
            }
        }
    }

    /// <summary>
    /// One entry per point type, giving draw order (higher draws above lower), icon size in pixels
    /// and sprite path. The last two entries have empty paths.
    /// </summary>
    public static readonly MapPointTypeConfig[] Icons =
    {
        new MapPointTypeConfig() {zOrder = 3, iconSize = 12, iconPath = "/Game/UI/Atlas/MainUI/MainUI3/Frames/radarEnemy_png.radarEnemy_png"},    // radarEnemy_png
        new MapPointTypeConfig() {zOrder = 3, iconSize = 12, iconPath = "/Game/UI/Atlas/MainUI/MainUI3/Frames/radarTeam_png.radarTeam_png"},     // radarTeam_png
        new MapPointTypeConfig() {zOrder = 4, iconSize = 24, iconPath = "/Game/UI/Atlas/0_20/WorldMap/Frames/DiTu_Team_png.DiTu_Team_png"},      
        new MapPointTypeConfig() {zOrder = 4, iconSize = 24, iconPath = "/Game/UI/Atlas/0_20/WorldMap/Frames/DiTu_Dead_png.DiTu_Dead_png"},      
        new MapPointTypeConfig() {zOrder = 2, iconSize = 12, iconPath = "/Game/UI/Atlas/MainUI/MainUI3/Frames/radarGuild_png.radarGuild_png"},     // radarGuild_png
        new MapPointTypeConfig() {zOrder = 1, iconSize = 12, iconPath = "/Game/UI/Atlas/MainUI/MainUI3/Frames/radarOther_png.radarOther_png"},     // radarOther_png
        new MapPointTypeConfig() {zOrder = 0, iconSize = 12, iconPath = "/Game/UI/Atlas/MainUI/MainUI3/Frames/radarNpc_png.radarNpc_png"},        // radarNpc_png
        new MapPointTypeConfig() {zOrder = 0, iconSize = 12, iconPath = "/Game/UI/Atlas/MainUI/MainUI3/Frames/radarMonster_png.radarMonster_png"}, // radarMonster_png
        new MapPointTypeConfig() {zOrder = 0, iconSize = 12, iconPath = "/Game/UI/Atlas/MainUI/MainUI3/Frames/radardoor_png.radardoor_png"},       // radardoor_png
        new MapPointTypeConfig() {zOrder = 0, iconSize = 12, iconPath = "/Game/UI/Atlas/MainUI/MainUI3/Frames/radarshuijing_png.radarshuijing_png"}, // radarshuijing_png
        new MapPointTypeConfig() {zOrder = 4, iconSize = 24, iconPath = "/Game/UI/Atlas/0_20/WorldMap/Frames/YaoShi_png.YaoShi_png"},      
        new MapPointTypeConfig() {zOrder = 0, iconSize = 12, iconPath = "/Game/UI/Atlas/MainUI/MainUI3/Frames/MWYJ_baoxiang_png.MWYJ_baoxiang_png"},      
        new MapPointTypeConfig() {zOrder = 0, iconSize = 12, iconPath = "/Game/UI/Atlas/MainUI/MainUI3/Frames/MWYJ_zhenbaoxiang_png.MWYJ_zhenbaoxiang_png"},      
        new MapPointTypeConfig() {zOrder = 4, iconSize = 12, iconPath = "/Game/UI/Atlas/0_20/WorldMap/Frames/DXC_ditu_men_png.DXC_ditu_men_png"},      
        new MapPointTypeConfig() {zOrder = 4, iconSize = 12, iconPath = "/Game/UI/Atlas/0_20/WorldMap/Frames/DXC_ditu_chushengdian_png.DXC_ditu_chushengdian_png"},      
        new MapPointTypeConfig() {zOrder = 4, iconSize = 12, iconPath = "", }, 
        new MapPointTypeConfig() {zOrder = 0, iconSize = 12, iconPath = "", }, 
    };

    public GRadarMapPoint()
    {
        PrefabWidget = PrefabWidget.LoadUI("/Game/UI/Map/SmartMapIcon");
        sprite = PrefabWidget.GetWidgetByName("icon") as TMImage;
        mSlotSize = 0;
        mIsVisible = true;
        IsInvalide = false;
        IsAddToMap = false;
    }

    /// <summary>
    /// Updates the cached position, then copies it to the widget.
    /// </summary>
    public void SetSlotPos(float x, float y)
    {
        SlotPos.Set(x, y);
        PrefabWidget.slotPosition = SlotPos;
    }

    public void SetSlotPos(Vector2 pos)
    {
        SlotPos = pos;
        PrefabWidget.slotPosition = SlotPos;
    }

    // some pooling code...
    public static int PoolSize = 30;
    public static List<GRadarMapPoint> GRadarMapPointQueue = new List<GRadarMapPoint>(PoolSize);
    

    /// <summary>
    /// Takes pooled points from the end of the list. Entries whose widget compares equal to false
    /// are discarded and the loop moves on. A new point is built only when no usable entry is left.
    /// </summary>
    public static GRadarMapPoint GetGRadarMapPoint()
    {
        while (GRadarMapPointQueue.Count > 0)
        {
            GRadarMapPoint RadarMapPoint = GRadarMapPointQueue[GRadarMapPointQueue.Count - 1];
            GRadarMapPointQueue.RemoveAt(GRadarMapPointQueue.Count - 1);
            if (RadarMapPoint.PrefabWidget != false)
            {
                RadarMapPoint.IsInvalide = false;
                return RadarMapPoint;
            }

        }
        return new GRadarMapPoint();
    }

    /// <summary>
    /// Skips points already released and points whose widget compares equal to false.
    /// </summary>
    public static void ReleaseGRadarMapPoint(GRadarMapPoint radarMapPoint) 
    {
        if (radarMapPoint.IsInvalide || radarMapPoint.PrefabWidget == false)
        {
            return;
        }
        // Once the pool holds PoolSize (30) points, any further released point has its widget
        // destroyed instead of being kept.
        if (GRadarMapPointQueue.Count >= PoolSize)
        {
            radarMapPoint.PrefabWidget.Destroy();
            radarMapPoint.PrefabWidget = null;
            return;
        }
        
        // Sets the backing fields directly so no setter touches the widget. The point ends up
        // hidden, out of area and sprite-visible, so a later IsInVisibleArea = true is enough to
        // show it again.
        radarMapPoint.IsInvalide = true;
        radarMapPoint.SlotPos.Set(-2000f, -2000f);
        radarMapPoint.mIsInVisibleArea = false;
        radarMapPoint.mIsVisible = false;
        radarMapPoint.mIsSpriteVisible = true;
        radarMapPoint.PrefabWidget.SetVisibility(false);

        GRadarMapPointQueue.Add(radarMapPoint);
    }
}
