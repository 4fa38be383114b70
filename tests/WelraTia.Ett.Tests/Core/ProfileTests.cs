using System.Collections.Generic;
using System.IO;
using Xunit;
using ZALNOVIO.ETT.Profile;

namespace WelraTia.Ett.Tests.Core
{
    public class ProfileTests
    {
        // Stored as MainLogic.FillLastLoadedProjects does: the list rewritten under numbered keys.
        [Fact]
        public void ProfileKeepsRecentProjectsInOrder()
        {
            ETTProfile p = ETTProfile.Instance;
            p.SetStringList("LAST_OPEN_PROJECTS", "LAST_OPEN_PROJECTS", new List<string> { "a.dmxgw3", "b.dmxgw3", "c.dmxgw3", "d.dmxgw3" });
            List<string> moved = new List<string> { "a.dmxgw3", "c.dmxgw3", "d.dmxgw3", "b.dmxgw3" };
            p.SetStringList("LAST_OPEN_PROJECTS", "LAST_OPEN_PROJECTS", moved);

            Assert.Equal(moved, p.GetStringList("LAST_OPEN_PROJECTS"));
            Assert.Contains("LAST_OPEN_PROJECTS3", File.ReadAllText(p.FilePath));
        }
    }
}
