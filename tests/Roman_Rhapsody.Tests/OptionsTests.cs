/*
 * Tests the Options dialog, which is opened through the main form's menu handler, and how stored
 * settings shape the next start. The Options helper answers the dialog and checks its category
 * tree. It hands the General and UI panels to a callback and then closes the dialog with the given
 * result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OptionsFormDemo;
using Roman_Rhapsody.Properties;
using RomanRhapsody.RTaskListControl;
using Xunit;

namespace Roman_Rhapsody.Tests
{
    public class OptionsTests : IDisposable
    {
        public void Dispose()
        {
            // xUnit calls Dispose after each test, and the tests write to Settings.Default, so
            // resetting keeps the changed options out of later tests.
            Settings.Default.Reset();
        }

        private static void Options(RRMainForm form, DialogResult answer, Action<RGeneralPanel, RUIPanel> change)
        {
            Helpers.Answer("Options", dialog =>
            {
                TreeNode preferences = Helpers.Field<TreeView>(dialog, "categories").Nodes[0];
                Assert.Equal("Preferences: General, UI", preferences.Text + ": " + string.Join(", ", Helpers.Titles(preferences)));
                // Each category node carries its panel in Tag, with General first and UI second.
                change((RGeneralPanel)preferences.Nodes[0].Tag, (RUIPanel)preferences.Nodes[1].Tag);
                dialog.DialogResult = answer;
            }, () => Helpers.Call(form, "optionsMenuItem_Click", form, EventArgs.Empty));
        }

        [Fact]
        public void OKStoresTheOptionsAndTheDialogShowsThemAgain_CancelStoresNothing()
        {
            Helpers.FreshHome();
            using (RRMainForm form = Helpers.Start())
            {
                Options(form, DialogResult.OK, (general, ui) =>
                {
                    general.StartPageAddress = "http://example.org/";
                    general.ShowStartPageOnStart = false;
                    ui.ColorSchemeIndex = 1;
                    ui.ShowGridBetweenTasks = true;
                    ui.CompactModeByDefault = true;
                });
                // Reloading drops any in-memory values, so the second dialog can show only what OK
                // saved.
                Settings.Default.Reload();
                Options(form, DialogResult.Cancel, (general, ui) =>
                {
                    Assert.Equal("http://example.org/ False 1 True True", general.StartPageAddress + " " +
                        general.ShowStartPageOnStart + " " + ui.ColorSchemeIndex + " " + ui.ShowGridBetweenTasks + " " + ui.CompactModeByDefault);
                    // These changes are made under Cancel, and the final assertion shows that none
                    // of them were stored.
                    general.StartPageAddress = "changed";
                    ui.ColorSchemeIndex = 3;
                    ui.ShowGridBetweenTasks = false;
                });
            }
            Settings.Default.Reload();
            // The UI panel's ColorSchemeIndex of 1 is stored as ColorScheme 2.
            Assert.Equal("http://example.org/ False 2 True True", Settings.Default.StartPageAddress + " " + Settings.Default.ShowStartPageOnStart +
                " " + Settings.Default.ColorScheme + " " + Settings.Default.ShowGridBetweenTasks + " " + Settings.Default.CompactTaskViewByDefault);
        }

        [Fact]
        public void AtTheNextStartTheTreeTheGridAndTheRowsFollowTheOptions()
        {
            string db = Helpers.FreshHome();
            Helpers.Source(db, "Home").Disconnect();
            Helpers.AddTask(db, 1, "Buy milk", "shop", 5);
            Helpers.AddTask(db, 1, "Fix door", "diy", 0);
            // Settings are written before Start so the form reads them at startup.
            Settings.Default.ColorScheme = 2;
            Settings.Default.ShowGridBetweenTasks = true;
            Settings.Default.CompactTaskViewByDefault = true;
            using (RRMainForm form = Helpers.Start())
            {
                TreeView tree = Helpers.Tree(form);
                Assert.Equal(new[] { Color.MistyRose, Color.DarkRed }, new[] { tree.BackColor, tree.ForeColor });
                List<RTaskControl> rows = Helpers.Rows(Helpers.DoubleClick(form, tree.Nodes[0].Nodes[0].Nodes[0]));
                // In compact mode a row is 23 pixels high, and the grid leaves a 1-pixel gap
                // between the bottom of one row and the top of the next.
                Assert.Equal(new[] { 23, 1 }, new[] { rows[0].Height, rows[1].Top - rows[0].Bottom });
            }
        }
    }
}
