using System;
using System.IO;
using System.Reflection;
using SherpaProject;
using Xunit;

namespace Sherpa.Tests
{
    // Планшеты - подпапки папки SHERPA_MTP_ROOT (замена PortableDevices)
    public partial class MtpTests
    {
        const string Files = "Android/data/com.daldalix.sherpa/files";

        static string NewDir()
        {
            var d = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(d);
            return d;
        }

        // планшет Tab1 с картой Card (и внутренней памятью без папки Sherpa)
        static string NewTablets(bool withSherpaFolder = true)
        {
            var root = NewDir();
            Directory.CreateDirectory(Path.Combine(root, "Tab1", "Internal", "DCIM"));
            if (withSherpaFolder)
                Directory.CreateDirectory(Path.Combine(root, "Tab1", "Card", Files));
            Environment.SetEnvironmentVariable("SHERPA_MTP_ROOT", root);
            return root;
        }

        static void OK(ViewMtpTree v)
        {
            typeof(ViewMtpTree).GetMethod("OKButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(v, new object[] { null, EventArgs.Empty });
        }

        // нет планшета; планшет без папки Sherpa - сообщения окна выбора
        [Fact]
        public void NoTabletAndNoSherpaFolder()
        {
            Environment.SetEnvironmentVariable("SHERPA_MTP_ROOT", null);
            var vmt = new ViewMtpTree(false, "");
            Assert.Equal("Нет ни одного подключенного MTP-устройства", vmt.TabletLabel.Text);

            NewTablets(false);
            vmt = new ViewMtpTree(false, "");
            Assert.Equal("На устройстве нет законного места для проектов Sherpa", vmt.RootLabel.Text);
        }
    }
}
