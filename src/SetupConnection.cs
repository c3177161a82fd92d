using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using PelneBex.Properties;

namespace Alrelor
{
    /// <summary>
    /// A window control that can set up a test connection
    /// </summary>
    public partial class SetupConnection : Form
    {
        /// <summary>
        /// The default url for connection test
        /// </summary>
        public string DefaultUrl;
        /// <summary>
        /// The connection test url
        /// </summary>
        public string ConnectionUrl;
        
        /// <summary>
        /// Inside the constructor, the label for the test link
        /// is set (the value (URL) is set from the application configuration,
        /// or the default test site is used)
        /// </summary>
        public SetupConnection()
        {
            InitializeComponent();

            DefaultUrl = ConfigurationSettings.DefaultConnectionTestSite;

            ConnectionUrl = ConfigurationSettings.ConnectionTestSite;
            // An empty configured value means the default address is in use.
            if (ConnectionUrl == "")
                ConnectionUrl = DefaultUrl;

            UrlTextBox.Text = ConnectionUrl;
        }

        /// <summary>
        /// When the window is activated, the prompts in the window
        /// are translated into the application's display language
        /// (English or Serbian Latin)
        /// </summary>
        private void SetupConnection_Activated(object sender, EventArgs e)
        {
            // Moves focus off the text box on activation, since its Enter handler has cleared
            // the current link from view: its Leave handler shows the link again. Mono ignores
            // a null ActiveControl, so the focus goes to the panel that holds the controls.
            ActiveControl = TableLayoutPanel;
            Text = TextConversion.Translate("Podešavanje internet test konekcije", "Internet test connection setup");

            Title.Text = TextConversion.Translate("Podešavanje test konekcije", "Test connection setup");
            UrlLabel.Text = TextConversion.Translate("Test", "") + " Url";
            TestConnectionButton.Text = TextConversion.Translate("Test", "");
            AcceptConnectionButton.Text = TextConversion.Translate("Prihvati", "Accept");
            CancelSetupConnectionButton.Text = TextConversion.Translate("Poništi", "Cancel");
        }

        /// <summary>
        /// The endpoint of the test url is checked and a message about success
        /// or failure is given to the user
        /// </summary>
        private void TestConnectionButton_Click(object sender, EventArgs e)
        {
            // Uses the same check and limit as saving, so a passing test predicts that Accept will
            // save.
            if (NetOperations.ConnectionCheck(UrlTextBox.Text, 5000))
                MessageBox.Show(TextConversion.Translate("Test konekcija uspešna.", "Test connection successful."), TextConversion.Translate("Testiranje konekcije", "Testing connection"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
                MessageBox.Show(TextConversion.Translate("Test konekcija nije uspešna.", "Test connection failed."), TextConversion.Translate("Testiranje konekcije", "Testing connection"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// If the entered link is unchanged and differs from the default,
        /// the user is asked if they want to restore the link 
        /// to the default value.
        ///
        /// Otherwise, if the entered link passes the
        /// connection check (to prevent typos) then:
        /// - the current url is saved to the configuration file,
        ///   if it is different from the default one, or
        /// - empty is saved to the config if the default URL
        ///   is entered
        /// </summary>
        private void AcceptConnectionButton_Click(object sender, EventArgs e)
        {
            // Text equal to ConnectionUrl means nothing new was typed, including when Leave
            // refilled an empty box, so this branch only offers a reset and never runs the check.
            if (UrlTextBox.Text == ConnectionUrl)
            {
                if (ConnectionUrl != DefaultUrl)
                {
                    if (MessageBox.Show(TextConversion.Translate("Da li želite vratiti originalnu vrednost test linka?", "Do you wish to restore the test link's original value?") + " \r\n\r\n" + DefaultUrl, TextConversion.Translate("Reset konekcije", "Reset connection"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Empty in memory and in the file both mean the default address applies.
                        ConfigurationSettings.ConnectionTestSite = "";
                        // this basically empties the value in the .config file
                        ConfigurationSettings.UpdateSetting("ConnectionTestSite", "");
                    }
                }

                // Closes whether the reset was accepted or declined.
                Close();
                return;
            }

            // The address is checked before anything is written, so one that fails the check never
            // reaches the config file and the dialog stays open.
            if (NetOperations.ConnectionCheck(UrlTextBox.Text, 5000))
            {
                // If the entered text equals DefaultConnectionTestSite, an empty value is stored;
                // any other passing address is stored exactly as typed.
                var configValue = UrlTextBox.Text;
                
                // the desired value in the config file would be
                // empty, to signify that the default value might be used
                if (configValue == ConfigurationSettings.DefaultConnectionTestSite)
                    configValue = "";

                // Memory is updated and the form closed only when the file write reports success;
                // otherwise the dialog stays open with no message.
                if (ConfigurationSettings.UpdateSetting("ConnectionTestSite", configValue))
                {
                    // Memory keeps the entered address while the file may hold empty for the
                    // default, so readers must treat empty in either place as the default.
                    ConfigurationSettings.ConnectionTestSite = UrlTextBox.Text;

                    // An empty configValue here can only mean the default was entered.
                    if (configValue != "")
                        MessageBox.Show(TextConversion.Translate("Link test konekcije je podešavana na novu vrednost", "The test connection link has been set to a new value") + 
                                        ": \r\n" + configValue, 
                                        TextConversion.Translate("Uspešna modifikacija test konekcije", "Successful modification of test connection"), 
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else
                        MessageBox.Show(TextConversion.Translate("Link test konekcije je vraćena na podrazumevanu vrednost", "The test connection link has been restored to its original value") + 
                                        ": \r\n" + ConfigurationSettings.DefaultConnectionTestSite, 
                                        TextConversion.Translate("Reset konekcije", "Connection reset"), 
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    Close();
                }
            }
            else
                MessageBox.Show(TextConversion.Translate("Došlo je do greške tokom uspostavljanja konekcije.", "An error has occurred during establishing connection."), TextConversion.Translate("Greška", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        
        /// <summary>
        /// Closes without writing anything to the configuration.
        /// </summary>
        private void CancelSetupConnectionButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// When the text field receives input focus,
        /// it is shown in black, and it is cleared
        /// if it still holds the current test link
        /// </summary>
        private void UrlTextBox_Enter(object sender, EventArgs e)
        {
            // Black marks user input; gray is set on Leave when the box falls back to the current
            // link.
            UrlTextBox.ForeColor = Color.Black;

            // Only the untouched current link is cleared, so text the user already edited is kept
            // on re-entry.
            if (UrlTextBox.Text == ConnectionUrl)
                UrlTextBox.Text = "";
        }
        
        /// <summary>
        /// When leaving the text field, if it is empty (nothing is entered)
        /// it is highlighted in gray, and the current test link is displayed
        /// </summary>
        private void UrlTextBox_Leave(object sender, EventArgs e)
        {
            if (UrlTextBox.Text == "")
            {
                UrlTextBox.ForeColor = Color.Gray;
                UrlTextBox.Text = ConnectionUrl;
            }

            // The value of the text box always needs
            // to be interpreted as an http(s) address
            if (!UrlTextBox.Text.StartsWith("http://") &&
                !UrlTextBox.Text.StartsWith("https://"))
                UrlTextBox.Text = "http://" + UrlTextBox.Text;
        }
    }
}
