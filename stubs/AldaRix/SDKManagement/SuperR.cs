// Stands in for the platform's "Super R" privilege service (its entry, red dot and web window come
// from the platform SDK). With no platform behind it the entry is never open and no window opens.
namespace AldaRix.SDKManagement
{
    public class SuperR
    {
        private static SuperR mInstance = new SuperR();
        public static SuperR Instance
        {
            get { return mInstance; }
        }

        private bool mIsOpen = false;
        private bool mDotClicked = false;

        /// <summary>
        /// Asks the platform whether the signed-in player has the privilege; none answers here.
        /// </summary>
        public void GetData()
        {
            mIsOpen = false;
        }

        public bool IsOpenR()
        {
            return mIsOpen;
        }

        /// <summary>
        /// The entry's red dot shows until it is clicked once.
        /// </summary>
        public bool DotSuper()
        {
            return !mDotClicked;
        }

        public void SaveDotClick()
        {
            mDotClicked = true;
        }

        public void SkipSuperRWindow()
        {
        }
    }
}
