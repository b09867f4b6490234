/*
 * Checks that I3000SDK.SDK.RestoreFiles puts an I3000.dll into a given folder, with bytes chosen
 * by whether the test runs as a 64-bit process.
 */
using System.IO;
using Xunit;

namespace Tests
{
    public class SdkTests
    {
        [Fact]
        public void RestoreFiles_CopiesTheFilesOfTheProcessArchitecture()
        {
            // A random name under the temp path gives each run a new, empty folder.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);

            I3000SDK.SDK.RestoreFiles(folder);

            byte[] expected = System.Environment.Is64BitProcess ? new byte[] { 0, 6, 4 } : new byte[] { 0, 3, 2 };
            Assert.Equal(expected, File.ReadAllBytes(Path.Combine(folder, "I3000.dll")));
        }
    }
}
