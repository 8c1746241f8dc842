/*
 * Gives an interaction entry its localized title and text by passing its stored InteractTitle and
 * InteractText values to LocalStringManager, alongside integer interaction-type and window-type
 * properties.
 */
using Apollo.DataLibrary;
using AldaRix.LocalString;

namespace AldaRix.GameLogic
{
    public partial class InterActVO
    {
        #region 数据定义

        //交互项名称
        public string InteractTitle_Language
        {
            get
            {
                // Resolved on each read; nothing is cached here.
                return LocalStringManager.GetInteractTitle(InteractTitle);
            }
        }

        #endregion 数据定义


        #region methods

        public string GetInteractText()
        {
            return LocalStringManager.GetLocalString(InteractText);
        }

        #endregion methods

        //交互类型
        public int InteractType { get; set; }

        //打开窗口类型
        public int OpenWindow { get; set; }




    }

}
