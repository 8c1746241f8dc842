/*
 * Exposes one throne row stored in a FlatBuffers buffer, using the same lazy cached getters as the
 * other table views: ints and a float from fixed slots, plus the component string.
 */
using AldaRix.GameLogic;
using FlatBuffers;

namespace AldaRix.GameLogic
{
public class ThroneVO : FlatBuffers.IFlatbufferObject
{
  public FlatBuffers.Table __p;
  public void __init(int _i, ZalbeRia.ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }

  private int mID = int.MinValue;
  public int ID { get { if (mID == int.MinValue) { int o = __p.__offset(4); mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mID; } }
  private int mPrestige = int.MinValue;
  public int Prestige { get { if (mPrestige == int.MinValue) { int o = __p.__offset(6); mPrestige = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mPrestige; } }
  private string mThroneComponent = null;
  /// <summary>
  /// The string cache uses null as its empty marker, so an absent field stays null and is looked up
  /// again on every read, while a present one is decoded by __string only once.
  /// </summary>
  public string ThroneComponent { get { if (mThroneComponent != null) { return mThroneComponent; } int o = __p.__offset(8); mThroneComponent = o != 0 ? __p.__string(o + __p.bb_pos) : null; return mThroneComponent; } }
  private int mThroneOpenTyp = int.MinValue;
  public int ThroneOpenTyp { get { if (mThroneOpenTyp == int.MinValue) { int o = __p.__offset(10); mThroneOpenTyp = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mThroneOpenTyp; } }
  private int mThroneOpenLevel = int.MinValue;
  public int ThroneOpenLevel { get { if (mThroneOpenLevel == int.MinValue) { int o = __p.__offset(12); mThroneOpenLevel = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mThroneOpenLevel; } }
  private float mModelSize = float.MinValue;
  /// <summary>
  /// float.MinValue marks the uncached float, and an absent field gives 0.
  /// </summary>
  public float ModelSize { get { if (mModelSize == float.MinValue) { int o = __p.__offset(14); mModelSize = o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } return mModelSize; } }

    public int GetID()
    {
        return ID;
    }

    public void OnSwitchLangue()
    {
       
    }

}
}
