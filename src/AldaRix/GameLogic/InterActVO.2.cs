/*
 * Reads one interaction config row from a FlatBuffers table and exposes its columns as properties
 * that are read lazily and then cached. __init points the shared Table at a buffer and a row
 * position. After that, each property asks the table's vtable for its slot offset, reads an int or
 * a string on first access and keeps it in its m-prefixed field. Flag properties turn those ints
 * into bools, and vector properties parse the stored comma-separated strings into vectors. The
 * interaction text is localized, unescaped and cached until OnSwitchLangue clears it.
 */
using FlatBuffers;
using ZalbeRia;
namespace AldaRix.GameLogic
{
    public class InterActVO : IFlatbufferObject
    {
        /// <summary>
        /// Shared FlatBuffers table cursor that every property reads through, so __init must run
        /// before any property is accessed.
        /// </summary>
        public Table __p;
        /// <summary>
        /// Cache fields use int.MinValue for ints and null for strings to mean "not yet read". A
        /// column that really holds int.MinValue is reread from the buffer on every access. A
        /// string column missing from the row stays null and is looked up again each time.
        /// </summary>
        public int mID = int.MinValue;
        public int mInteractType = int.MinValue;
        public string mButtonPic = null;
        public int mButtonEffectShow = int.MinValue;
        public string mButtonText = null;//交互按钮的文本
        public string mExitButtonPic = null;
        public string mExitButtonText = null;
        public string mMountPoint = null;
        public int mPathFind = int.MinValue;
        public string mInteractPos = null;
        public string mButtonPos = null;
        public string mButtonScale = null;
        public int mOpenWindow = int.MinValue;
        public string mPlayerStartAct = null;
        public string mNpcStartAct = null;
        public string mPlayerDoingAct = null;
        public int mPlayerActLoop = int.MinValue;
        public string mNpcDoingAct = null;
        public int mNpcActLoop = int.MinValue;
        public string mPlayerExitAct = null;
        public string mNpcExitAct = null;
        public string mInteractText = null;
        public string mInteractTitle = null;
        public int mShowLevel = int.MinValue;
        public int mAward = int.MinValue;
        public int mSkill = int.MinValue;
        public int mOnlyOne = int.MinValue;
        public int mHideOthers = int.MinValue;
        public int mWeaponHide = int.MinValue;
        public int mBroadcast = int.MinValue;
        public int mInteractCam = int.MinValue;
        public int mSwitchCamera = int.MinValue;
        public string mFocusOffset = null;
        public int mCamXY = int.MinValue;
        public int mCamZ = int.MinValue;
        public int mCamDis = int.MinValue;
        public int mIsAlwaysShowInMainUI = int.MinValue;

        /// <summary>
        /// Parsed vector caches where zero means "not parsed yet", so a column whose parsed value
        /// is all zeros is split and parsed again on each access.
        /// </summary>
        public Vector2 minteractPos = Vector2.zero;
        public Vector3 mbuttonPos = Vector3.zero;
        public Vector3 mbuttonScale = Vector3.zero;
        public Vector3 mfocusOffset = Vector3.zero;

        /// <summary>
        /// Binds this object to a row, where _i is the table's start position in _bb. The cached
        /// fields are not reset here, so any values cached before a rebind are still returned
        /// afterwards.
        /// </summary>
        public void __init(int _i, ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }

        /// <summary>
        /// Column n sits at vtable slot offset 4 + 2n, from ID at 4 up to IsAlwaysShowInMainUI at
        /// 76. __offset returns 0 when the column is missing from this row, which yields 0 for ints
        /// and null for strings. These slot numbers must match the schema the buffer was written
        /// with.
        /// </summary>
        public int ID { get { if (mID == int.MinValue) { int o = __p.__offset(4); mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mID; } }
        public int InteractType { get { if (mInteractType == int.MinValue) { int o = __p.__offset(6); mInteractType = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mInteractType; } }
        /// <summary>
        /// String columns go through __string, which follows the stored offset to the string data.
        /// </summary>
        public string ButtonPic { get { if (mButtonPic == null) { int o = __p.__offset(8); mButtonPic = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mButtonPic; } }
        public int ButtonEffectShow { get { if (mButtonEffectShow == int.MinValue) { int o = __p.__offset(10); mButtonEffectShow = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mButtonEffectShow; } }
        public string ButtonText { get { if (mButtonText == null) { int o = __p.__offset(12); mButtonText = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mButtonText; } }
        public string ExitButtonPic { get { if (mExitButtonPic == null) { int o = __p.__offset(14); mExitButtonPic = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mExitButtonPic; } }
        public string ExitButtonText { get { if (mExitButtonText == null) { int o = __p.__offset(16); mExitButtonText = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mExitButtonText; } }
        public string MountPoint { get { if (mMountPoint == null) { int o = __p.__offset(18); mMountPoint = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mMountPoint; } }
        public int PathFind { get { if (mPathFind == int.MinValue) { int o = __p.__offset(20); mPathFind = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mPathFind; } }
        public string InteractPos { get { if (mInteractPos == null) { int o = __p.__offset(22); mInteractPos = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mInteractPos; } }
        public string ButtonPos { get { if (mButtonPos == null) { int o = __p.__offset(24); mButtonPos = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mButtonPos; } }
        public string ButtonScale { get { if (mButtonScale == null) { int o = __p.__offset(26); mButtonScale = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mButtonScale; } }
        public int OpenWindow { get { if (mOpenWindow == int.MinValue) { int o = __p.__offset(28); mOpenWindow = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mOpenWindow; } }
        public string PlayerStartAct { get { if (mPlayerStartAct == null) { int o = __p.__offset(30); mPlayerStartAct = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mPlayerStartAct; } }
        public string NpcStartAct { get { if (mNpcStartAct == null) { int o = __p.__offset(32); mNpcStartAct = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mNpcStartAct; } }
        public string PlayerDoingAct { get { if (mPlayerDoingAct == null) { int o = __p.__offset(34); mPlayerDoingAct = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mPlayerDoingAct; } }
        public int PlayerActLoop { get { if (mPlayerActLoop == int.MinValue) { int o = __p.__offset(36); mPlayerActLoop = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mPlayerActLoop; } }
        public string NpcDoingAct { get { if (mNpcDoingAct == null) { int o = __p.__offset(38); mNpcDoingAct = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mNpcDoingAct; } }
        public int NpcActLoop { get { if (mNpcActLoop == int.MinValue) { int o = __p.__offset(40); mNpcActLoop = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mNpcActLoop; } }
        public string PlayerExitAct { get { if (mPlayerExitAct == null) { int o = __p.__offset(42); mPlayerExitAct = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mPlayerExitAct; } }
        public string NpcExitAct { get { if (mNpcExitAct == null) { int o = __p.__offset(44); mNpcExitAct = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mNpcExitAct; } }
        public string InteractText { get { if (mInteractText == null) { int o = __p.__offset(46); mInteractText = mInteractText = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mInteractText; } }
        public string InteractTitle { get { if (mInteractTitle == null) { int o = __p.__offset(48); mInteractTitle = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mInteractTitle; } }
        public int ShowLevel { get { if (mShowLevel == int.MinValue) { int o = __p.__offset(50); mShowLevel = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mShowLevel; } }
        public int Award { get { if (mAward == int.MinValue) { int o = __p.__offset(52); mAward = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mAward; } }
        public int Skill { get { if (mSkill == int.MinValue) { int o = __p.__offset(54); mSkill = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mSkill; } }
        public int OnlyOne { get { if (mOnlyOne == int.MinValue) { int o = __p.__offset(56); mOnlyOne = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mOnlyOne; } }
        public int HideOthers { get { if (mHideOthers == int.MinValue) { int o = __p.__offset(58); mHideOthers = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mHideOthers; } }
        public int WeaponHide { get { if (mWeaponHide == int.MinValue) { int o = __p.__offset(60); mWeaponHide = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mWeaponHide; } }
        public int Broadcast { get { if (mBroadcast == int.MinValue) { int o = __p.__offset(62); mBroadcast = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mBroadcast; } }
        public int InteractCam { get { if (mInteractCam == int.MinValue) { int o = __p.__offset(64); mInteractCam = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mInteractCam; } }
        public int SwitchCamera { get { if (mSwitchCamera == int.MinValue) { int o = __p.__offset(66); mSwitchCamera = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mSwitchCamera; } }
        public string FocusOffset { get { if (mFocusOffset == null) { int o = __p.__offset(68); mFocusOffset = o != 0 ? __p.__string(o + __p.bb_pos) : null; } return mFocusOffset; } }
        public int CamXY { get { if (mCamXY == int.MinValue) { int o = __p.__offset(70); mCamXY = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mCamXY; } }
        public int CamZ { get { if (mCamZ == int.MinValue) { int o = __p.__offset(72); mCamZ = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mCamZ; } }
        public int CamDis { get { if (mCamDis == int.MinValue) { int o = __p.__offset(74); mCamDis = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mCamDis; } }
        public int IsAlwaysShowInMainUI { get { if (mIsAlwaysShowInMainUI == int.MinValue) { int o = __p.__offset(76); mIsAlwaysShowInMainUI = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mIsAlwaysShowInMainUI; } }

        /**表里没有的属性*/

        public int GetID()
        {
            // Returns the lazily read ID column, so the first call also triggers the buffer read.
            return ID;
        }

        /// <summary>
        /// Cache for the localized, unescaped interaction text that GetInteractText fills; null
        /// means it has not been built for the current language.
        /// </summary>
        public string _GetInteractText;

        /// <summary>
        /// Clears both the text cache and its unescape flag, so the next GetInteractText call
        /// repeats both the language lookup and the replacement.
        /// </summary>
        public void OnSwitchLangue()
        {
            _GetInteractText = null;
            mIsReplaceToEmptySpace = false;
        }
        public string InteractTitle_Language
        {
            get
            {
                // Not cached, so the language lookup with the raw InteractTitle key runs on every
                // access.
                return MultiLangModule.GetLangConfig(InteractTitle);
            }
        }

        /// <summary>
        /// Each flag is true only for a positive column value; a missing column (read as 0) and
        /// negative values give false.
        /// </summary>
        public bool onlyOne => OnlyOne > 0;
        public bool hideOthers => HideOthers > 0;
        public bool weaponHide => WeaponHide > 0;
        public bool broadcast => Broadcast > 0;
        public bool interactCam => InteractCam > 0;
        public bool pathFind => PathFind > 0;
        public bool npcActLoop => NpcActLoop > 0;
        public bool playerActLoop => PlayerActLoop > 0;
        public Vector2 interactPos
        {
            get
            {
                if (minteractPos == Vector2.zero)
                {
                    // Expects "x,y"; a null InteractPos, fewer than two parts or a non-numeric
                    // part throws here. float.Parse uses the invariant culture.
                    string[] coords = InteractPos.Split(',');
                    minteractPos = new Vector2(float.Parse(coords[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(coords[1], System.Globalization.CultureInfo.InvariantCulture));
                }
                return minteractPos;
            }
        }
        /// <summary>
        /// Expects "x,y,z" in ButtonPos, parsed with the invariant culture. For example, "0.5,1,2"
        /// gives (0.5, 1, 2). Fewer than three parts throws, and extra parts are ignored.
        /// </summary>
        public Vector3 buttonPos
        {
            get
            {
                if (mbuttonPos == Vector3.zero)
                {
                    string[] coords = ButtonPos.Split(',');
                    mbuttonPos = new Vector3(float.Parse(coords[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(coords[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(coords[2], System.Globalization.CultureInfo.InvariantCulture));
                }
                return mbuttonPos;
            }
        }
        public Vector3 buttonScale
        {
            get
            {
                if (mbuttonScale == Vector3.zero)
                {
                    // ButtonScale holds one number used for all three axes, so "1.5" gives (1.5,
                    // 1.5, 1.5). Convert.ToSingle returns 0 for a null string, so a missing scale
                    // yields zero and is converted again on every access.
                    float scale = System.Convert.ToSingle(ButtonScale, System.Globalization.CultureInfo.InvariantCulture);
                    mbuttonScale = new Vector3(scale, scale, scale);
                }
                return mbuttonScale;
            }
        }
        public Vector3 focusOffset
        {
            get
            {
                if (mfocusOffset == Vector3.zero)
                {
                    // Same "x,y,z" format and parsing as buttonPos, read from FocusOffset.
                    string[] coords = FocusOffset.Split(',');
                    mfocusOffset = new Vector3(float.Parse(coords[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(coords[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(coords[2], System.Globalization.CultureInfo.InvariantCulture));
                }
                return mfocusOffset;
            }
        }
        public bool IsSwitchCamera => SwitchCamera > 0;
        public bool buttonEffectShow => ButtonEffectShow > 0;
        public bool isAlwaysShowInMainUI => IsAlwaysShowInMainUI > 0;

        /// <summary>
        /// Set once the replacement has been applied to the current _GetInteractText, so it is not
        /// repeated on the already cached string.
        /// </summary>
        private bool mIsReplaceToEmptySpace = false;
        public string GetInteractText()
        {
            // The cache is filled from the localized InteractText only when empty. The unescape
            // runs as a separate step guarded by its own flag.
            if (_GetInteractText == null)
            {
                _GetInteractText = GetInteractText_Language();
            }
            if (!mIsReplaceToEmptySpace)
            {
                // Turns each literal backslash-4-0 sequence in the localized text into a space, so
                // "Open\40Door" becomes "Open Door".
                _GetInteractText = _GetInteractText.Replace("\\40", " ");
                mIsReplaceToEmptySpace = true;
            }
            return _GetInteractText;
        }

        public string GetInteractText_Language()
        {
            // Uncached lookup of the InteractText key; GetInteractText keeps its result.
            return MultiLangModule.GetLangConfig(InteractText);
        }
    }

}
