/*
 * Opens the bag window with one content tab, wires tab clicks to button selection and tab
 * switching, and on close also closes the storage window and clears the bag logic.
 */
using AldaRix.GameFramework;
using PELLAREX;

namespace AldaRix.GameLogic {
public class MasterBagUIView : UITabView
{
	public BagLogic mLogic;
	public TabContainer mTabContainer;

	public TextBlock TextZuanShi;
	public TextBlock TextFenZuan;
	public TextBlock TextJinBi;

	protected internal override void OnOpen(params object[] parameters)
	{
		mLogic = ModuleManager.Instance.GetUILogic<BagLogic>();
		AddTab(typeof(NormalBagView), "/Game/UI/BagUI/BagContent");
		Init("/Game/UI/BagUI/BagUI", "Content");

		//设置数据
		mTabContainer = new TabContainer("button", mMainWindow, 1);
		mTabContainer.OnClickTab = (index, isSelect) =>
		{
			// The button at the clicked index follows isSelect before the view switches to that
			// same index.
			var button = mTabContainer.WidgetList[index];
			button.Select(isSelect);
			SwitchTab(index);
		};
		mTabContainer.Init();
		mTabContainer.SelectTab(0, false);
	}

	protected override void OnClose()
	{
		UIViewManager.Instance.CloseWindow(UIViewID.CangKu);
		base.OnClose();
		mLogic.Clear();
	}
}
}
