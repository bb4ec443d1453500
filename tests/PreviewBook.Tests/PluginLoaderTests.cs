/*
 * Tests how PluginLoader registers attributed plugin classes, looks them up by guid and by type,
 * consults the feature service before registering, falls back to the PluginNotFound event, finds
 * assemblies through relative paths and hands out a record's lazily created service provider. Each
 * marker class carries its own guid, so registrations from different tests do not collide in the
 * loader's static tables, which keep entries from one test to the next.
 */
using System;
using System.IO;
using Cyrofen.GoldenGate.PluginCommon;
using Xunit;

namespace PreviewBook.Tests
{
    [PluginInfo("5B0E2C1A-7F3D-4E58-9A61-0C2D3E4F5A01", "Test")]
    public class RegisteredPlugin { }

    [PluginInfo("00000000-0000-0000-0000-000000000000", "Test")]
    public class EmptyGuidPlugin { }

    public class NoAttributePlugin { }

    [PluginInfo("5B0E2C1A-7F3D-4E58-9A61-0C2D3E4F5A02", "Test")]
    public class EnabledPlugin { }

    [PluginInfo("5B0E2C1A-7F3D-4E58-9A61-0C2D3E4F5A03", "Test")]
    public class DisabledPlugin { }

    [PluginInfo("5B0E2C1A-7F3D-4E58-9A61-0C2D3E4F5A04", "Test")]
    public class UnreportedPlugin { }

    [PluginInfo("5B0E2C1A-7F3D-4E58-9A61-0C2D3E4F5A05", "Found")]
    public class FoundByNamePlugin { }

    [PluginInfo("5B0E2C1A-7F3D-4E58-9A61-0C2D3E4F5A06", "Test", MediaServiceProviderType = typeof(TestMediaServiceProvider))]
    public class ProviderPlugin { }

    public class TestMediaServiceProvider : IMediaServiceProvider
    {
        public object GetService(IMediaItem item, Type mediaServiceType)
        {
            return null;
        }
    }

    /// <summary>
    /// PluginLoader's tables and PASMService are static: these tests share one class so that they run one at a time.
    /// </summary>
    public class PluginLoaderTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test and removes
        /// any feature double a previous test installed.
        /// </summary>
        public PluginLoaderTests()
        {
            PluginLoader.PASMService = null;
        }

        [Fact]
        public void RegisteringAClassRecordsItUnderItsGuidAndType()
        {
            Guid guid = new Guid("5B0E2C1A-7F3D-4E58-9A61-0C2D3E4F5A01");

            // With PASMService null, registration is not gated by a feature check and returns
            // true.
            Assert.True(PluginLoader.LoadMediaPluginToTable(typeof(RegisteredPlugin)));

            PluginTableRecord record = PluginLoader.LookupPluginRecordByGuid(guid);
            Assert.Equal(typeof(RegisteredPlugin), record.PluginType);
            Assert.Equal("Test", record.PluginCategory);
            Assert.Equal(guid, PluginLoader.LookupPluginGuidByType(typeof(RegisteredPlugin)));
        }

        [Fact]
        public void ClassesWithoutAUsableGuidAreRefused()
        {
            // Assert.Throws requires the exact type, so the loader must throw Exception itself and
            // not a subclass of it.
            Assert.Throws<Exception>(() => PluginLoader.LoadMediaPluginToTable(typeof(EmptyGuidPlugin)));
            Assert.Throws<Exception>(() => PluginLoader.LoadMediaPluginToTable(typeof(NoAttributePlugin)));
        }

        [Fact]
        public void PluginNotFoundAnswersForAnUnknownGuid()
        {
            Guid unknown = Guid.NewGuid();
            PluginTableRecord answer = new PluginTableRecord("Fallback", typeof(object), unknown);
            // The handler may fill the record through its ref parameter, and here it does so only
            // for the one unknown guid.
            PluginLoader.PluginNotFoundHandler handler = (Guid guid, ref PluginTableRecord outRecord) =>
            {
                if (guid == unknown)
                    outRecord = answer;
            };

            PluginLoader.PluginNotFound += handler;
            try
            {
                Assert.Same(answer, PluginLoader.LookupPluginRecordByGuid(unknown));
                // Passing false skips the PluginNotFound event, so the same unknown guid finds
                // nothing.
                Assert.Null(PluginLoader.LookupPluginRecordByGuid(unknown, false));
            }
            finally
            {
                PluginLoader.PluginNotFound -= handler;
            }
            Assert.Null(PluginLoader.LookupPluginRecordByGuid(unknown));
        }

        [Fact]
        public void OnlyPluginsTheFeatureServiceEnablesAreRegistered()
        {
            FeatureStatusDouble features = new FeatureStatusDouble();
            // Statuses are keyed by the guid string as written in each class's attribute;
            // UnreportedPlugin's guid has no entry, so FindFeatureStatus returns false for it.
            features.Statuses["5B0E2C1A-7F3D-4E58-9A61-0C2D3E4F5A02"] = ePASM_FEATURE_STATUS.ePCU_Enabled;
            features.Statuses["5B0E2C1A-7F3D-4E58-9A61-0C2D3E4F5A03"] = ePASM_FEATURE_STATUS.ePCU_Disabled;
            PluginLoader.PASMService = features;

            Assert.True(PluginLoader.LoadMediaPluginToTable(typeof(EnabledPlugin)));
            Assert.NotNull(PluginLoader.LookupPluginRecordByGuid(new Guid("5B0E2C1A-7F3D-4E58-9A61-0C2D3E4F5A02")));

            Guid disabled = new Guid("5B0E2C1A-7F3D-4E58-9A61-0C2D3E4F5A03");
            // A disabled feature makes registration return false and records nothing, so neither
            // lookup nor creation by guid finds the plugin; a guid with no status at all is
            // refused the same way.
            Assert.False(PluginLoader.LoadMediaPluginToTable(typeof(DisabledPlugin)));
            Assert.Null(PluginLoader.LookupPluginRecordByGuid(disabled));
            Assert.Null(PluginLoader.CreateMediaPluginByGuid(disabled));

            Assert.False(PluginLoader.LoadMediaPluginToTable(typeof(UnreportedPlugin)));
            Assert.Null(PluginLoader.LookupPluginRecordByGuid(new Guid("5B0E2C1A-7F3D-4E58-9A61-0C2D3E4F5A04")));
        }

        [Fact]
        public void AClassIsFoundByAssemblyFileNameThroughARelativePath()
        {
            // the test assembly's folder, relative to the application base directory (the test host's)
            string expected = typeof(FoundByNamePlugin).Assembly.Location;
            string assemblyFile = Path.GetFileName(expected);
            // Uri treats a base without a trailing separator as a file and drops its last segment,
            // so the separator is added to keep the whole base folder.
            Uri baseDirectory = new Uri(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar);
            // MakeRelativeUri escapes characters such as spaces, so the result is unescaped before
            // it is used as a file path.
            string relativePath = Uri.UnescapeDataString(baseDirectory.MakeRelativeUri(new Uri(expected)).ToString());
            // The missing folder comes first, so the search has to move past a path that does not
            // hold the file.
            string[] relativePaths = new[] { "no-such-folder", Path.GetDirectoryName(relativePath) };

            string found = PluginLoader.FindFileFromRelativePaths(assemblyFile, relativePaths);
            Assert.Equal(Path.GetFullPath(expected), Path.GetFullPath(found));

            Type type = PluginLoader.LoadPluginTypeSpecified(assemblyFile, typeof(FoundByNamePlugin).FullName, relativePaths);
            Assert.Equal(typeof(FoundByNamePlugin), type);

            LoadPluginDescription description = new LoadPluginDescription();
            description.AssemblyName = assemblyFile;
            description.ClassName = typeof(FoundByNamePlugin).FullName;
            // Naming an assembly and a class, without EnumerateAll, must yield exactly one record,
            // carrying the category from that class's attribute.
            PluginTableRecord record = Assert.Single(PluginLoader.LoadPluginInfosFromDesc(description, relativePaths));
            Assert.Equal(typeof(FoundByNamePlugin), record.PluginType);
            Assert.Equal("Found", record.PluginCategory);
        }

        [Fact]
        public void ARecordHandsOutThePluginsOwnServiceProvider()
        {
            PluginLoader.LoadMediaPluginToTable(typeof(ProviderPlugin));
            PluginTableRecord record = PluginLoader.LookupPluginRecordByGuid(new Guid("5B0E2C1A-7F3D-4E58-9A61-0C2D3E4F5A06"));

            Assert.IsType<TestMediaServiceProvider>(record.MediaServiceProvider);
            // The provider is created on the first read and cached, so a second read returns the
            // same instance.
            Assert.Same(record.MediaServiceProvider, record.MediaServiceProvider);

            PluginLoader.LoadMediaPluginToTable(typeof(RegisteredPlugin));
            Assert.Null(PluginLoader.LookupPluginRecordByGuid(new Guid("5B0E2C1A-7F3D-4E58-9A61-0C2D3E4F5A01")).MediaServiceProvider);
        }
    }
}
