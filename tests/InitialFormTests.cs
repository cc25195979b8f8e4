/*
 * xUnit tests that drive InitialForm through its named controls. They check the grid, the notice
 * label and the PST written into a temporary folder that each test creates and then deletes. The
 * form keeps its state in static Commom fields, so each test sets every input it relies on.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CommonValues;
using WindowsFormsApplication1;
using Xunit;

namespace Tests
{
    public class InitialFormTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public InitialFormTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void Start_view_then_convert_fills_the_grid_and_saves_Ps0()
        {
            using (InitialForm form = new InitialForm())
            {
                form.Show();
                // rbView is checked first so that checking rbViewThenConvert, already checked by
                // default, really changes and raises CheckedChanged.
                Find<TextBox>(form, "txtSource").Text = PS_Convertion_typesTests.WriteStore(folder, 120);
                Find<TextBox>(form, "txtDestination").Text = folder;
                Find<RadioButton>(form, "rbView").Checked = true;
                Find<RadioButton>(form, "rbViewThenConvert").Checked = true;
                Find<Button>(form, "btnStart").PerformClick();
                DataGridView grid = Find<DataGridView>(form, "dgvMessages");
                // The worker's completion is delivered through the message loop, so events are
                // pumped for up to about 5 seconds (500 times 10 ms) until the grid is bound.
                for (int i = 0; i < 500 && grid.DataSource == null; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }

                // 120 Inbox messages plus Sent's one; Old's message is not loaded, and the grid
                // has no new-row line.
                Assert.Equal(121, grid.Rows.Count);
                Assert.True(File.Exists(Path.Combine(folder, "Ps0.pst")));
            }
        }

        [Fact]
        public void Convert_to_a_missing_folder_shows_the_error_instead_of_crashing()
        {
            using (InitialForm form = new InitialForm())
            {
                form.Show();
                Find<TextBox>(form, "txtSource").Text = PS_Convertion_typesTests.WriteStore(folder, 1);
                Find<TextBox>(form, "txtDestination").Text = Path.Combine(folder, "missing");
                Find<RadioButton>(form, "rbConvert").Checked = true;
                Find<Button>(form, "btnStart").PerformClick();

                Assert.Contains(Path.Combine(folder, "missing", "Ps0.pst"), Find<Label>(form, "lblNotification").Text);
            }
        }

        [Fact]
        public void Start_with_no_source_changes_nothing()
        {
            // Static state left by earlier tests is cleared, so a PstData that is still null shows
            // that Start read nothing.
            Commom.SourcePath = null;
            Commom.PstData = null;
            using (InitialForm form = new InitialForm())
            {
                form.Show();
                Find<Button>(form, "btnStart").PerformClick();

                Assert.Null(Commom.PstData);
                Assert.Equal("Select the source file.", Find<Label>(form, "lblNotification").Text);
            }
        }
    }
}
