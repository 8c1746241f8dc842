/*
 * Views one throne upgrade row inside a FlatBuffers buffer and decodes its fields lazily; __init
 * must run before any property is read, since every getter goes through __p.
 */
using AldaRix.GameLogic;
using FlatBuffers;

namespace AldaRix.GameLogic
{
public class ThroneUpdateVO : FlatBuffers.IFlatbufferObject
{
  public FlatBuffers.Table __p;
  public void __init(int _i, ZalbeRia.ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }

  private int mID = int.MinValue;
  /// <summary>
  /// int.MinValue marks an uncached field. A slot offset of 0 means the field is absent and reads
  /// as 0; otherwise the int at bb_pos plus that offset is decoded and kept. A stored value of
  /// int.MinValue is therefore decoded again on every read.
  /// </summary>
  public int ID { get { if (mID == int.MinValue) { int o = __p.__offset(4); mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mID; } }
  private int mLevelGroup = int.MinValue;
  public int LevelGroup { get { if (mLevelGroup == int.MinValue) { int o = __p.__offset(6); mLevelGroup = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mLevelGroup; } }
  private int mLevel = int.MinValue;
  public int Level { get { if (mLevel == int.MinValue) { int o = __p.__offset(8); mLevel = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mLevel; } }
  private int mUpdateLimit = int.MinValue;
  public int UpdateLimit { get { if (mUpdateLimit == int.MinValue) { int o = __p.__offset(10); mUpdateLimit = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mUpdateLimit; } }
  private int mAbility = int.MinValue;
  public int Ability { get { if (mAbility == int.MinValue) { int o = __p.__offset(12); mAbility = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mAbility; } }

    public int GetID()
    {
        return ID;
    }

    public void OnSwitchLangue()
    {
       
    }

}
}
