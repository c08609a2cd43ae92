/*
 * Checks that a new SerialsForm lists the saved series in its single ListBox, and that
 * ListBoxTransparent reports selection changes.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SerialsShuffler.Tests
{
    public class SerialsFormTests : AppDataTest
    {
        [Fact]
        public void StartListsEverySavedSeries()
        {
            Directory.CreateDirectory(SavedFolder);
            // A saved series file starts with its folder, and the list shows the file name "Lost".
            File.WriteAllText(Path.Combine(SavedFolder, "Lost"), Videos + "\n");

            using (SerialsForm form = new SerialsForm())
            {
                ListBox list = form.Controls.OfType<ListBox>().Single();
                Assert.Equal(new object[] { "Lost" }, list.Items.Cast<object>().ToArray());
            }
        }

        [Fact]
        public void SelectingASeriesTellsTheListeners()
        {
            using (ListBoxTransparent list = new ListBoxTransparent())
            {
                list.Items.Add("Lost");
                int raised = 0;
                list.SelectedIndexChanged += (sender, e) => raised++;

                list.SelectedIndex = 0;
                // Setting SelectedIndex raises SelectedIndexChanged exactly once.
                Assert.Equal(1, raised);
            }
        }
    }
}
