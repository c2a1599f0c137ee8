/*
 * Loads the broker connection and argument settings from the injected resource, shows them in the
 * form, and checks each field as it is edited, writing the trimmed value back into the two shared
 * settings objects. Every edit handler ends in CanVerify, which disables Save and enables Verify
 * only when no error label is visible. Verify runs a background worker that checks the broker name
 * against the server with the current settings, and its completion handler enables Save only after
 * a success with no edit made during the run. Save runs a second worker that writes the settings
 * back through the resource, so Verify must come before each Save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RalmeRen.Configuration.Common;
using RalmeRen.Configuration.Common.Model;
using RalmeRen.Configuration.Tool.Model;
using RalmeRen.Configuration.Tool.Resources;
using SpectraLogic.SpectraRioBrokerClient.Exceptions;

namespace RalmeRen.Configuration.Tool.View
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Set to true by the verify worker only after a successful check, and read by its
        /// completion handler. Both button handlers reset it first, so an earlier success cannot
        /// enable Save again.
        /// </summary>
        private bool _isVerified;
        /// <summary>
        /// Both are read and written on the UI thread only: set while a verify worker runs, and
        /// set by an edit made while it runs.
        /// </summary>
        private bool _isVerifying;
        private bool _isEditedWhileVerifying;
        /// <summary>
        /// Hold the message from the last failed URI parse of each field; the matching "Learn more"
        /// label shows it.
        /// </summary>
        private string _invalidEndpointUrlMessage;
        private string _invalidProxyUrlMessage;

        /// <summary>
        /// The edit handlers write into these two objects, the verify worker reads them, and Save
        /// stores them, so they are the single copy of the form's current values.
        /// </summary>
        private SpectraRioBrokerClientConnectionInfo _spectraRioBrokerClientConnectionInfo;
        private SpectraRioBrokerClientArgumentsInfo _spectraRioBrokerClientArgumentsInfo;
        /// <summary>
        /// Replaced on every Verify run with a new instance built from the current connection info.
        /// </summary>
        private SpectraRioBrokerClientVerifyConfiguration _spectraRioBrokerClientVerifyConfiguration;

        /// <summary>
        /// Supplies the settings at start-up and receives them on Save.
        /// </summary>
        private readonly IResource<ISpectraRioBrokerInterfaces> _resource;

        public MainWindow(IResource<ISpectraRioBrokerInterfaces> resource)
        {
            // Creates the controls before anything touches them; the designer sets no text box
            // text, so no TextChanged handler runs during this call.
            InitializeComponent();
            _resource = resource;
            // Each Text assignment in here raises that box's TextChanged handler, so the error
            // labels and the Verify button already reflect the loaded values when the form opens.
            FillTextConfigurationValues();
            label_VersionNumber.Text = GetVersionNumber();
        }

        #region Private
        private void FillTextConfigurationValues()
        {
            var spectraRioBrokerConfiguration = _resource.GetResource();

            // Both objects must be assigned before any Text is set below, because the handlers
            // those assignments raise write into them.
            _spectraRioBrokerClientConnectionInfo = spectraRioBrokerConfiguration.ConnectionInfo;
            _spectraRioBrokerClientArgumentsInfo = spectraRioBrokerConfiguration.ArgumentsInfo;

            textBox_EndpointUrl.Text = _spectraRioBrokerClientConnectionInfo.Endpoint;
            textBox_Port.Text = _spectraRioBrokerClientConnectionInfo.Port;
            textBox_Username.Text = _spectraRioBrokerClientConnectionInfo.Username;
            textBox_Password.Text = _spectraRioBrokerClientConnectionInfo.Password;
            textBox_Proxy.Text = _spectraRioBrokerClientConnectionInfo.Proxy;

            textBox_BrokerName.Text = _spectraRioBrokerClientArgumentsInfo.BrokerName;
            textBox_SystemName.Text = _spectraRioBrokerClientArgumentsInfo.SystemName;
            // Setting Value raises ValueChanged only when it differs from the designer's 30. A
            // stored interval outside the designer's range of 5 to 300 makes NumericUpDown throw
            // here.
            numericUpDown_pollingInterval.Value = _spectraRioBrokerClientArgumentsInfo.PollingInterval;
        }

        /// <summary>
        /// Null, empty and whitespace-only values all count as missing; for example, "   " is
        /// missing.
        /// </summary>
        private static bool IsStringMissing(string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        private bool IsValidUrl(string url, string field)
        {
            try
            {
                new Uri(url, UriKind.Absolute);
            }
            catch (Exception exception)
            {
                // The field names must match the literals the Endpoint and Proxy handlers pass.
                // Any other name returns false but stores no message.
                if (field == "Endpoint")
                    _invalidEndpointUrlMessage = exception.Message;
                else if (field == "Proxy")
                    _invalidProxyUrlMessage = exception.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks digits only, with no range: "8443" and "99999" pass, while "84a3" and "-1" fail.
        /// The handlers test for a missing value first.
        /// </summary>
        private static bool IsValidPort(string port)
        {
            Regex regex = new Regex("^[0-9]+$");
            return regex.IsMatch(port);
        }

        private void CanVerify()
        {
            // Any edit disables Save, so a save always follows a Verify made after the last
            // change. An edit while Verify runs keeps Verify disabled and that run from enabling
            // Save.
            button_Save.Enabled = false;
            // Records whether this edit came while a Verify worker was running, so that run's
            // completion handler will not enable Save.
            _isEditedWhileVerifying = _isVerifying;
            // An empty proxy leaves label_InvalidProxy hidden, so it does not block Verify.
            button_Verify.Enabled = !_isVerifying &&
                                    !label_MissingOrInvalidEndpointUrl.Visible &&
                                    !label_MissingOrInvalidPort.Visible &&
                                    !label_MissingUsername.Visible &&
                                    !label_MissingPassword.Visible &&
                                    !label_MissingBrokerName.Visible &&
                                    !label_InvalidProxy.Visible &&
                                    !label_MissingSystemName.Visible;
        }

        private void Button_Verify_Click(object sender, EventArgs e)
        {
            // The flags and buttons are set before the worker starts, so a second click or a stale
            // success cannot slip in while it runs.
            _isVerified = false;
            _isVerifying = true;
            button_Verify.Enabled = false;
            button_Save.Enabled = false;

            // A new worker is made on each click. DoWork runs on a pool thread, and
            // RunWorkerCompleted comes back to this UI thread.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += VerifyWorker_DoWork;
            worker.RunWorkerCompleted += VerifyWorker_RunWorkerCompleted;

            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the UI thread because the worker was created there. Save is enabled only when
        /// verification succeeded and nothing was edited while it ran.
        /// </summary>
        private void VerifyWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _isVerifying = false;
            // CanVerify, called now that _isVerifying is false, also clears
            // _isEditedWhileVerifying and recomputes Verify from the error labels, leaving Save
            // disabled.
            if (_isEditedWhileVerifying)
            {
                CanVerify();
                return;
            }
            button_Verify.Enabled = true;
            if (!_isVerified)
                return;
            button_Save.Enabled = true;
        }

        /// <summary>
        /// Runs off the UI thread, so the wait cursor is set through Invoke. Every failure is
        /// turned into a logged error and a dialog instead of e.Error, which the completion handler
        /// does not read.
        /// </summary>
        private void VerifyWorker_DoWork(object sender, DoWorkEventArgs args)
        {
            Logger.Log.Debug(Strings.VerifyingConnection);
            Invoke((Action)(() => UseWaitCursor = true));
            try
            {
                // VerifyBrokerName throws on failure, and the catches below map the library's
                // specific exceptions to specific messages.
                _spectraRioBrokerClientVerifyConfiguration = new SpectraRioBrokerClientVerifyConfiguration(_spectraRioBrokerClientConnectionInfo);
                _spectraRioBrokerClientVerifyConfiguration.VerifyBrokerName(_spectraRioBrokerClientArgumentsInfo);
                // MessageBox.Show blocks this worker thread until the user closes the dialog, so
                // the completion handler runs only after that, with _isVerified already set.
                ShowInfoDialog(Strings.VerifyingFinishedSuccessfully, Captions.InformationCaption);
                _isVerified = true;
            }
            catch (BrokerNotFoundException exception)
            {
                Logger.Log.Error($"{exception}\n{exception.StackTrace}");
                ShowErrorDialog("Broker " + _spectraRioBrokerClientArgumentsInfo.BrokerName + " was not found. Please first create the Broker and try again.", Captions.ErrorCaption);
            }
            catch (NodeIsNotAClusterMemeberException exception)
            {
                Logger.Log.Error($"{exception}\n{exception.StackTrace}");
                ShowErrorDialog("This node is not a cluster member. Please first add the node to a cluster and try again.", Captions.ErrorCaption);
            }
            catch (AuthenticationFailureException exception)
            {
                Logger.Log.Error($"{exception}\n{exception.StackTrace}");
                ShowErrorDialog("Invalid SpectraRioBroker credentials used.", Captions.ErrorCaption);
            }
            catch (Exception exception)
            {
                Logger.Log.Error($"{exception}\n{exception.StackTrace}");
                CreateExceptionDialog();
            }
            // Runs after the try or after whichever catch handled the failure, so the cursor is
            // restored either way.
            Invoke((Action)(() => UseWaitCursor = false));
        }

        /// <summary>
        /// Logs the text before showing a modal OK box. It is also called from the verify worker
        /// thread.
        /// </summary>
        private static void ShowErrorDialog(string messageBoxText, string caption)
        {
            Logger.Log.Error(messageBoxText);
            MessageBox.Show(messageBoxText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static void ShowInfoDialog(string messageBoxText, string caption)
        {
            Logger.Log.Debug(messageBoxText);
            MessageBox.Show(messageBoxText, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private static void CreateExceptionDialog()
        {
            ShowErrorDialog(ErrorStrings.ErrorConnectingToSpectraRioBrokerServer, Captions.ErrorCaption);
        }

        /// <summary>
        /// Save is not enabled again when the save finishes; only Verify is, so each save needs a
        /// fresh successful Verify.
        /// </summary>
        private void Button_Save_Click(object sender, EventArgs e)
        {
            _isVerified = false;
            button_Verify.Enabled = false;
            button_Save.Enabled = false;

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += SaveWorker_DoWork;
            worker.RunWorkerCompleted += SaveWorker_RunWorkerCompleted;

            worker.RunWorkerAsync();
        }

        /// <summary>
        /// e.Error holds any exception thrown by SaveResource, because SaveWorker_DoWork catches
        /// nothing.
        /// </summary>
        private void SaveWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string caption = Captions.SpectraRioBrokerConfigurationSaveCaption;

            if (e.Error != null)
            {
                var messageBoxText = string.
                    Format(ErrorStrings.FailedToSaveSpectraRioBrokerConfiguration,
                    e.Error.Message);
                Logger.Log.Error(messageBoxText);
                MessageBox.Show(messageBoxText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                var successInfo = Strings.SpectraRioBrokerConfigurationSavedSuccessfully;
                Logger.Log.Info(successInfo);
                MessageBox.Show(successInfo, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            button_Verify.Enabled = true;
        }

        /// <summary>
        /// The finally block restores the cursor even when saving throws, and the exception then
        /// reaches the completion handler as e.Error.
        /// </summary>
        private void SaveWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Logger.Log.Debug(string.Format(Strings.SavingConfiguration, _spectraRioBrokerClientConnectionInfo, _spectraRioBrokerClientArgumentsInfo));
            Invoke((Action)(() => UseWaitCursor = true));
            try
            {
                // Stores the current shared objects, with null as the third value.
                _resource.SaveResource(new SpectraRioBrokerInterfaces(_spectraRioBrokerClientConnectionInfo, _spectraRioBrokerClientArgumentsInfo, null));
            }
            finally
            {
                Invoke((Action)(() => UseWaitCursor = false));
            }
        }

        /// <summary>
        /// Toggles the panel, and the button label then follows the new state.
        /// </summary>
        private void Button_Advance_Click(object sender, EventArgs e)
        {
            panel_Advance.Visible = !panel_Advance.Visible;
            button_Advance.Text = panel_Advance.Visible ? Strings.HideAdvancedConfiguration : Strings.ShowAdvancedConfiguration;
        }

        private static string GetVersionNumber()
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            return $"Version {version.Major}.{version.Minor}.{version.Build}";
        }

        private static void ShowMoreInfoMessageBox(string message)
        {
            MessageBox.Show(message, Captions.MoreInformationCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Its label is made visible only after IsValidUrl fails for "Endpoint", which sets this
        /// message first.
        /// </summary>
        private void Label_EndpointMoreInfo_Click(object sender, EventArgs e)
        {
            ShowMoreInfoMessageBox(_invalidEndpointUrlMessage);
        }

        private void Label_ProxyMoreInfo_Click(object sender, EventArgs e)
        {
            ShowMoreInfoMessageBox(_invalidProxyUrlMessage);
        }

        /// <summary>
        /// Shared by both "Learn more" labels. It replaces the font with an underlined copy of the
        /// same name and size (7.8 pt from the designer) and disposes the old one. Label_MouseLeave
        /// reverses this.
        /// </summary>
        private void Label_MouseHover(object sender, EventArgs e)
        {
            var label = sender as Label;
            var font = label.Font;
            label.Font = new Font(font.Name, font.SizeInPoints, FontStyle.Underline);
            font.Dispose();
            this.Cursor = Cursors.Hand;
        }

        private void Label_MouseLeave(object sender, EventArgs e)
        {
            var label = sender as Label;
            var font = label.Font;
            label.Font = new Font(font.Name, font.SizeInPoints, FontStyle.Regular);
            font.Dispose();
            this.Cursor = Cursors.Default;
        }

        private void button_LicenseAgreement_Click(object sender, EventArgs e)
        {
            LicensesMsgBox.Show();
        }
        #endregion Private

        private void TextBox_EndpointUrl_TextChanged(object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            textBox.Text = textBox.Text.Trim();
            if (IsStringMissing(textBox.Text))
            {
                Logger.Log.Error(ErrorStrings.MissingEndpointURL);
                label_MissingOrInvalidEndpointUrl.Text = ErrorStrings.MissingEndpointURL;
                label_MissingOrInvalidEndpointUrl.Visible = true;
                label_EndpointLearnMore.Visible = false;
            }
            else
            {
                label_MissingOrInvalidEndpointUrl.Visible = false;
                if (!IsValidUrl(textBox.Text, "Endpoint"))
                {
                    Logger.Log.Error($"{ErrorStrings.InvalidEndpointURL} Message=\"{_invalidEndpointUrlMessage}\"");
                    label_MissingOrInvalidEndpointUrl.Text = ErrorStrings.InvalidEndpointURL;
                    // The label auto-sizes to the text set just above, so Right is read after
                    // that, placing "Learn more" directly after the message.
                    label_EndpointLearnMore.Location = new Point(label_MissingOrInvalidEndpointUrl.Right, label_MissingOrInvalidEndpointUrl.Top);
                    label_MissingOrInvalidEndpointUrl.Visible = true;
                    label_EndpointLearnMore.Visible = true;
                }
                else
                {
                    label_MissingOrInvalidEndpointUrl.Visible = false;
                    label_EndpointLearnMore.Visible = false;
                }
            }

            // Assigning the unchanged text back raises no further TextChanged, and the trimmed
            // value goes into the shared connection info.
            _spectraRioBrokerClientConnectionInfo.Endpoint = textBox_EndpointUrl.Text = textBox.Text;
            CanVerify();
        }

        private void TextBox_Port_TextChanged(object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            textBox.Text = textBox.Text.Trim();
            // Checks for a missing port before the digit check, so an empty box shows the
            // missing-port message rather than the invalid one.
            if (IsStringMissing(textBox.Text))
            {
                Logger.Log.Error(ErrorStrings.MissingPort);
                label_MissingOrInvalidPort.Text = ErrorStrings.MissingPort;
                label_MissingOrInvalidPort.Visible = true;
            }
            else
            {
                label_MissingOrInvalidPort.Visible = false;
                if (!IsValidPort(textBox.Text))
                {
                    Logger.Log.Error(ErrorStrings.InvalidPort);
                    label_MissingOrInvalidPort.Text = ErrorStrings.InvalidPort;
                    label_MissingOrInvalidPort.Visible = true;
                }
                else
                {
                    label_MissingOrInvalidPort.Visible = false;
                }
            }

            // The port is stored as text even when the label shows it invalid, and that label
            // keeps Verify disabled.
            _spectraRioBrokerClientConnectionInfo.Port = textBox_Port.Text = textBox.Text;
            CanVerify();
        }

        private void TextBox_Username_TextChanged(object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            textBox.Text = textBox.Text.Trim();
            if (IsStringMissing(textBox.Text))
            {
                Logger.Log.Error(ErrorStrings.MissingUsername);
                label_MissingUsername.Text = ErrorStrings.MissingUsername;
                label_MissingUsername.Visible = true;
            }
            else
            {
                label_MissingUsername.Visible = false;
            }

            // Stores the trimmed username, even an empty one, which keeps Verify disabled through
            // the visible label.
            _spectraRioBrokerClientConnectionInfo.Username = textBox_Username.Text = textBox.Text;
            CanVerify();
        }

        private void TextBox_Password_TextChanged(object sender, EventArgs e)
        {
            // The text box keeps what is typed, inner and trailing spaces too; only the stored
            // value is trimmed.
            var textBox = sender as TextBox;
            if (IsStringMissing(textBox.Text))
            {
                Logger.Log.Error(ErrorStrings.MissingPassword);
                label_MissingPassword.Text = ErrorStrings.MissingPassword;
                label_MissingPassword.Visible = true;
            }
            else
            {
                label_MissingPassword.Visible = false;
            }

            // Stores the trimmed value, so " pw " is kept as "pw" while the box still shows " pw
            // ".
            _spectraRioBrokerClientConnectionInfo.Password = textBox.Text.Trim();
            CanVerify();
        }

        private void TextBox_BrokerName_TextChanged(object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            textBox.Text = textBox.Text.Trim();
            if (IsStringMissing(textBox.Text))
            {
                Logger.Log.Error(ErrorStrings.MissingBrokerName);
                label_MissingBrokerName.Text = ErrorStrings.MissingBrokerName;
                label_MissingBrokerName.Visible = true;
            }
            else
            {
                label_MissingBrokerName.Visible = false;
            }

            // Stores the trimmed broker name; the verify worker checks this value and uses it in
            // its not-found message.
            _spectraRioBrokerClientArgumentsInfo.BrokerName = textBox_BrokerName.Text = textBox.Text;
            CanVerify();
        }

        private void TextBox_Proxy_TextChanged(object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            textBox.Text = textBox.Text.Trim();
            // The proxy is optional. An empty value hides both proxy labels, is stored as is, and
            // leaves Verify to the other fields.
            if (IsStringMissing(textBox.Text))
            {
                _spectraRioBrokerClientConnectionInfo.Proxy = textBox_Proxy.Text = textBox.Text;
                label_InvalidProxy.Visible = false;
                label_ProxyLearnMore.Visible = false;
                CanVerify();
                return;
            }

            // A non-empty proxy must parse as an absolute URI, and its failure text is kept for
            // "Learn more".
            if (!IsValidUrl(textBox.Text, "Proxy"))
            {
                Logger.Log.Error($"{ErrorStrings.InvalidProxyURL} Message=\"{_invalidProxyUrlMessage}\"");
                label_InvalidProxy.Text = ErrorStrings.InvalidProxyURL;
                // As for the endpoint, the label position is taken after the error text is set, so
                // it sits right after the message.
                label_ProxyLearnMore.Location = new Point(label_InvalidProxy.Right, label_InvalidProxy.Top);
                label_InvalidProxy.Visible = true;
                label_ProxyLearnMore.Visible = true;
            }
            else
            {
                label_InvalidProxy.Visible = false;
                label_ProxyLearnMore.Visible = false;
            }

            _spectraRioBrokerClientConnectionInfo.Proxy = textBox_Proxy.Text = textBox.Text;
            CanVerify();
        }

        private void TextBox_SystemName_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            textBox.Text = textBox.Text.Trim();
            // Unlike the proxy, the system name is required: an empty value shows the red label,
            // which disables Verify.
            if (IsStringMissing(textBox.Text))
            {
                Logger.Log.Error(ErrorStrings.MissingSystemName);
                label_MissingSystemName.Text = ErrorStrings.MissingSystemName;
                label_MissingSystemName.Visible = true;
            }
            else
            {
                label_MissingSystemName.Visible = false;
            }

            _spectraRioBrokerClientArgumentsInfo.SystemName = textBox_SystemName.Text = textBox.Text;
            CanVerify();
        }

        private void NumericUpDown_pollingInterval_ValueChanged(object sender, EventArgs e)
        {
            var numericUpDownBox = sender as NumericUpDown;
            // The designer gives the control no decimal places and a range of 5 to 300, so the
            // cast keeps a whole number such as 30.
            _spectraRioBrokerClientArgumentsInfo.PollingInterval = (int)numericUpDownBox.Value;
            // Assigning the value it already holds raises no further ValueChanged.
            numericUpDown_pollingInterval.Value = _spectraRioBrokerClientArgumentsInfo.PollingInterval;
            CanVerify();
        }
    }
}
