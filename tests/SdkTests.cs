using System.IO;
using Xunit;

namespace Tests
{
    public class SdkTests
    {
        [Fact]
        public void RestoreFiles_CopiesThe32BitFilesWhenTheRegistryNamesNoProcessor()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);

            I3000SDK.SDK.RestoreFiles(folder);

            Assert.Equal(new byte[] { 0, 3, 2 }, File.ReadAllBytes(Path.Combine(folder, "I3000.dll")));
        }
    }
}
