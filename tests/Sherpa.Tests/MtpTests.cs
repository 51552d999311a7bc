using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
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

        static void Write(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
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

        // J11 и J12: проект на планшет (новый проект через ViewMtpTree) и обратно (найденный проект)
        [Fact]
        public void CopyProjectToTabletAndBack()
        {
            var root = NewTablets();
            var win = NewDir();
            Write(win + "/config.xml", "<config/>");
            Write(win + "/BASE/db/routes2.sqlite", "db");
            Write(win + "/BASE/images/a.jpg", "a");
            Write(win + "/BASE/images/a_thm.jpg", "a_thm");
            Write(win + "/Rasters/r1.tlbmp", "r1");

            // как ExecuteCopyToTabletOperationButton_Click
            var vmt = new ViewMtpTree(true, "P1");
            Assert.Equal("P1", vmt.NewProjectTextBox.Text);
            OK(vmt);
            Assert.Equal(DialogResult.OK, vmt.DialogResult);
            var mtp = vmt.MyProject;
            mtp.CopyToMtp(win, MtpSherpaFolder.ElType.Config, "", MtpSherpaFolder.RefreshMtpFolderMode.None);
            mtp.CopyToMtp(win, MtpSherpaFolder.ElType.Db, "", MtpSherpaFolder.RefreshMtpFolderMode.None);
            foreach (var r in mtp.winFileList(win, MtpSherpaFolder.ElType.Raster))
                mtp.CopyToMtp(win, MtpSherpaFolder.ElType.Raster, r, MtpSherpaFolder.RefreshMtpFolderMode.None);
            foreach (var i in mtp.winFileList(win, MtpSherpaFolder.ElType.Image))
                mtp.CopyToMtp(win, MtpSherpaFolder.ElType.Image, i, MtpSherpaFolder.RefreshMtpFolderMode.None);
            Assert.Equal("Tab1#Card --> P1", mtp.MyPath);
            mtp.Disconnect();
            var tab = Path.Combine(root, "Tab1", "Card", Files, "P1");
            Assert.Equal("db", File.ReadAllText(tab + "/BASE/db/routes2.sqlite"));
            Assert.True(File.Exists(tab + "/BASE/images/a_thm.jpg"));
            Assert.True(File.Exists(tab + "/Rasters/r1.tlbmp"));

            // как ExecuteCopyFromTabletOperationButton_Click (с растрами)
            vmt = new ViewMtpTree(false, "");
            vmt.NewProjectTextBox.Text = "P1";
            OK(vmt);
            mtp = vmt.MyProject;
            var back = NewDir();
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "StartProject", "Styles"));
            MtpSherpaFolder.winCreateFolders(back);
            mtp.CopyFromMtp(back, MtpSherpaFolder.ElType.Config, "");
            mtp.CopyFromMtp(back, MtpSherpaFolder.ElType.Db, "");
            foreach (var i in mtp.FileList(MtpSherpaFolder.ElType.Image))
                mtp.CopyFromMtp(back, MtpSherpaFolder.ElType.Image, i);
            foreach (var r in mtp.FileList(MtpSherpaFolder.ElType.Raster))
                mtp.CopyFromMtp(back, MtpSherpaFolder.ElType.Raster, r);
            mtp.Disconnect();
            Assert.Equal("<config/>", File.ReadAllText(back + "/config.xml"));
            Assert.Equal("db", File.ReadAllText(back + "/BASE/db/routes2.sqlite"));
            Assert.Equal("a_thm", File.ReadAllText(back + "/BASE/images/a_thm.jpg"));
            Assert.Equal("r1", File.ReadAllText(back + "/Rasters/r1.tlbmp"));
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
