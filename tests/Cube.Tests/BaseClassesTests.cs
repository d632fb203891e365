using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cube.Controls;
using Cube.Masks;
using Cube.Masks.SubMasks;
using Cube.User;
using Xunit;

namespace Cube.Tests
{
    public class BaseClassesTests : TestBase
    {
        [Fact]
        public void CompactModeCentresTheSubMaskOverTheMaskUntilItCloses()
        {
            EmailAccountsMask mask = Host(new EmailAccountsMask());
            Click(Button(mask, "New"));

            AddEmailAccountMask sub = All<AddEmailAccountMask>(mask).Single();
            Assert.Same(mask, sub.Parent);
            Assert.Equal(new Point((mask.Width - sub.Width) / 2, (mask.Height - sub.Height) / 2), sub.Location);

            Close(sub);
            Assert.True(sub.IsDisposed);
            Assert.Empty(All<AddEmailAccountMask>(mask));
        }
    }
}
