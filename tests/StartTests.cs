using System.Collections;
using System.Windows.Forms;
using ISOPGL;
using Xunit;

namespace PelriVel.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensBorderlessWindowWithScrambledCube()
        {
            frmMain f = Ui.Start();
            try
            {
                Assert.Equal(FormBorderStyle.None, f.FormBorderStyle);
                Assert.NotNull(Ui.Get<PictureBox>(f, "picTop").Image);
                Assert.NotNull(Ui.Get<PictureBox>(f, "picBottom").Image);
                Assert.NotNull(Ui.Get<PictureBox>(f, "picExit").Image);
                Assert.True(Ui.Get<Panel>(f, "pnlRight").Visible);
                Assert.Equal(27, Ui.Get<GL3D>(f, "ty").RootObject.Objects.Count);
                Assert.NotEmpty(Ui.Get<IList>(f, "DoList"));
                Assert.True(Ui.Get<Button>(f, "btnUndo").Enabled);
                Assert.True(Ui.Get<Button>(f, "btnReset").Enabled);
            }
            finally
            {
                f.Close();
            }
        }
    }
}
