// Stands in for MISLib.BaseClass.BaseInfoForm, the list form of the maker's own form library,
// which is not available: toolbar barNavigation, query panel gpQueryCondition with btnQuery, and
// the list gpBasicData/dgvBasicData, with virtual handlers for the tools and the list's cell click.
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace MISLib.BaseClass
{
    public class BaseInfoForm : BaseForm
    {
        protected Bar barNavigation;
        protected ButtonItem toolIncrease;
        protected ButtonItem toolModify;
        protected ButtonItem toolDelete;
        protected ButtonItem toolVerify;
        protected ButtonItem toolOppVerify;
        protected ButtonItem toolPrint;
        protected ButtonItem toolRefresh;
        protected ButtonItem toolMoveUp;
        protected ButtonItem toolMoveDown;
        protected ButtonItem toolClose;
        protected GroupPanel gpQueryCondition;
        protected ButtonX btnQuery;
        protected GroupPanel gpBasicData;
        protected DataGridViewX dgvBasicData;

        public BaseInfoForm()
        {
            barNavigation = new Bar();
            toolIncrease = NewTool("toolIncrease", "新增");
            toolModify = NewTool("toolModify", "修改");
            toolDelete = NewTool("toolDelete", "删除");
            toolVerify = NewTool("toolVerify", "审核");
            toolOppVerify = NewTool("toolOppVerify", "反审核");
            toolPrint = NewTool("toolPrint", "打印");
            toolRefresh = NewTool("toolRefresh", "刷新");
            toolMoveUp = NewTool("toolMoveUp", "上移");
            toolMoveDown = NewTool("toolMoveDown", "下移");
            toolClose = NewTool("toolClose", "关闭");
            barNavigation.Name = "barNavigation";
            barNavigation.Dock = DockStyle.Top;
            barNavigation.Items.AddRange(new BaseItem[] { toolIncrease, toolModify, toolDelete, toolVerify, toolOppVerify,
                toolPrint, toolRefresh, toolMoveUp, toolMoveDown, toolClose });

            btnQuery = new ButtonX();
            btnQuery.Name = "btnQuery";
            btnQuery.Text = "查询";
            btnQuery.Size = new System.Drawing.Size(75, 23);
            gpQueryCondition = new GroupPanel();
            gpQueryCondition.Name = "gpQueryCondition";
            gpQueryCondition.Dock = DockStyle.Top;
            gpQueryCondition.Height = 115;
            gpQueryCondition.Controls.Add(btnQuery);

            dgvBasicData = new DataGridViewX();
            dgvBasicData.Name = "dgvBasicData";
            dgvBasicData.Dock = DockStyle.Fill;
            dgvBasicData.AllowUserToAddRows = false;
            dgvBasicData.AllowUserToDeleteRows = false;
            dgvBasicData.ReadOnly = true;
            dgvBasicData.MultiSelect = false;
            dgvBasicData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gpBasicData = new GroupPanel();
            gpBasicData.Name = "gpBasicData";
            gpBasicData.Dock = DockStyle.Fill;
            gpBasicData.Controls.Add(dgvBasicData);

            // 后加入的先停靠：工具栏在最上，查询区其次，列表填满其余部分。
            Controls.Add(gpBasicData);
            Controls.Add(gpQueryCondition);
            Controls.Add(barNavigation);

            // toolRefresh 由子类的设计器连接。
            toolIncrease.Click += new EventHandler(this.toolIncrease_Click);
            toolModify.Click += new EventHandler(this.toolModify_Click);
            toolPrint.Click += new EventHandler(this.toolPrint_Click);
            toolClose.Click += new EventHandler(this.toolClose_Click);
            dgvBasicData.CellClick += new DataGridViewCellEventHandler(this.OndgvBasicData_CellClick);
        }

        private static ButtonItem NewTool(string name, string text)
        {
            ButtonItem item = new ButtonItem();
            item.Name = name;
            item.Text = text;
            return item;
        }

        protected virtual void toolIncrease_Click(object sender, EventArgs e)
        {
        }

        protected virtual void toolModify_Click(object sender, EventArgs e)
        {
        }

        protected virtual void toolPrint_Click(object sender, EventArgs e)
        {
        }

        protected virtual void toolRefresh_Click(object sender, EventArgs e)
        {
        }

        private void toolClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected virtual void OndgvBasicData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
    }
}
