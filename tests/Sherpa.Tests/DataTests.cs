using System.IO;
using Sherpa.Data;
using Xunit;

namespace Sherpa.Tests
{
    public class DataTests
    {
        [Fact]
        public void CreateDatabaseRefusesMissingFolder()
        {
            var root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(root);
            Assert.Throws<DirectoryNotFoundException>(() => RoutesLibrary.CreateDatabase(root));
        }
    }
}
