/*
 * Shows the main window once for each language setting on a new database, checks that it is an MDI
 * container with the title for that language, and then sets the language back to English for the
 * tests that follow.
 */
using System.Windows.Forms;
using draneRio;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace draneRio.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowShowsItsTitleInTheLanguageSetting()
        {
            Support.UseNewDatabase();
            foreach (var language in new[] { "eng", "tr" })
            {
                frmMain._languageSetting = language;
                using (var main = new frmMain())
                {
                    main.Show();
                    // DoEvents lets the shown window handle its pending messages before its Text
                    // is read.
                    Application.DoEvents();
                    Assert.True(main.IsMdiContainer);
                    Assert.Equal(language == "eng" ? "LANVOZA Modbus Studio - Main Window" : "LANVOZA Modbus Studio - Ana Pencere", main.Text);
                }
            }
            frmMain._languageSetting = "eng";
        }
    }
}
