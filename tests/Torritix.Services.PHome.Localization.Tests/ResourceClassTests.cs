/*
 * Uses reflection to check that each typed resource class exposes only non-empty string
 * properties, that its neutral resource set holds exactly one entry per such property, and that
 * chosen keys return their exact text. A second test sets the static Help.Culture to a culture it
 * expects to have no translation, reads a neutral value back, then resets the culture.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using Torritix.Services.PHome.Localization.Types;
using Torritix.Services.PHome.Localization.UI;
using Xunit;

namespace Torritix.Services.PHome.Localization.Tests
{
    public class ResourceClassTests
    {
        // Each row: a resource class, then pairs of property name and its exact value.
        [Theory]
        [InlineData(typeof(About), "LBL_OK", "OK")]
        [InlineData(typeof(Cases), "LBL_PER_PAGE", "Per page")]
        [InlineData(typeof(CommonData), "LBL_INPROGRESS", "In Progress")]
        [InlineData(typeof(Copyright), "NHIBERNATE", "NHibernate")]
        [InlineData(typeof(CustomerCountry), "_840", "United States", "_736", "Sudan")]
        [InlineData(typeof(DeviceGroup), "LBL_ZipPostalCode", "ZIP/Postal Code")]
        [InlineData(typeof(Devices), "LBL_PAGE", "Page", "ALT_EDIT_CREDENTIALS",
            "Edits the LifeCycle Controller credentials for the  device. You can choose  to either leave the device credentials unchanged  or manually keyed in the person's name,  domain and password credentials. For information about the LifeCycle controller default credentials, the behavior of custom credentials when navigating to different pages, and more, see the Maintenance 7 administration guide.")]
        [InlineData(typeof(Error), "WINDOW_TITLE", "Error")]
        [InlineData(typeof(ErrorConnectingServer), "LBL_PROXY_SETTINGS", "Proxy Settings")]
        [InlineData(typeof(ErrorGeneral), "LBL_LINK_CAPTION", "Contact Support")]
        [InlineData(typeof(FirstTimeSetup), "Next", "Next")]
        [InlineData(typeof(Help), "LBL_OK", "OK", "LBL_CLIENT_ID", "Client ID :")]
        [InlineData(typeof(Layout), "MNU_TEST_REPORT", "Test Report")]
        [InlineData(typeof(NetworkValidationErrorCodes), "Timeout", "The connection timed out.")]
        [InlineData(typeof(PreferredLanguage), "ja", "日本語", "ar_sa", "العربية")]
        [InlineData(typeof(ProgressDetails), "SA_0", "The operation completed successfully.")]
        [InlineData(typeof(ProgressErrorCode), "L2000_404", "The requested resource was not found (HTTP 404 Not Found).",
            "D1000_5", "The operation failed (error code D1000_5).")]
        [InlineData(typeof(Profile), "LBL_TIME_TYPE_AM", "AM", "LBL_WEEKDAY_THURS", "Thursday")]
        [InlineData(typeof(ProfileNotifier), "LBL_GO_TO_SETTINGS", "Go to Settings")]
        [InlineData(typeof(TestReport), "BTN_TEST_CONNECTIVITY", "Test Connectivity")]
        [InlineData(typeof(TroubleshootingCredentails), "BTN_YES", "Yes")]
        public void EveryKeyResolvesThroughItsProperty(Type resourceClass, params string[] expected)
        {
            // Filtering on string type drops the ResourceManager and Culture properties, leaving
            // one property per resource key.
            var properties = resourceClass.GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string)).ToList();
            // Static properties are read with a null target, and the property name is the failure
            // message, so an empty value points straight at its key.
            Assert.All(properties, p => Assert.False(string.IsNullOrEmpty((string)p.GetValue(null)), p.Name));

            // The .resx holds the keys that the designer reads, and no others.
            var manager = (ResourceManager)resourceClass.GetProperty("ResourceManager").GetValue(null);
            // With tryParents false, only the invariant set is loaded, with no fallback; each
            // DictionaryEntry counts as one key.
            var entries = manager.GetResourceSet(CultureInfo.InvariantCulture, true, false).Cast<object>().Count();
            // A key in the file with no property, or a property with no key, makes the counts
            // differ and fails the row.
            Assert.Equal(properties.Count, entries);

            // The values after the type must come in pairs. For CustomerCountry, i=0 checks "_840"
            // against "United States" and i=2 checks "_736" against "Sudan".
            for (int i = 0; i < expected.Length; i += 2)
                Assert.Equal(expected[i + 1], (string)resourceClass.GetProperty(expected[i]).GetValue(null));
        }

        [Fact]
        public void CultureWithoutTranslationFallsBackToNeutralStrings()
        {
            try
            {
                Help.Culture = new CultureInfo("fr-FR");
                Assert.Equal("OK", Help.LBL_OK);
            }
            finally
            {
                // Culture is static and shared, so it is reset even when the assertion fails, and
                // later tests do not run under fr-FR.
                Help.Culture = null;
            }
        }
    }
}
