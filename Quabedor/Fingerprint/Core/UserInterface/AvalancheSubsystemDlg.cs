/*
 * Binds the Avalanche agent settings of an FpDevice's user configuration to the controls of a
 * dialog built on SubsystemDlgBase, and sets which of those controls are usable. The device
 * constructor builds the controls and then removes the tab at index 0. RelateControlAndParameters
 * pairs each editor with its parameter in _relations. Picking a mode in the drop-down enables or
 * disables the address, port, user and password fields. The password field turns its mask on or
 * off by whether it holds text, and the reset button hands off to FactoryDefault_Click.
 */
#region

using System;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Shared;

#endregion

namespace Quabedor.Fingerprint.Core.UserInterface
{
    public partial class AvalancheSubsystemDlg : SubsystemDlgBase
    {
        #region Constructors

        /// <summary>
        /// This constructor passes no device or title to the base and keeps the tab at index 0.
        /// </summary>
        public AvalancheSubsystemDlg()
        {
            InitializeComponent();
        }


        public AvalancheSubsystemDlg(IDevice device, string title)
            : base(device, title)
        {
            InitializeComponent();

            // Remove the default tab, all shared controls are in the first tab.
            TabControl.Tabs.RemoveAt(0);
        }

        #endregion

        #region Methods

        protected override void RelateControlAndParameters()
        {
#pragma warning disable SA1129
            // The cast throws InvalidCastException when _device is not an FpDevice, so
            // RelateControlAndParameters works only with that device type.
            var device = (FpDevice) _device;
#pragma warning restore SA1129
            var cs = device.UserConfig;
            _relations.Add(AvalancheAgentMode, cs.Parameters.AvalancheAgentMode);
            _relations.Add(AvalancheAgentAddress, cs.Parameters.AvalancheAgentAddress);
            _relations.Add(AvalancheAgentPort, cs.Parameters.AvalancheAgentPort);
            _relations.Add(AvalancheAgentUser, cs.Parameters.AvalancheAgentUser);
            _relations.Add(AvalanchePassword, cs.Parameters.AvalancheAgentPassword);
        }

        /// <summary>
        /// Hooked to the password's ValueChanged. Once the field is emptied the mask is cleared; it
        /// is restored as soon as text is typed again.
        /// </summary>
        private void DisablePasswordChars(object sender, EventArgs e)
        {
            try
            {
                // Both editor kinds are handled, and any other sender is ignored; the empty catch
                // swallows any exception.
                if (sender is UltraTextEditor)
                {
                    var p = (UltraTextEditor) sender;
                    if (p.Text.Length == 0)
                    {
                        p.PasswordChar = (char) 0;
                    }
                    else
                        p.PasswordChar = '*';
                }
                else if (sender is System.Windows.Forms.TextBox)
                {
                    var p = (System.Windows.Forms.TextBox) sender;
                    if (p.Text.Length == 0)
                    {
                        p.PasswordChar = (char) 0;
                    }
                    else
                        p.PasswordChar = '*';
                }
            }
            catch
            {
            }
        }

        private void ultraButton6_Click(object sender, EventArgs e)
        {
            // The designer sets CausesValidation to false on this button, so the click runs
            // without first validating the focused field.
            FactoryDefault_Click(sender, e);
        }

        private void AvalancheAgentMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matching ignores case because the text is upper-cased; for example "Broadcast"
            // disables address and port but keeps user and password enabled.
            if (AvalancheAgentMode.Text.ToUpper().Equals("BROADCAST"))
            {
                AvalancheAgentAddress.Enabled = false;
                AvalancheAgentPort.Enabled = false;
                AvalancheAgentUser.Enabled = true;
                AvalanchePassword.Enabled = true;
                return;
            }

            if (AvalancheAgentMode.Text.ToUpper().Equals("DISABLED"))
            {
                AvalancheAgentAddress.Enabled = false;
                AvalancheAgentPort.Enabled = false;
                AvalancheAgentUser.Enabled = false;
                AvalanchePassword.Enabled = false;
                return;
            }

            // Any other text, including an empty one when nothing is selected, enables all four
            // fields.
            AvalancheAgentAddress.Enabled = true;
            AvalancheAgentPort.Enabled = true;
            AvalancheAgentUser.Enabled = true;
            AvalanchePassword.Enabled = true;
        }

        #endregion
    }
}
