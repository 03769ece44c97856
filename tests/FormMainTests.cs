using System.Windows.Forms;
using Xunit;

namespace Cataloger.Tests {
    public class FormMainTests {
        /// <summary>
        /// Start: the main window as Program.Main creates it, icon read from its resources.
        /// </summary>
        [Fact]
        public void StartCreatesMainWindowWithItsIcon () {
            using (FormMain form = new FormMain ()) {
                Assert.Equal ("Cataloger", form.Text);
                Assert.Equal (16, form.Icon.Width);
            }
        }
    }
}
