/*
 * Reads a damage-tip animation row straight from a FlatBuffers table. __init points __p at the
 * row, then each property reads its field at vtable offset 4, 6 or 8 on first use and caches it.
 * AnimNames splits Animation on '|' once.
 */
using AldaRix.GameLogic;
using FlatBuffers;

namespace AldaRix.GameLogic
{
public class DamageTipsAnimationVO : FlatBuffers.IFlatbufferObject
{
  public FlatBuffers.Table __p;
  public void __init(int _i, ZalbeRia.ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }

  private int mID = int.MinValue;
  /// <summary>
  /// int.MinValue marks the value as not yet read, so a stored ID equal to int.MinValue is read
  /// again on every access; an absent field gives 0.
  /// </summary>
  public int ID { get { if (mID == int.MinValue) { int o = __p.__offset(4); mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mID; } }
  private string mAnimationPath = null;
  public string AnimationPath { get { if (mAnimationPath != null) { return mAnimationPath; } int o = __p.__offset(6); mAnimationPath = o != 0 ? __p.__string(o + __p.bb_pos) : null; return mAnimationPath; } }
  private string mAnimation = null;
  public string Animation { get { if (mAnimation != null) { return mAnimation; } int o = __p.__offset(8); mAnimation = o != 0 ? __p.__string(o + __p.bb_pos) : null; return mAnimation; } }

    public int GetID()
    {
        return ID;
    }

    public void OnSwitchLangue()
    {
       
    }

    private string[] mAnimNames = null;
    /// <summary>
    /// Animation split on '|': one name, or two for the left and right half of the screen.
    /// </summary>
    public string[] AnimNames { get { if (mAnimNames == null && !string.IsNullOrEmpty(Animation)) { mAnimNames = Animation.Split('|'); } return mAnimNames; } }

}
}
