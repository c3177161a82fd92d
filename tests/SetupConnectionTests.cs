/*
 * Exercises the SetupConnection dialog by calling its private event handlers through reflection. A
 * loopback HttpListener stands in for a reachable test site, and a second probed port with nothing
 * listening stands in for an unreachable one. Each test gets a fresh instance: the constructor
 * starts the server and resets the shared ConfigurationSettings statics, and Dispose writes back
 * the config file bytes captured at construction. Run answers the handlers' modal message boxes
 * from a WinForms timer, so they never block. Assertions check the box text, the
 * "ConnectionTestSite" entry on disk, and whether the form was disposed.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Alrelor.Tests
{
    /// <summary>
    /// The dialog's jobs, run through its own handlers as its events run them,
    /// against a local HTTP server that answers 404 for /missing and 200 otherwise
    /// </summary>
    public class SetupConnectionTests : IDisposable
    {
        const string ShippedDefault = "http://www.example.com/";
        /// <summary>
        /// The test host's own config file; saves under test write into this real file.
        /// </summary>
        static readonly string ConfigFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
        /// <summary>
        /// Captured before any test writes, so Dispose can restore the exact bytes and tests can
        /// compare byte-for-byte to prove nothing was written.
        /// </summary>
        readonly byte[] shippedConfig = File.ReadAllBytes(ConfigFile);
        readonly HttpListener server = new HttpListener();
        readonly string url = "http://127.0.0.1:" + FreePort() + "/";
        /// <summary>
        /// FreePort stops its probe before returning, so nothing listens here and connections are
        /// refused.
        /// </summary>
        readonly string closedUrl = "http://127.0.0.1:" + FreePort() + "/";
        SetupConnection form;

        public SetupConnectionTests()
        {
            server.Prefixes.Add(url);
            server.Start();
            server.BeginGetContext(Answer, null);
            // These settings are static and shared across tests; resetting them keeps one test's
            // link or language from leaking into the next.
            ConfigurationSettings.DefaultConnectionTestSite = ShippedDefault;
            ConfigurationSettings.ConnectionTestSite = "";
            ConfigurationSettings.Language = "en";
        }

        public void Dispose()
        {
            form?.Dispose();
            server.Close();
            // Runs even after a failed assertion, so a test that saved a link never leaves it in
            // the file.
            File.WriteAllBytes(ConfigFile, shippedConfig);
        }

        void Answer(IAsyncResult result)
        {
            try
            {
                var context = server.EndGetContext(result);
                // Re-armed before answering so the listener keeps accepting; only the path
                // /missing gets 404.
                server.BeginGetContext(Answer, null);
                context.Response.StatusCode = context.Request.Url.AbsolutePath == "/missing" ? 404 : 200;
                context.Response.Close();
            }
            catch (Exception)
            {
                // the server was closed
            }
        }

        static int FreePort()
        {
            // Port 0 lets the OS pick an unused port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Searching all children finds the box inside nested containers; [0] throws if it is
        /// absent.
        /// </summary>
        TextBox UrlTextBox => (TextBox)form.Controls.Find("UrlTextBox", true)[0];

        /// <summary>
        /// Reads the file on disk rather than the in-memory setting, so it shows what was
        /// persisted; Single throws unless exactly one add element has that key.
        /// </summary>
        string SavedConnectionTestSite() => XDocument.Load(ConfigFile).Descendants("add")
            .Single(setting => (string)setting.Attribute("key") == "ConnectionTestSite").Attribute("value").Value;

        /// <summary>
        /// Opens the dialog as the program does, activated as a window manager activates it
        /// </summary>
        void Open()
        {
            // Disposing the old dialog keeps a single SetupConnection in Application.OpenForms,
            // which Run relies on to tell message boxes apart.
            form?.Dispose();
            form = new SetupConnection();
            form.Show();
            // Calls the handler directly so prompts and link are set without depending on window
            // focus.
            Run("SetupConnection_Activated");
        }

        /// <summary>
        /// Runs the form's handler as its event does and gives the message box it shows the answer;
        /// returns the box's caption and text, or null when it shows none
        /// </summary>
        string Run(string handler, DialogResult answer = DialogResult.OK)
        {
            string shown = null;
            // A Forms timer ticks on the UI thread; it still fires while a handler blocks in a
            // modal box because that box pumps messages, polling every 50 ms until a form other
            // than the dialog is open.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open != form);
                if (box == null)
                    return;
                timer.Stop();
                // The body is read from the box's private msgbox_text field and joined to the
                // caption with ": ", hence expected strings such as "Error: An error has
                // occurred...".
                shown = box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                // Setting DialogResult closes the modal box and becomes the value its Show call
                // returns, e.g. Yes or No.
                box.DialogResult = answer;
            };
            timer.Start();
            // If no box appears the timer is stopped here and shown stays null.
            typeof(SetupConnection).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
            timer.Stop();
            return shown;
        }

        [Fact]
        public void StartShowsTheConfiguredLinkOrElseTheDefault()
        {
            ConfigurationSettings.ConnectionTestSite = url;
            Open();
            Assert.Equal(url, UrlTextBox.Text);

            // An empty configured link falls back to DefaultConnectionTestSite.
            ConfigurationSettings.ConnectionTestSite = "";
            Open();
            Assert.Equal(ShippedDefault, UrlTextBox.Text);
        }

        [Fact]
        public void CancelClosesAndWritesNothing()
        {
            Open();
            UrlTextBox.Text = url + "new";

            Assert.Null(Run("CancelSetupConnectionButton_Click"));
            Assert.True(form.IsDisposed);
            Assert.Equal(shippedConfig, File.ReadAllBytes(ConfigFile));
        }

        [Fact]
        public void TypingClearsTheLinkOnEnterAndRestoresOrCompletesItOnLeave()
        {
            Open();
            Run("UrlTextBox_Enter");
            Assert.Equal("", UrlTextBox.Text);
            Assert.Equal(Color.Black, UrlTextBox.ForeColor);

            Run("UrlTextBox_Leave");
            Assert.Equal(ShippedDefault, UrlTextBox.Text);
            Assert.Equal(Color.Gray, UrlTextBox.ForeColor);

            Run("UrlTextBox_Enter");
            UrlTextBox.Text = "example.org";
            Run("UrlTextBox_Leave");
            Assert.Equal("http://example.org", UrlTextBox.Text);
        }

        [Fact]
        public void AcceptSavesAPassingAddressAsTypedAndTheDefaultAsEmpty()
        {
            Open();
            UrlTextBox.Text = url + "new";
            // url + "new" differs from the default and gets 200, so it is saved exactly as typed.
            Assert.Equal("Successful modification of test connection: The test connection link has been set to a new value: \r\n" + url + "new",
                Run("AcceptConnectionButton_Click"));
            Assert.Equal(url + "new", SavedConnectionTestSite());
            Assert.Equal(url + "new", ConfigurationSettings.ConnectionTestSite);
            Assert.True(form.IsDisposed);

            // With the default set to url, typing url itself saves an empty string rather than the
            // address.
            ConfigurationSettings.DefaultConnectionTestSite = url;
            Open();
            UrlTextBox.Text = url;
            Assert.Equal("Connection reset: The test connection link has been restored to its original value: \r\n" + url,
                Run("AcceptConnectionButton_Click"));
            Assert.Equal("", SavedConnectionTestSite());
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void AcceptOfAFailingAddressWritesNothingAndStaysOpen()
        {
            Open();
            UrlTextBox.Text = closedUrl;

            // Nothing listens on closedUrl, so the check fails, the file is untouched and the
            // dialog stays open.
            Assert.Equal("Error: An error has occurred during establishing connection.", Run("AcceptConnectionButton_Click"));
            Assert.Equal(shippedConfig, File.ReadAllBytes(ConfigFile));
            Assert.False(form.IsDisposed);
        }

        [Fact]
        public void AcceptOfTheUnchangedLinkOffersTheDefaultBack()
        {
            // Writes the file and sets the in-memory value separately, so the dialog opens showing
            // an already configured link.
            Assert.True(ConfigurationSettings.UpdateSetting("ConnectionTestSite", url));
            var savedConfig = File.ReadAllBytes(ConfigFile);
            ConfigurationSettings.ConnectionTestSite = url;
            var question = "Reset connection: Do you wish to restore the test link's original value? \r\n\r\n" + ShippedDefault;

            Open();
            // Accepting the unchanged link asks whether to restore the default; No leaves file and
            // memory as they were.
            Assert.Equal(question, Run("AcceptConnectionButton_Click", DialogResult.No));
            Assert.Equal(savedConfig, File.ReadAllBytes(ConfigFile));
            Assert.Equal(url, ConfigurationSettings.ConnectionTestSite);
            Assert.True(form.IsDisposed);

            Open();
            // Yes clears both the saved entry and the in-memory link to empty, and the dialog
            // closes.
            Assert.Equal(question, Run("AcceptConnectionButton_Click", DialogResult.Yes));
            Assert.Equal("", SavedConnectionTestSite());
            Assert.Equal("", ConfigurationSettings.ConnectionTestSite);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void AcceptStaysOpenWhenTheConfigFileCannotBeWritten()
        {
            // Read-only stops other users; root is stopped by the immutable flag.
            File.SetAttributes(ConfigFile, FileAttributes.ReadOnly);
            // WaitForExit makes sure the flag is in place before any write is tried.
            Process.Start("chattr", "+i " + ConfigFile).WaitForExit();
            try
            {
                // Confirms the lock holds before checking the dialog's behaviour.
                Assert.False(ConfigurationSettings.UpdateSetting("ConnectionTestSite", url));

                Open();
                UrlTextBox.Text = url + "new";
                // Null means no box was shown when the save failed; the dialog stays open.
                Assert.Null(Run("AcceptConnectionButton_Click"));
                Assert.False(form.IsDisposed);
            }
            finally
            {
                // The immutable flag is lifted before read-only is cleared, so Dispose can write
                // the file back.
                Process.Start("chattr", "-i " + ConfigFile).WaitForExit();
                File.SetAttributes(ConfigFile, FileAttributes.Normal);
            }
        }

        [Fact]
        public void TestReportsAReachableAddress()
        {
            Open();
            UrlTextBox.Text = url;
            Assert.Equal("Testing connection: Test connection successful.", Run("TestConnectionButton_Click"));
        }

        [Fact]
        public void TestReportsAnUnreachableAddress()
        {
            Open();
            UrlTextBox.Text = closedUrl;
            Assert.Equal("Testing connection: Test connection failed.", Run("TestConnectionButton_Click"));
        }

        [Fact]
        public void ConnectionCheckFailsOnAnErrorStatusAMalformedAddressOrATimeout()
        {
            // /missing returns 404 from Answer, and "not an address" cannot be parsed; both must
            // yield false.
            Assert.False(NetOperations.ConnectionCheck(url + "missing", 5000));
            Assert.False(NetOperations.ConnectionCheck("not an address", 5000));

            // Started but never accepted, so connections complete in the OS backlog yet no reply
            // ever comes, and only the timeout can end the request.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                var watch = Stopwatch.StartNew();
                Assert.False(NetOperations.ConnectionCheck("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/", 300));
                // The 3000 ms ceiling shows the 300 ms timeout passed in was honoured.
                Assert.InRange(watch.ElapsedMilliseconds, 0, 3000);
            }
            finally
            {
                silent.Stop();
            }
        }

        [Fact]
        public void ActivationShowsThePromptsInTheDisplayLanguage()
        {
            Open();
            Assert.Equal(new[] { "Internet test connection setup", "Test connection setup", "Test Url", "Test", "Accept", "Cancel" }, Prompts());

            // Re-running Activated after a language change shows the prompts are re-read on each
            // activation.
            ConfigurationSettings.Language = "sr";
            Run("SetupConnection_Activated");
            Assert.Equal(new[] { "Podešavanje internet test konekcije", "Podešavanje test konekcije", "Test Url", "Test", "Prihvati", "Poništi" }, Prompts());
        }

        /// <summary>
        /// The dialog's caption first, then the five named controls in that order.
        /// </summary>
        string[] Prompts() => new[] { form.Text }.Concat(new[] { "Title", "UrlLabel", "TestConnectionButton", "AcceptConnectionButton", "CancelSetupConnectionButton" }
            .Select(name => form.Controls.Find(name, true)[0].Text)).ToArray();
    }
}
