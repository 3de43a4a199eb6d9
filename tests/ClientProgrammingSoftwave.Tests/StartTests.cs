/*
 * Checks through xUnit that a freshly reset main window shows the default tree, text fields and
 * status bar, and that MainForm.deviceInfoChange sets the static frequency limits and zone size
 * for each model and index. Both tests read and write static fields on MainForm, so the second one
 * restores index 3, which gives the 400-480 range the first test expects.
 */
using System;
using System.Windows.Forms;
using ClientProgrammingSoftwave;
using Xunit;

namespace ClientProgrammingSoftwave.Tests
{
    /// <summary>
    /// Tests in one xUnit collection are not run in parallel with each other, which matters because
    /// they share the window and MainForm's statics.
    /// </summary>
    [Collection("MainForm")]
    public class StartTests
    {
        readonly MainWindow w;
        public StartTests(MainWindow w) { this.w = w; }

        [Fact]
        public void MainWindowOpensWithTheDefaultConfiguration()
        {
            // Resets the window first so earlier tests cannot leave a different tree behind.
            w.New();
            var root = w.Ui(() => w.Get<TreeView>("treeView1").Nodes[0]);
            Assert.Equal("DORRONOR-666D", w.Ui(() => root.Text));
            Assert.Equal(new[] { "设备信息", "通用设置", "信道信息", "数字服务", "扫描信息" },
                w.Ui(() => new[] { root.Nodes[0].Text, root.Nodes[1].Text, root.Nodes[2].Text, root.Nodes[3].Text, root.Nodes[4].Text }));
            Assert.Equal(1, w.Ui(() => root.Nodes[2].Nodes.Count));
            Assert.Equal(1, w.Ui(() => root.Nodes[2].Nodes[0].Nodes.Count));
            Assert.True(w.Ui(() => root.IsExpanded));
            Assert.Equal("400-480MHz", w.Ui(() => w.Get<TextBox>("textBox_FreqRange").Text));
            Assert.Equal("V2.01.01", w.Ui(() => w.Get<TextBox>("textBox_SoftwareVersion").Text));
            Assert.Equal("  端口：" + MainForm.comPort + "  ", w.Ui(() => w.Get<ToolStripStatusLabel>("toolStripStatusLabel_COM").Text));
            // Only the date prefix is compared, because the time part keeps changing.
            Assert.StartsWith("  " + DateTime.Now.ToString("yyyy-MM-dd"), w.Ui(() => w.Get<ToolStripStatusLabel>("toolStripStatusLabel_Time").Text));
        }

        [Fact]
        public void DeviceInfoChangeSetsTheFrequencyLimits()
        {
            try
            {
                // Row i holds the expected minimum and maximum for index i, for example index 3
                // gives 400 and 480.
                int[,] limits = { { 136, 174 }, { 220, 250 }, { 350, 390 }, { 400, 480 }, { 450, 520 } };
                for (int i = 0; i < 5; i++)
                {
                    Assert.True(MainForm.deviceInfoChange("DORRONOR-666D", i));
                    Assert.Equal(new[] { limits[i, 0], limits[i, 1] }, new[] { MainForm.FREQ_MIN, MainForm.FREQ_MAX });
                    Assert.Equal(MainForm.ZONE_SIZE_MAX, MainForm.ZONE_SIZE);
                }
                // A different model string makes the call return false and sets ZONE_SIZE to 2.
                Assert.False(MainForm.deviceInfoChange("DORRONOR-511", 0));
                Assert.Equal(2, MainForm.ZONE_SIZE);
                // Index 5 lies past the five rows, so the call returns false, and the limits are
                // then expected to read 400 and 480.
                Assert.False(MainForm.deviceInfoChange("DORRONOR-666D", 5));
                Assert.Equal(new[] { 400, 480 }, new[] { MainForm.FREQ_MIN, MainForm.FREQ_MAX });
            }
            finally
            {
                // Runs even when an assertion fails, putting the statics back to index 3 for the
                // other tests.
                MainForm.deviceInfoChange("DORRONOR-666D", 3);
            }
        }
    }
}
