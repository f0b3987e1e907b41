/*
 * Tests CManagedResource against small .resources files written at test time, covering lookup by
 * key, re-adding and conflicting files, and a missing file. They also check that ZwCustomRes finds
 * nothing without its OEM file, and that the embedded title strings take a version. Each test
 * builds its own resource object, and the files sit in the working folder under relative names.
 */
using System.Drawing;
using System.IO;
using System.Resources;
using Xunit;
using ZwActivation.Properties;
using ZwAuthBase;
using ZwAuthHelpTools;

namespace ZwAuth.Tests
{
    /// <summary>
    /// CManagedResource upper-cases the path it is given, so the files are upper-case names in
    /// the working folder.
    /// </summary>
    public class ResourceTests
    {
        static string WriteResources(string strFile, string strKey, object value)
        {
            // Disposing the writer is what writes the file out, so the path is returned only once
            // the file is complete and AddResourceFile can read it.
            using (ResourceWriter writer = new ResourceWriter(strFile))
            {
                writer.AddResource(strKey, value);
            }
            return strFile;
        }

        [Fact]
        public void StringsAreFoundByKeyAndEmptyOrUnknownKeysGiveNull()
        {
            CManagedResource res = new CManagedResource();
            Assert.True(res.AddResourceFile(WriteResources("KEYS.RESOURCES", "7001", "Title")));

            // A string entry comes back even though an image type is requested.
            Assert.Equal("Title", res.GetResource("7001", EnumResourceType.ER_IMAGE, Size.Empty));
            Assert.Null(res.GetResource("", EnumResourceType.ER_IMAGE, Size.Empty));
            Assert.Null(res.GetResource("7002", EnumResourceType.ER_IMAGE, Size.Empty));
        }

        [Fact]
        public void SameFileTwiceIsReadOnceAndAKeyOfAnotherFileFailsEachTime()
        {
            CManagedResource res = new CManagedResource();
            Assert.True(res.AddResourceFile(WriteResources("FIRST.RESOURCES", "7001", "first")));
            // Adding an already loaded path again still reports success.
            Assert.True(res.AddResourceFile("FIRST.RESOURCES"));

            string strSecond = WriteResources("SECOND.RESOURCES", "7001", "second");
            // A second file with the same key is refused on every attempt, and the first file's
            // value stays in place.
            Assert.False(res.AddResourceFile(strSecond));
            Assert.False(res.AddResourceFile(strSecond));
            Assert.Equal("first", res.GetResource("7001", EnumResourceType.ER_IMAGE, Size.Empty));
        }

        [Fact]
        public void MissingFileFailsAndFindsNothing()
        {
            CManagedResource res = new CManagedResource();
            Assert.False(res.AddResourceFile("MISSING.RESOURCES"));
            Assert.Null(res.GetResource("7001", EnumResourceType.ER_IMAGE, Size.Empty));
        }

        [Fact]
        public void WithoutOemFileEveryLookupGivesNull()
        {
            // Precondition: with an OEM file beside the test binaries, the lookups below could
            // return values.
            Assert.False(File.Exists(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, ZwCustomRes.g_strOemFile)));
            ZwCustomRes oemRes = new ZwCustomRes();

            Assert.Null(oemRes.GetOEMString(((int)ZwCustomRes.ZwOemRes.IDS_ZWCAD_OEM_AUTHDIALOG_LICSTATE_TITLE).ToString()));
            Assert.Null(oemRes.GetOEMIcon("IDI_ZWCAD_OEM_AUTHDIALOG_TITLE_LOGO", new Size(48, 48)));
        }

        [Fact]
        public void EmbeddedStringsResolveAndTheTitleTakesTheVersion()
        {
            // Each title is a format string whose placeholder receives the version.
            Assert.Equal("License State 1.2.3", string.Format(ZwAuthResources.ID_LicenseState_Title, "1.2.3"));
            Assert.Equal("Repair License 1.2.3", string.Format(ZwAuthResources.ID_Repair_Title, "1.2.3"));
        }
    }
}
