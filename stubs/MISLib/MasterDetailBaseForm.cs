// Stands in for MISLib.BaseClass.MasterDetailBaseForm, the master/detail form of the maker's own
// form library, which is not available: BaseInfoForm plus the detail list gpDetailedData/dgvDetailedData.
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace MISLib.BaseClass
{
    public class MasterDetailBaseForm : BaseInfoForm
    {
        protected GroupPanel gpDetailedData;
        protected DataGridViewX dgvDetailedData;

        public MasterDetailBaseForm()
        {
            dgvDetailedData = new DataGridViewX();
            dgvDetailedData.Name = "dgvDetailedData";
            dgvDetailedData.Dock = DockStyle.Fill;
            dgvDetailedData.AllowUserToAddRows = false;
            dgvDetailedData.AllowUserToDeleteRows = false;
            dgvDetailedData.ReadOnly = true;
            gpDetailedData = new GroupPanel();
            gpDetailedData.Name = "gpDetailedData";
            gpDetailedData.Dock = DockStyle.Bottom;
            gpDetailedData.Height = 174;
            gpDetailedData.Controls.Add(dgvDetailedData);
            Controls.Add(gpDetailedData);
        }
    }
}
