using FlatBuffers;
using ZalbeRia;
using AldaRix.GameLogic;
using Server.Data;

namespace AldaRix.GameLogic {
// Auto generated, do not edit it

using FlatBuffers;

using ZalbeRia;

/// <summary>
/// MultiLang.xml
/// </summary>
public class MultiLangFlatVO : IFlatbufferObject
{
  public FlatBuffers.Table __p;
  public void __init(int _i, ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public int mID = int.MinValue;            public int ID { get { if(mID==int.MinValue){ int o = __p.__offset(4); mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mID; } }

  public int GetID()
  {
        return ID;
  }

  public string mKey = null;        public string Key { get { if(mKey==null){int o = __p.__offset(6); mKey = o != 0 ? __p.__string(o + __p.bb_pos) : null;} return mKey; } }public string mContent = null;        public string Content { get { if(mContent==null){int o = __p.__offset(8); mContent = o != 0 ? __p.__string(o + __p.bb_pos) : null;} return mContent; } }

  public void OnSwitchLangue()
    {
    
    }
};
/// <summary>
/// LangConfig.xml
/// </summary>
public class LangConfigFlatVO : IFlatbufferObject
{
  public FlatBuffers.Table __p;
  public void __init(int _i, ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }
  public int mID = int.MinValue;            public int ID { get { if(mID==int.MinValue){ int o = __p.__offset(4); mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } return mID; } }

  public int GetID()
  {
        return ID;
  }

  public void OnSwitchLangue()
    {
    
    }

  public string GetKey()
  {
        return Key;
  }

  public string mKey = null;        public string Key { get { if(mKey==null){int o = __p.__offset(6); mKey = o != 0 ? __p.__string(o + __p.bb_pos) : null;} return mKey; } }public string mChinese = null;        public string Chinese { get { if(mChinese==null){int o = __p.__offset(8); mChinese = o != 0 ? __p.__string(o + __p.bb_pos) : null;} return mChinese; } }public string mContent = null;        public string Content { get { if(mContent==null){int o = __p.__offset(10); mContent = o != 0 ? __p.__string(o + __p.bb_pos) : null;} return mContent; } }
};

}
