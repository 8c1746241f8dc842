/*
 * Forwards display requests for a backdrop to the attached CommonBackView: showing nothing, blur
 * or black, changing visibility, refreshing or closing it. Each call first checks for a null view,
 * so it does nothing until commonBackView is assigned.
 */
namespace AldaRix.GameLogic
{
    using PELLAREX;

    public class CommonBackItem
    {
        public int viewID;
        public CommonBackView commonBackView;

        public void ShowNone()
        {
            if (this.commonBackView != null)
            {
                this.commonBackView.ShowNone();
            }
        }

        public void ShowBlur()
        {
            if (this.commonBackView != null)
            {
                this.commonBackView.ShowBlur();
            }
        }

        public void ShowBlack()
        {
            if (this.commonBackView != null)
            {
                this.commonBackView.ShowBlack();
            }
        }

        public void SetIsVisibility(bool isVisible)
        {
            if (this.commonBackView != null)
            {
                // False maps to UIVisibility.Hidden, and true maps to UIVisibility.Visible.
                this.commonBackView.SetVisibility(isVisible ? UIVisibility.Visible : UIVisibility.Hidden);
            }
        }

        public void Refresh()
        {
            if (this.commonBackView != null)
            {
                this.commonBackView.Refresh();
            }
        }

        public void CloseWindow()
        {
            if (this.commonBackView != null)
            {
                this.commonBackView.CloseWindow();
            }
        }
    }
}
