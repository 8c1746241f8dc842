/*
 * Reads a throne component limit row straight from a FlatBuffers buffer: __init points the table
 * at a byte position, and each field is looked up by its vtable slot on first access and then
 * cached.
 */
using AldaRix.GameLogic;
using FlatBuffers;

namespace AldaRix.GameLogic
{
public class ThroneComponentlimitVO : FlatBuffers.IFlatbufferObject
{
  public FlatBuffers.Table __p;
  public void __init(int _i, ZalbeRia.ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }

  private int mID = int.MinValue;
  public int ID { get { if (mID == int.MinValue) { int o = __p.__offset(4); mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mID; } }
  private int mPrestigeID = int.MinValue;
  public int PrestigeID { get { if (mPrestigeID == int.MinValue) { int o = __p.__offset(6); mPrestigeID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mPrestigeID; } }

    public int GetID()
    {
        return ID;
    }

    public void OnSwitchLangue()
    {
       
    }

}
}
