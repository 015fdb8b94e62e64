/*
 * Lays out the serial-port tabs by applying localized resources to the third port's controls and
 * assembling the fourth port's group.
 */
using System.Text;
using System.IO.Ports;
using System.Timers;
using Infragistics.Win.UltraWinTabControl;
using Quabedor.Communication;
using Quabedor.Communication.Discovery;
using Quabedor.Shared;
using System.Windows.Forms;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	#region Using Directives


	#endregion //Using Directives

	public partial class SerialcommSubsystemDlg : SubsystemDlgBase
	{
	    /// <summary>
	    /// Sets FactoryDefaultButton3.CausesValidation to false so a click resets fields without
	    /// first validating them; a missing IconPadding entry makes its int cast throw.
	    /// </summary>
	    private void InitializeComponentPart4(){

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialcommSubsystemDlg));
			resources.ApplyResources(this.EnqAckHandshake3, "EnqAckHandshake3");
			this.EnqAckHandshake3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.errorProvider.SetError(this.EnqAckHandshake3, resources.GetString("EnqAckHandshake3.Error"));
			this.errorProvider.SetIconAlignment(this.EnqAckHandshake3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("EnqAckHandshake3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.EnqAckHandshake3, ((int)(resources.GetObject("EnqAckHandshake3.IconPadding"))));
			this.EnqAckHandshake3.Name = "EnqAckHandshake3";
			resources.ApplyResources(this.ultraLabel23, "ultraLabel23");
			this.errorProvider.SetError(this.ultraLabel23, resources.GetString("ultraLabel23.Error"));
			this.errorProvider.SetIconAlignment(this.ultraLabel23, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel23.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel23, ((int)(resources.GetObject("ultraLabel23.IconPadding"))));
			this.ultraLabel23.Name = "ultraLabel23";
			((Infragistics.Win.Misc.ControlBase)(this.ultraLabel23)).WrapText = false;
			resources.ApplyResources(this.RtsCtsHandshake3, "RtsCtsHandshake3");
			this.RtsCtsHandshake3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.errorProvider.SetError(this.RtsCtsHandshake3, resources.GetString("RtsCtsHandshake3.Error"));
			this.errorProvider.SetIconAlignment(this.RtsCtsHandshake3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("RtsCtsHandshake3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.RtsCtsHandshake3, ((int)(resources.GetObject("RtsCtsHandshake3.IconPadding"))));
			this.RtsCtsHandshake3.Name = "RtsCtsHandshake3";
			resources.ApplyResources(this.Stopbits3, "Stopbits3");
			this.Stopbits3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.errorProvider.SetError(this.Stopbits3, resources.GetString("Stopbits3.Error"));
			this.errorProvider.SetIconAlignment(this.Stopbits3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Stopbits3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.Stopbits3, ((int)(resources.GetObject("Stopbits3.IconPadding"))));
			this.Stopbits3.Name = "Stopbits3";
			resources.ApplyResources(this.Parity3, "Parity3");
			this.Parity3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.errorProvider.SetError(this.Parity3, resources.GetString("Parity3.Error"));
			this.errorProvider.SetIconAlignment(this.Parity3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Parity3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.Parity3, ((int)(resources.GetObject("Parity3.IconPadding"))));
			this.Parity3.Name = "Parity3";
			resources.ApplyResources(this.Databits3, "Databits3");
			this.Databits3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.errorProvider.SetError(this.Databits3, resources.GetString("Databits3.Error"));
			this.errorProvider.SetIconAlignment(this.Databits3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Databits3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.Databits3, ((int)(resources.GetObject("Databits3.IconPadding"))));
			this.Databits3.Name = "Databits3";
			resources.ApplyResources(this.Baudrate3, "Baudrate3");
			this.Baudrate3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.errorProvider.SetError(this.Baudrate3, resources.GetString("Baudrate3.Error"));
			this.errorProvider.SetIconAlignment(this.Baudrate3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Baudrate3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.Baudrate3, ((int)(resources.GetObject("Baudrate3.IconPadding"))));
			this.Baudrate3.Name = "Baudrate3";
			resources.ApplyResources(this.lblTransBuffer3, "lblTransBuffer3");
			this.errorProvider.SetError(this.lblTransBuffer3, resources.GetString("lblTransBuffer3.Error"));
			this.errorProvider.SetIconAlignment(this.lblTransBuffer3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTransBuffer3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblTransBuffer3, ((int)(resources.GetObject("lblTransBuffer3.IconPadding"))));
			this.lblTransBuffer3.Name = "lblTransBuffer3";
			((Infragistics.Win.Misc.ControlBase)(this.lblTransBuffer3)).WrapText = false;
			resources.ApplyResources(this.lblRecBuffer3, "lblRecBuffer3");
			this.errorProvider.SetError(this.lblRecBuffer3, resources.GetString("lblRecBuffer3.Error"));
			this.errorProvider.SetIconAlignment(this.lblRecBuffer3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRecBuffer3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblRecBuffer3, ((int)(resources.GetObject("lblRecBuffer3.IconPadding"))));
			this.lblRecBuffer3.Name = "lblRecBuffer3";
			((Infragistics.Win.Misc.ControlBase)(this.lblRecBuffer3)).WrapText = false;
			resources.ApplyResources(this.ultraLabel26, "ultraLabel26");
			this.errorProvider.SetError(this.ultraLabel26, resources.GetString("ultraLabel26.Error"));
			this.errorProvider.SetIconAlignment(this.ultraLabel26, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel26.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel26, ((int)(resources.GetObject("ultraLabel26.IconPadding"))));
			this.ultraLabel26.Name = "ultraLabel26";
			((Infragistics.Win.Misc.ControlBase)(this.ultraLabel26)).WrapText = false;
			resources.ApplyResources(this.ultraLabel27, "ultraLabel27");
			this.errorProvider.SetError(this.ultraLabel27, resources.GetString("ultraLabel27.Error"));
			this.errorProvider.SetIconAlignment(this.ultraLabel27, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel27.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel27, ((int)(resources.GetObject("ultraLabel27.IconPadding"))));
			this.ultraLabel27.Name = "ultraLabel27";
			((Infragistics.Win.Misc.ControlBase)(this.ultraLabel27)).WrapText = false;
			resources.ApplyResources(this.ultraLabel28, "ultraLabel28");
			this.errorProvider.SetError(this.ultraLabel28, resources.GetString("ultraLabel28.Error"));
			this.errorProvider.SetIconAlignment(this.ultraLabel28, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel28.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel28, ((int)(resources.GetObject("ultraLabel28.IconPadding"))));
			this.ultraLabel28.Name = "ultraLabel28";
			((Infragistics.Win.Misc.ControlBase)(this.ultraLabel28)).WrapText = false;
			resources.ApplyResources(this.ultraLabel29, "ultraLabel29");
			this.errorProvider.SetError(this.ultraLabel29, resources.GetString("ultraLabel29.Error"));
			this.errorProvider.SetIconAlignment(this.ultraLabel29, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel29.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel29, ((int)(resources.GetObject("ultraLabel29.IconPadding"))));
			this.ultraLabel29.Name = "ultraLabel29";
			((Infragistics.Win.Misc.ControlBase)(this.ultraLabel29)).WrapText = false;
			resources.ApplyResources(this.ultraLabel30, "ultraLabel30");
			this.errorProvider.SetError(this.ultraLabel30, resources.GetString("ultraLabel30.Error"));
			this.errorProvider.SetIconAlignment(this.ultraLabel30, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel30.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel30, ((int)(resources.GetObject("ultraLabel30.IconPadding"))));
			this.ultraLabel30.Name = "ultraLabel30";
			((Infragistics.Win.Misc.ControlBase)(this.ultraLabel30)).WrapText = false;
			resources.ApplyResources(this.FactoryDefaultButton3, "FactoryDefaultButton3");
			this.FactoryDefaultButton3.CausesValidation = false;
			this.errorProvider.SetError(this.FactoryDefaultButton3, resources.GetString("FactoryDefaultButton3.Error"));
			this.errorProvider.SetIconAlignment(this.FactoryDefaultButton3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("FactoryDefaultButton3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.FactoryDefaultButton3, ((int)(resources.GetObject("FactoryDefaultButton3.IconPadding"))));
			this.FactoryDefaultButton3.Name = "FactoryDefaultButton3";
			this.FactoryDefaultButton3.Click += new System.EventHandler(this.FactoryDefault_Click);
			resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
			this.ultraTabPageControl5.Controls.Add(this.Group4);
			this.ultraTabPageControl5.Controls.Add(this.FactoryDefaultButton4);
			this.errorProvider.SetError(this.ultraTabPageControl5, resources.GetString("ultraTabPageControl5.Error"));
			this.errorProvider.SetIconAlignment(this.ultraTabPageControl5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraTabPageControl5.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraTabPageControl5, ((int)(resources.GetObject("ultraTabPageControl5.IconPadding"))));
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			resources.ApplyResources(this.Group4, "Group4");
			this.Group4.Controls.Add(this.TransmitBufferSize4);
			this.Group4.Controls.Add(this.ReceiveBufferSize4);
			this.Group4.Controls.Add(this.Newline4);
			this.Group4.Controls.Add(this.ultraLabel31);
			this.Group4.Controls.Add(this.XonXoffToHostHandshake4);
			this.Group4.Controls.Add(this.ultraLabel32);
			this.Group4.Controls.Add(this.XonXoffFromHostHandshake4);
			this.Group4.Controls.Add(this.ultraLabel33);
			this.Group4.Controls.Add(this.EnqAckHandshake4);
			this.Group4.Controls.Add(this.ultraLabel34);
			this.Group4.Controls.Add(this.RtsCtsHandshake4);
			this.Group4.Controls.Add(this.Stopbits4);
			this.Group4.Controls.Add(this.Parity4);
			this.Group4.Controls.Add(this.Databits4);
			this.Group4.Controls.Add(this.Baudrate4);
			this.Group4.Controls.Add(this.lblTransBuffer4);
			this.Group4.Controls.Add(this.lblRecBuffer4);
			this.Group4.Controls.Add(this.ultraLabel37);
			this.Group4.Controls.Add(this.ultraLabel38);
			this.Group4.Controls.Add(this.ultraLabel39);
			this.Group4.Controls.Add(this.ultraLabel40);
			this.Group4.Controls.Add(this.ultraLabel41);
			this.errorProvider.SetError(this.Group4, resources.GetString("Group4.Error"));
			this.errorProvider.SetIconAlignment(this.Group4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Group4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.Group4, ((int)(resources.GetObject("Group4.IconPadding"))));
			this.Group4.Name = "Group4";
			this.Group4.SupportThemes = false;
			resources.ApplyResources(this.TransmitBufferSize4, "TransmitBufferSize4");
			this.errorProvider.SetError(this.TransmitBufferSize4, resources.GetString("TransmitBufferSize4.Error"));
			this.errorProvider.SetIconAlignment(this.TransmitBufferSize4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("TransmitBufferSize4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.TransmitBufferSize4, ((int)(resources.GetObject("TransmitBufferSize4.IconPadding"))));
			this.TransmitBufferSize4.Multiline = ((bool)(resources.GetObject("TransmitBufferSize4.Multiline")));
			this.TransmitBufferSize4.Name = "TransmitBufferSize4";
			resources.ApplyResources(this.ReceiveBufferSize4, "ReceiveBufferSize4");
			this.errorProvider.SetError(this.ReceiveBufferSize4, resources.GetString("ReceiveBufferSize4.Error"));
			this.errorProvider.SetIconAlignment(this.ReceiveBufferSize4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ReceiveBufferSize4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ReceiveBufferSize4, ((int)(resources.GetObject("ReceiveBufferSize4.IconPadding"))));
			this.ReceiveBufferSize4.Multiline = ((bool)(resources.GetObject("ReceiveBufferSize4.Multiline")));
			this.ReceiveBufferSize4.Name = "ReceiveBufferSize4";
			resources.ApplyResources(this.Newline4, "Newline4");
			this.Newline4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.errorProvider.SetError(this.Newline4, resources.GetString("Newline4.Error"));
			this.errorProvider.SetIconAlignment(this.Newline4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Newline4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.Newline4, ((int)(resources.GetObject("Newline4.IconPadding"))));
			this.Newline4.Name = "Newline4";
			resources.ApplyResources(this.ultraLabel31, "ultraLabel31");
			this.errorProvider.SetError(this.ultraLabel31, resources.GetString("ultraLabel31.Error"));
			this.errorProvider.SetIconAlignment(this.ultraLabel31, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel31.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.ultraLabel31, ((int)(resources.GetObject("ultraLabel31.IconPadding"))));
			this.ultraLabel31.Name = "ultraLabel31";
			((Infragistics.Win.Misc.ControlBase)(this.ultraLabel31)).WrapText = false;
			resources.ApplyResources(this.XonXoffToHostHandshake4, "XonXoffToHostHandshake4");
			this.XonXoffToHostHandshake4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.errorProvider.SetError(this.XonXoffToHostHandshake4, resources.GetString("XonXoffToHostHandshake4.Error"));
			this.errorProvider.SetIconAlignment(this.XonXoffToHostHandshake4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("XonXoffToHostHandshake4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.XonXoffToHostHandshake4, ((int)(resources.GetObject("XonXoffToHostHandshake4.IconPadding"))));
			this.XonXoffToHostHandshake4.Name = "XonXoffToHostHandshake4";
			resources.ApplyResources(this.ultraLabel32, "ultraLabel32");
		}
	}
}
