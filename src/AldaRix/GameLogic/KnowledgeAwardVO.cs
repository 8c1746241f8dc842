/*
 * Reads one knowledge award row from a FlatBuffers table. __init points the object at a position
 * in the buffer, and each property reads its field on first access and caches it. Integer fields
 * use int.MinValue and string fields use null as the "not yet read" mark; a missing field reads as
 * 0 or null.
 */
using AldaRix.GameLogic;
using FlatBuffers;

namespace AldaRix.GameLogic
{
public class KnowledgeAwardVO : FlatBuffers.IFlatbufferObject
{
  public FlatBuffers.Table __p;
  /// <summary>
  /// Must run before any property is read. It does not clear cached values, so fields already read
  /// keep their earlier values after re-initialising.
  /// </summary>
  public void __init(int _i, ZalbeRia.ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }

  private int mID = int.MinValue;
  /// <summary>
  /// The argument is the field's vtable slot offset (4 + 2 × field index in FlatBuffers), so each
  /// property's number must match the schema order; a zero result means the field is absent.
  /// </summary>
  public int ID { get { if (mID == int.MinValue) { int o = __p.__offset(4); mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mID; } }
  private int mIsSpecial = int.MinValue;
  public int IsSpecial { get { if (mIsSpecial == int.MinValue) { int o = __p.__offset(6); mIsSpecial = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mIsSpecial; } }
  private int mOrdinaryType = int.MinValue;
  public int OrdinaryType { get { if (mOrdinaryType == int.MinValue) { int o = __p.__offset(8); mOrdinaryType = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mOrdinaryType; } }
  private string mOrdinaryItem = null;
  /// <summary>
  /// An absent string caches null, which is also the unread mark, so the lookup repeats on each
  /// access but gives null again.
  /// </summary>
  public string OrdinaryItem { get { if (mOrdinaryItem != null) { return mOrdinaryItem; } int o = __p.__offset(10); mOrdinaryItem = o != 0 ? __p.__string(o + __p.bb_pos) : null; return mOrdinaryItem; } }
  private string mOrdinaryParam = null;
  public string OrdinaryParam { get { if (mOrdinaryParam != null) { return mOrdinaryParam; } int o = __p.__offset(12); mOrdinaryParam = o != 0 ? __p.__string(o + __p.bb_pos) : null; return mOrdinaryParam; } }
  private string mOrdinaryTag = null;
  public string OrdinaryTag { get { if (mOrdinaryTag != null) { return mOrdinaryTag; } int o = __p.__offset(14); mOrdinaryTag = o != 0 ? __p.__string(o + __p.bb_pos) : null; return mOrdinaryTag; } }
  private int mAdvancedType = int.MinValue;
  public int AdvancedType { get { if (mAdvancedType == int.MinValue) { int o = __p.__offset(16); mAdvancedType = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mAdvancedType; } }
  private string mAdvancedItem = null;
  public string AdvancedItem { get { if (mAdvancedItem != null) { return mAdvancedItem; } int o = __p.__offset(18); mAdvancedItem = o != 0 ? __p.__string(o + __p.bb_pos) : null; return mAdvancedItem; } }
  private string mAdvancedParam = null;
  public string AdvancedParam { get { if (mAdvancedParam != null) { return mAdvancedParam; } int o = __p.__offset(20); mAdvancedParam = o != 0 ? __p.__string(o + __p.bb_pos) : null; return mAdvancedParam; } }
  private string mAdvancedTag = null;
  public string AdvancedTag { get { if (mAdvancedTag != null) { return mAdvancedTag; } int o = __p.__offset(22); mAdvancedTag = o != 0 ? __p.__string(o + __p.bb_pos) : null; return mAdvancedTag; } }

    public int GetID()
    {
        return ID;
    }

    public void OnSwitchLangue()
    {
       
    }

    /// <summary>
    /// Translates AdvancedTag at each call, so the result follows the current language.
    /// </summary>
    public string GetAdvancedTag_language()
    {
        return MultiLangModule.GetLangConfig(AdvancedTag);
    }

}
}
