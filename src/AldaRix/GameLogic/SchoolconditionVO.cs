/*
 * Reads one condition row lazily from a FlatBuffers table. __init must be called first to point
 * __p at the row. After that, each property looks up its vtable slot once and caches the value in
 * a public m-field. Int caches start at int.MinValue and string or array caches at null, meaning
 * "not read yet", and an absent field reads as 0 or null. The array properties split the cached
 * strings further, and GeSchoolconditionVOById fetches rows through the FlatBufferVO singleton.
 */
using FlatBuffers;
using ZalbeRia;
using WELDAZO;
using Mellalia.Contract;

namespace AldaRix.GameLogic
{
public class SchoolconditionVO : IFlatbufferObject
{
    public FlatBuffers.Table __p;
    public void __init(int _i, ByteArrayFileStream _bb) { __p.bb_pos = _i; __p.bb = _bb; }

    /// <summary>
    /// __offset(4) returns 0 when the field is absent from this row, and ID then becomes 0;
    /// otherwise the int is read at the row position plus that offset.
    /// </summary>
    public int ID { get { if(mID == int.MinValue)   {
				int o = __p.__offset(4); mID = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }  return mID;} }

    public string Tips { get { if(mTips == null)   {
				int o = __p.__offset(6); mTips= o != 0 ? __p.__string(o + __p.bb_pos) : null; }  return mTips;} }

    public int Getcondition { get { if(mGetcondition == int.MinValue)   {
				int o = __p.__offset(8); mGetcondition = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }  return mGetcondition;} }

    public string Conditionpara { get { if(mConditionpara == null)   {
				int o = __p.__offset(10); mConditionpara= o != 0 ? __p.__string(o + __p.bb_pos) : null; }  return mConditionpara;} }

    public string GoodsGetWay { get { if(mGoodsGetWay == null)   {
				int o = __p.__offset(12); mGoodsGetWay= o != 0 ? __p.__string(o + __p.bb_pos) : null; }  return mGoodsGetWay;} }

    public string Openview { get { if(mOpenview == null)   {
				int o = __p.__offset(14); mOpenview= o != 0 ? __p.__string(o + __p.bb_pos) : null; }  return mOpenview;} }

    public int IfOpenPath { get { if(mIfOpenPath == int.MinValue)   {
				int o = __p.__offset(16); mIfOpenPath = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }  return mIfOpenPath;} }

    public int Awardmoney { get { if(mAwardmoney == int.MinValue)   {
				int o = __p.__offset(18); mAwardmoney = o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; }  return mAwardmoney;} }
    public int GetID()
    {
        return ID;
    }

    public void OnSwitchLangue()
    {
    }

    /// <summary>
    /// Splits Conditionpara on ';' rather than ',', so "3;10" gives [3, 10]; the result stays
    /// cached in mintConditionpara.
    /// </summary>
    public int[] intConditionpara
    {
        get
        {
            if (mintConditionpara == null) 
            {
                mintConditionpara = ConvertExt.String2IntArray(Conditionpara, ';');
            }
            return mintConditionpara;
        }
    }

    /// <summary>
    /// Splits Openview on ',', so "101,102" gives [101, 102]; GoodsGetway below does the same for
    /// GoodsGetWay.
    /// </summary>
    public int[] UIViewID
    {
        get
        {
            if (mUIViewID == null)
            {
                mUIViewID = ConvertExt.String2IntArray(Openview, ',');
            }
            return mUIViewID;
        }
    }

    public int[] GoodsGetway { get { if (mGoods_GetWay == null) mGoods_GetWay = ConvertExt.String2IntArray(GoodsGetWay, ','); return mGoods_GetWay; } }

    /// <summary>
    /// True only for a positive IfOpenPath, so a missing field, which reads as 0, means false.
    /// </summary>
    public bool inFuBenIsCanOpen
    {
        get => IfOpenPath > 0;
    }
    public static SchoolconditionVO GeSchoolconditionVOById(int id)
    {
        return FlatBufferVO<SchoolconditionVO>.Instance.GetData(id);
    }

    public string GetTips_Lanuage()
    {
        return MultiLangModule.GetLangConfig(this.Tips);
    }

    /// <summary>
    /// Caches behind the properties above; because they are public, setting one back to its
    /// sentinel makes the next read go to the buffer again.
    /// </summary>
    public int mID = int.MinValue;
    public string mTips = null;
    public int mGetcondition = int.MinValue;
    public string mConditionpara = null;
    public string mGoodsGetWay = null;
    public string mOpenview = null;
    public int mIfOpenPath = int.MinValue;
    public int mAwardmoney = int.MinValue;
    public int[] mintConditionpara = null;
    public int[] mUIViewID = null;
    public int[] mGoods_GetWay = null;
}

}
