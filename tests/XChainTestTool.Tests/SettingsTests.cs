/*
 * These tests check how Settings reads and writes settings.xml in the harness's working folder.
 * One test closes the window and reloads the file it wrote, comparing base path, groups and
 * extensions. A theory feeds settings that should fail to load and checks the result and the
 * message.
 */
using System.Linq;
using Xunit;

namespace XChainTestTool.Tests
{
    public class SettingsTests
    {
        private const string Scenario = "<scenario Group=\"orders\" Name=\"first\" IsFilter=\"True\" XchainTask=\"invoices\" InputFile=\"orders.xml\" SCMessageTypeOVR=\"\" SCHandlerOVR=\"EX\" AllowProcessSpecOVR=\"False\"/>";

        [Fact]
        public void CloseWritesTheSettingsBackAndTheyLoadAgain()
        {
            // Closing the window writes this text back unchanged apart from the base path, whose
            // ampersand must be escaped.
            string settings = "<settings><basepath>.</basepath><scenarios>" + Scenario + "</scenarios><extensions><extension name=\"core\" filename=\"\" /><extension name=\"other\" filename=\"Other\" /></extensions></settings>";
            using (Harness h = new Harness(settings))
            {
                h.Start();
                h.Get<System.Windows.Forms.TextBox>("txtBasePath").Text = "/tmp/b&c";
                h.Form.Close();
                Assert.Equal(settings.Replace("<basepath>.", "<basepath>/tmp/b&amp;c"), h.Read("settings.xml"));

                Settings loaded = new Settings();
                string message;
                Assert.Equal(Settings.SettingsLoadResult.SettingsLoaded, loaded.LoadSettings(out message));
                Assert.Equal("/tmp/b&c", loaded.BasePath);
                Assert.Equal(new[] { "orders" }, loaded.ListOfGroups.ToArray());
                Assert.Equal("Other", loaded.ListOfExtensions["other"]);
            }
        }

        /// <summary>
        /// The cases are cut-off XML, no basepath, a scenario missing most of its attributes, and
        /// the same scenario twice.
        /// </summary>
        [Theory]
        [InlineData("<settings><basepath>.</basepath>")]
        [InlineData("<settings><scenarios/></settings>")]
        [InlineData("<settings><basepath>.</basepath><scenarios><scenario Group=\"orders\" Name=\"first\"/></scenarios></settings>")]
        [InlineData("<settings><basepath>.</basepath><scenarios>" + Scenario + Scenario + "</scenarios></settings>")]
        public void SettingsThatCannotBeReadFailToLoad(string settings)
        {
            // The window is never started; loading relies on the harness having made the working
            // folder current.
            using (new Harness(settings))
            {
                string message;
                Assert.Equal(Settings.SettingsLoadResult.SettingsExistButFailedToLoad, new Settings().LoadSettings(out message));
                Assert.StartsWith("Unable to load settings file, due to: ", message);
            }
        }
    }
}
