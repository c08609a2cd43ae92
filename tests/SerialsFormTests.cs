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
            File.WriteAllText(Path.Combine(SavedFolder, "Lost"), Videos + "\n");

            using (SerialsForm form = new SerialsForm())
            {
                ListBox list = form.Controls.OfType<ListBox>().Single();
                Assert.Equal(new object[] { "Lost" }, list.Items.Cast<object>().ToArray());
            }
        }
    }
}
