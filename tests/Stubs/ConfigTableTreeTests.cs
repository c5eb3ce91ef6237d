using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AdvancedDataGridView;
using Xunit;

namespace IDManager.Tests.Stubs
{
    public class ConfigTableTreeTests
    {
        // A reader's configuration table as UCMainReader makes it, shown in a form: the tree grid
        // holds its group and value nodes as rows in tree order, three levels expanded, group rows
        // read-only and grey, value rows with the cell the view made for them.
        [Fact]
        public void ConfigTableShowsItsNodesAsAnExpandedTree()
        {
            using (var form = new Form())
            {
                var table = new IDManager.View.ConfigTable.VS600.ConfigTableView { Dock = DockStyle.Fill };
                form.Controls.Add(table);
                form.Show();
                Application.DoEvents();

                var expected = new List<TreeGridNode>();
                Walk(table.Nodes, 1, expected);
                Assert.True(expected.Count > table.Nodes.Count);
                Assert.Equal(expected, table.Rows.Cast<DataGridViewRow>());

                TreeGridNode group = table.Nodes[0];
                Assert.True(group.ReadOnly);
                Assert.Equal(Color.LightGray, group.DefaultCellStyle.BackColor);
                Assert.IsType<DataGridViewComboBoxCell>(table.Rows[1].Cells[1]);
                Assert.Same(group.Nodes[0], table.Rows[1]);
            }
        }

        // The view expands three levels, so the children of nodes down to level 3 show.
        private static void Walk(IEnumerable<TreeGridNode> nodes, int level, List<TreeGridNode> rows)
        {
            foreach (TreeGridNode node in nodes)
            {
                rows.Add(node);
                if (level <= 3)
                    Walk(node.Nodes, level + 1, rows);
            }
        }
    }
}
