/*
 * Checks two shared helpers: GetAppKeyValue rejects a null key, and branding text is read in the
 * current UI culture.
 */
using System;
using Fentetia.Pcee.Common;
using Fentetia.Pcee.Common.Properties;
using Xunit;

namespace Fentetia.Pcee.Tests
{
    public class CommonTests
    {
        [Fact]
        public void GetAppKeyValueRefusesANullKey()
        {
            Assert.Throws<ArgumentNullException>(() => RegistryAccessHelper.GetAppKeyValue(null, 0));
        }

        [Fact]
        public void BrandingReadsTheResourcesInTheUsersCulture()
        {
            // This must run before BrandingConstants is read, as ProgramHelper requires.
            ProgramHelper.InitializeCultures();

            Assert.Equal("Fentetia Home Theater v4 Preview", BrandingConstants.DemoProductName);
        }
    }
}
