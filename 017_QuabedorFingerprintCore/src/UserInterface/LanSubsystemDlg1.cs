/*
 * Declares the LAN settings dialog as a partial subclass of SubsystemDlgBase. It holds every
 * editor, label, button, group box and tab page of the dialog as private fields. Both constructors
 * call InitializeComponent, which has to run before any of these fields are read. Dispose releases
 * the shared component container and then hands over to the base class, so it is the last step in
 * the dialog's lifetime.
 */
namespace Quabedor.Fingerprint.Core.UserInterface
{
    using System.ComponentModel;
    using System.Windows.Forms;

    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinTabControl;

    using Quabedor.Communication;
    using Quabedor.Shared;

    /// <summary>A dialog that shows the LAN subsystem settings of a device.</summary>
    public partial class LanSubsystemDlg1 : SubsystemDlgBase
    {
        /// <summary>
        /// Tab pages of the dialog's main tab set; each page groups the controls of one settings
        /// section.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        /// <summary>
        /// Drop-down for the IP selection mode, paired with the label lblIPSelection.
        /// </summary>
        private ComboBox IPSelect;
        /// <summary>
        /// Button that restores the TCP/IP section's factory defaults; the DNS and SNMP sections
        /// have their own buttons, FactoryDefaultDns and FactoryDefaultSnmp.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton FactoryDefaultTcp;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        /// <summary>
        /// Text editor for the port number; it holds text, so any number is parsed from its string.
        /// </summary>
        private UltraTextEditor TcpPort;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        /// <summary>
        /// The secondary and primary WINS server fields are plain text editors, not
        /// IPAddressControl instances like the TCP/IP and name-server fields.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor SecondaryWins;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor PrimaryWins;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        /// <summary>
        /// Yes/no style drop-down for the SNMP authentication failure trap; the field name is used
        /// as it stands.
        /// </summary>
        private System.Windows.Forms.ComboBox SnmpAuthenticationFalureTrap;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor SnmpSystemName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel46;
        /// <summary>
        /// Nested tab control with one page per trap receiver, ultraTabPageControl7 to
        /// ultraTabPageControl10, with controls shared across its pages on
        /// ultraTabSharedControlsPage3.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl TrapAddresses;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        /// <summary>
        /// The controls for receiver 1 are an enable drop-down, name, community, port and
        /// TrapAddress1; receivers 2 to 4 repeat this set with the suffix 2 to 4, so any
        /// per-receiver change must be made four times.
        /// </summary>
        private System.Windows.Forms.ComboBox TrapEnable1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapName1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapCommunity1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapPort1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel30;
        private Infragistics.Win.Misc.UltraLabel ultraLabel29;
        private Infragistics.Win.Misc.UltraLabel ultraLabel28;
        private Infragistics.Win.Misc.UltraLabel ultraLabel27;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private System.Windows.Forms.ComboBox TrapEnable2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapName2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapCommunity2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapPort2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel31;
        private Infragistics.Win.Misc.UltraLabel ultraLabel32;
        private Infragistics.Win.Misc.UltraLabel ultraLabel33;
        private Infragistics.Win.Misc.UltraLabel ultraLabel34;
        private Infragistics.Win.Misc.UltraLabel ultraLabel35;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private System.Windows.Forms.ComboBox TrapEnable3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapName3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapCommunity3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapPort3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel36;
        private Infragistics.Win.Misc.UltraLabel ultraLabel37;
        private Infragistics.Win.Misc.UltraLabel ultraLabel38;
        private Infragistics.Win.Misc.UltraLabel ultraLabel39;
        private Infragistics.Win.Misc.UltraLabel ultraLabel40;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        private System.Windows.Forms.ComboBox TrapEnable4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapName4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapCommunity4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TrapPort4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel41;
        private Infragistics.Win.Misc.UltraLabel ultraLabel42;
        private Infragistics.Win.Misc.UltraLabel ultraLabel43;
        private Infragistics.Win.Misc.UltraLabel ultraLabel44;
        private Infragistics.Win.Misc.UltraLabel ultraLabel45;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        /// <summary>
        /// The write and read community editors below hold the SNMP community strings, which act as
        /// access passwords for SNMP.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor SnmpWriteCommunity;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor SnmpReadCommunity;
        /// <summary>
        /// The TSIG key name and key are used together to sign dynamic DNS updates; one is of no
        /// use without the other.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor DdnsTsigKeyName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor DdnsTsigKey;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        /// <summary>
        /// Time server entry, kept on the same section as the dynamic DNS alias and zone fields.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TimeServer;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor DdnsZone;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor DdnsAlias;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraButton FactoryDefaultDns;
        /// <summary>
        /// System contact, system location and the printer name are text editors on the SNMP
        /// section.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor SystemContact;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor SystemLocation;
        private Infragistics.Win.Misc.UltraLabel ultraLabel47;
        private Infragistics.Win.Misc.UltraLabel ultraLabel48;
        private Infragistics.Win.Misc.UltraLabel ultraLabel49;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor PrinterName;
        private Infragistics.Win.Misc.UltraButton FactoryDefaultSnmp;
        private Infragistics.Win.Misc.UltraLabel lblDNSName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel lblNetmask;
        private Infragistics.Win.Misc.UltraLabel lblDefaultRouter;
        private Infragistics.Win.Misc.UltraLabel lblIPAddress;
        private Infragistics.Win.Misc.UltraLabel lblIPSelection;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        /// <summary>
        /// IPAddressControl fields for the name server, trap receivers and TCP/IP addresses; they
        /// are separate controls, so each is read and written on its own.
        /// </summary>
        private Quabedor.IPAddressControl.IPAddressControl NameServer;
        private Quabedor.IPAddressControl.IPAddressControl TrapAddress1;
        private Quabedor.IPAddressControl.IPAddressControl TrapAddress2;
        private Quabedor.IPAddressControl.IPAddressControl TrapAddress4;
        private Quabedor.IPAddressControl.IPAddressControl TrapAddress3;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        /// <summary>
        /// lblSpeed and lblConnected show link status only; they are labels, so the user cannot
        /// edit them.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel lblSpeed;
        private Infragistics.Win.Misc.UltraLabel lblConnected;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        /// <summary>
        /// Router, netmask and IP address controls for the static address settings in the TCP/IP
        /// group.
        /// </summary>
        private Quabedor.IPAddressControl.IPAddressControl DefaultRouter;
        private Quabedor.IPAddressControl.IPAddressControl Netmask;
        private Quabedor.IPAddressControl.IPAddressControl IpAddress;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private Infragistics.Win.Misc.UltraLabel ultraLabel25;
        private Infragistics.Win.Misc.UltraLabel ultraLabel26;
        /// <summary>
        /// Drop-down for the dynamic DNS mode.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbDdnsMode;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
        /// <summary>
        /// Check boxes for the setup key and HpJetAdmin options, shown on ultraTabPageControl11
        /// along with the newline drop-down.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSetupKey;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHpJetAdmin;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.ComboBox cmbNewline;
        /// <summary>
        /// Container for non-control components; it starts null, so Dispose must check it before
        /// releasing it.
        /// </summary>
        private IContainer components = null;

        /// <summary>Initializes a new instance of the <see cref="LanSubsystemDlg1"/> class. </summary>
        public LanSubsystemDlg1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the device and title to SubsystemDlgBase first; C# runs the base constructor
        /// before this body, so the base state is already set when the controls are built.
        /// </summary>
        public LanSubsystemDlg1(IDevice device, string title)
            : base(device, title)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Follows the standard dispose pattern: disposing is true for an explicit Dispose call and
        /// false from a finalizer, and managed objects are touched only in the first case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Skips the container when disposing is false, because other managed objects may
            // already have been finalized, and also when components was never created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // Always runs, even when nothing here was released, so the form's own window and child
            // controls are released by the base class.
            base.Dispose(disposing);
        }
    }
}
