/*
 * Tests what a fresh Form1 shows when no job file exists: the version date in the title, a start
 * entry in the log and a single placeholder recipient.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TelvoLor.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_zeigt_Versionsdatum_protokolliert_und_nimmt_Platzhalteradresse()
        {
            using (var Ordner = new TestOrdner())
            using (var Fenster = new Form1())
            {
                Assert.Contains("Versionsdatum: 01.04.23 06:41", Fenster.Text);
                Assert.Contains("TelvoLor gestartet", Ordner.Protokoll());
                var Liste = (ListBox)Fenster.Controls.Find("lstEmpfaenger", true)[0];
                Assert.Equal(new object[] { "testpostfach@firma.example" }, Liste.Items.Cast<object>());
            }
        }
    }
}
