/// <summary>
/// Text values a GM/test panel reads and writes; the tip views store the shown goods id here.
/// </summary>
public class TestGUIData
{
	public static string TestTask;
	public static string TestMonster;
	public static string GoodsID;
	public static string TestMessage;
	public static string RedDotID;
	public static string GoodsCount;
	public static string GoodsBind;
	public static string GoodsLevel;
	public static string GoodsAppLev;
	public static string GoodsLuck;
	public static string GoodsExcelence;
}
