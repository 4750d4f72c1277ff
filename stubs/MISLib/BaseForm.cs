// Stands in for MISLib.BaseClass.BaseForm, the base form of the maker's own form library, which is
// not available. A WinForms Form that calls the virtual CheckPermission() when it loads.
using System;
using System.Windows.Forms;

namespace MISLib.BaseClass
{
    public class BaseForm : Form
    {
        /// <summary>
        /// 窗体加载时调用，子类据权限显示或隐藏功能。
        /// </summary>
        public virtual void CheckPermission()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            CheckPermission();
            base.OnLoad(e);
        }
    }
}
