/*
 * Checks how the host starts and stops the plugin, the XOR helpers and SERT of Module1 reached
 * through reflection, and binding of the OLX user JSON. The first test waits for Start, expects
 * the category page and an enabled Proses button, and then stops the app.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;

namespace Obsalin.Tests
{
    public class PluginTests
    {
        [Fact]
        public void HostStartsThePluginOnTheCategoryPageAndStopClosesIt()
        {
            Ui.Run(async () =>
            {
                var plugin = new Plugin();
                // The app name starts with the account code and ends with the account id.
                Assert.StartsWith(plugin.Account.Code, plugin.App.Name());
                Assert.EndsWith(plugin.Account.Id, plugin.App.Name());
                Assert.Contains(plugin.Form, plugin.App.PluginForm().Controls.Cast<Control>());
                await plugin.Start();
                Assert.StartsWith(Ui.Site("page-1.html") + "?category=", plugin.Shown);
                Assert.True(plugin.Control<Button>("BtnProses").Enabled);
                plugin.App.Stop();
                // Stopping the app disposes the plugin form; the host form is closed separately
                // below.
                Assert.True(plugin.Form.IsDisposed);
                plugin.App.PluginForm().Close();
            });
        }

        [Fact]
        public void XorEncodeAndDecodeRoundTripAndSertAnswersNullToAnotherAssembly()
        {
            var module = typeof(AppPlugin).Assembly.GetType("Module1");
            var encoded = (string)module.GetMethod("XorEncode").Invoke(null, new object[] { "lead list", "k3y" });
            Assert.NotEqual("lead list", encoded);
            Assert.Equal("lead list", module.GetMethod("XorDecode").Invoke(null, new object[] { encoded, "k3y" }));
            // SERT called by reflection from the test assembly is expected to give null.
            Assert.Null(module.GetMethod("SERT").Invoke(null, new object[] { "abc", 7 }));
        }

        [Fact]
        public void OlxUserJsonBindsImagesAndShowroomAddress()
        {
            // "pincode" binds to Pincode because Json.NET falls back to a case-insensitive name
            // match, and latitude is kept as the string "-6.9".
            var user = JsonConvert.DeserializeObject<OlxUser>(
                "{\"data\":{\"id\":7,\"name\":\"Ana\",\"images\":[{\"external_id\":\"e1\",\"height\":480,\"id\":99,\"url\":\"http://img/1\"}]," +
                "\"showroom_address\":{\"pincode\":\"40115\",\"city\":\"Bandung\",\"latitude\":\"-6.9\"}}}");
            Assert.Equal(7, user.data.id);
            Assert.Equal("e1", user.data.images[0].external_id);
            Assert.Equal(99, user.data.images[0].id);
            Assert.Equal("40115", user.data.showroom_address.Pincode);
            Assert.Equal("-6.9", user.data.showroom_address.latitude);
        }
    }
}
