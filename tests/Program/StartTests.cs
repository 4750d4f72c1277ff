/*
 * Drives the program's sign-in and its product model list through the test harness, checking the
 * login state that Config holds and the grid that the model form fills and filters.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PrintBarcode;
using Xunit;

namespace Tests.Program
{
    public class StartTests
    {
        [Fact]
        public void SignInSetsTheUserAndRefusesAWrongPassword()
        {
            // An empty result means sign-in produced no messages, and only after that are
            // Config.LoginUser and LoginCustomer expected to be set.
            Assert.Empty(Harness.SignIn("admin"));
            Assert.Equal("admin", Config.LoginUser.UserName);
            Assert.NotNull(Config.LoginCustomer);

            // A wrong password returns exactly one error message and leaves Config.LoginUser null,
            // even though a user was signed in just before.
            Assert.Equal(new[] { "用户名或密码错误！" }, Harness.SignIn("admin", "wrong"));
            Assert.Null(Config.LoginUser);
        }

        [Fact]
        public void ModelListShowsTheUsersModelsAndFilters()
        {
            Harness.SignIn("admin");
            using (ProductModelForm form = Harness.Open(new ProductModelForm()))
            {
                DataGridView grid = Harness.Field<DataGridView>(form, "dgvBasicData");
                Assert.True(grid.Rows.Count > 1);
                string first = grid["ProductModelName", 0].Value.ToString();
                Harness.Field<TextBox>(form, "tbFind").Text = first;
                // Querying by the first row's model name must keep at least that row, and every
                // row left must contain the name.
                Harness.Click(form, "btnQuery_Click");
                Assert.False(grid.Columns["CustomFlag"].Visible);
                Assert.True(grid.Rows.Count > 0);
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Contains(first, r.Cells["ProductModelName"].Value.ToString()));
            }
        }
    }
}
