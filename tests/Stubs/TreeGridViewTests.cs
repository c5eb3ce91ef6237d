using System.Drawing;
using System.Windows.Forms;
using AdvancedDataGridView;
using Xunit;

namespace IDManager.Tests.Stubs
{
    public class TreeGridViewTests
    {
        // Builds the tree the way the ConfigTable views do (group nodes, value nodes with their own
        // cell, ExpandNode level by level) in a shown form, and checks which rows the grid holds.
        [Fact]
        public void NodesShowInTreeOrderAndExpandUnderTheirParent()
        {
            using (var form = new Form())
            {
                var grid = new TreeGridView { Dock = DockStyle.Fill };
                grid.Columns.Add(new TreeGridColumn { Name = "Column1", DefaultNodeImage = null });
                grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Column2" });
                form.Controls.Add(grid);
                form.Show();

                TreeGridNode group = grid.Nodes.Add("Group");
                group.ReadOnly = true;
                group.DefaultCellStyle.BackColor = Color.LightGray;
                var combo = new DataGridViewComboBoxCell();
                combo.Items.AddRange("A", "B");
                TreeGridNode item = group.Nodes.AddCellCtrl("Item", combo);
                TreeGridNode sub = group.Nodes.Add("Sub");
                sub.Nodes.AddCellCtrl("Deep", new DataGridViewTextBoxCell());
                grid.Nodes.AddCellCtrl("Top", new DataGridViewTextBoxCell());
                Application.DoEvents();

                // Only top-level nodes show until their parent is expanded.
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("Group", grid.Rows[0].Cells[0].Value);
                Assert.Equal("Top", grid.Rows[1].Cells[0].Value);

                grid.ExpandNode(group);
                grid.ExpandNode(sub);
                Application.DoEvents();
                Assert.Equal(new object[] { "Group", "Item", "Sub", "Deep", "Top" }, Values(grid));
                Assert.Same(item, grid.Rows[1]);
                Assert.Same(combo, grid.Rows[1].Cells[1]);
                Assert.True(grid.Rows[0].ReadOnly);

                // A node added under an expanded parent shows at the end of that parent's rows.
                group.Nodes.Add("Late");
                Assert.Equal(new object[] { "Group", "Item", "Sub", "Deep", "Late", "Top" }, Values(grid));
                grid.Refresh();
            }
        }

        private static object[] Values(DataGridView grid)
        {
            var values = new object[grid.Rows.Count];
            for (int i = 0; i < values.Length; i++) values[i] = grid.Rows[i].Cells[0].Value;
            return values;
        }
    }
}
