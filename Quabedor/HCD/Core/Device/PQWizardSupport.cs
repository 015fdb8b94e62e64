/*
 * Puts a device's print-quality wizard behind the IPQWizard interface by forwarding to the
 * HcdDevice given at construction. The result event, the batch label counts and the two batch
 * print calls go through the device's own IPQWizard implementation. The option, identity and
 * setting properties read or write the device's public properties directly, so any value stored
 * lives on the device, not here. A few members compute their own answer: the display-name
 * properties return the same values as their plain counterparts, and the paper type is fixed at
 * transfer paper.
 */
using System;
using Quabedor.HCD.Core.Exceptions;
using Quabedor.Shared;
using Quabedor.Shared.Async;
using Quabedor.Communication;
using Quabedor.HCD.Core.Configuration;

namespace Quabedor.HCD.Core.Device
{
public class PQWizardSupport : IPQWizard
{	
		public enum enumPaperType {PaperTypeDirect, PaperTypeTransfer}

		private HcdDevice _device;
		
		public PQWizardSupport(HcdDevice device)
		{
			_device = device;
		}
	
		public event Quabedor.Shared.Async.AsyncResultEventHandler PrintQualityWizardResultEvent;

		// The Shared IPQWizard members, handed to the device's own.
		public event Quabedor.Shared.Async.AsyncResultEventHandler ResultEvent
		{
			// The cast reaches the device's IPQWizard members even if they are implemented
			// explicitly. Handlers are kept on the device's event, not on this wrapper.
			add { ((IPQWizard)_device).ResultEvent += value; }
			remove { ((IPQWizard)_device).ResultEvent -= value; }
		}

		public int LabelsInBatch1
		{
			get { return ((IPQWizard)_device).LabelsInBatch1; }
		}

		public int LabelsInBatch2
		{
			get { return ((IPQWizard)_device).LabelsInBatch2; }
		}

		public void PrintBatch1()
		{
			((IPQWizard)_device).PrintBatch1();
		}

		public void PrintBatch2(int selection)
		{
			((IPQWizard)_device).PrintBatch2(selection);
		}

		public string PQWizardPrinterOptions
		{
			get
			{
				return _device.PQWizardPrinterOptions;
			}
		}
		public string PQWizardUserSelectedLabelOption
		{
			get
			{
				return _device.PQWizardUserSelectedLabelOption;
			}

			set
			{
				// Writes through to the device, so other code holding the same device sees the new
				// selection.
				_device.PQWizardUserSelectedLabelOption = value;
			}
		}

		public int PQWizardCommandOption
		{
			get
			{
				return _device.PQWizardCommandOption;
			}

			set
			{
				_device.PQWizardCommandOption = value;
			}
		}

		public void PrintSelectedTestLabel(int option)
		{
		}
		private void PrintBatch1Labels()
		{
		}

		private void PrintBatch2Labels()
		{
		}


		public void SetValues(int index)
		{
		}

		private void ScanResultReceived(IAsyncResult ar)
		{
		}

		/// <summary>
		/// The answer is fixed; the device is not asked.
		/// </summary>
		private enumPaperType GetDevicePaperType()
		{
			return enumPaperType.PaperTypeTransfer;
		}

		private string GetLayoutScript_200dpi(enumPaperType paperType, int factor, int[] constantList)
		{
			return "";
		}

		private string GetLayoutScript_300dpi(enumPaperType paperType, int factor, int[] constantList)
		{
			return "";
		}

		public string Model
		{
			get
			{
				return _device.Model;
			}
		}

		public string Firmware
		{
			get
			{
				return _device.Firmware;
			}
		}

		public string HCDVersion
		{
			get
			{
				return _device.HCDVersion;
			}
		}

		public string PrinterHardwarePlatform
		{
			get
			{
				return _device.PrinterHardwarePlatform;
			}
		}

		public string Contrast
		{
			get
			{
				return _device.Contrast;
			}
		}

		public string Darkness
		{
			get
			{
				return _device.Darkness;
			}
		}

		public string MediaSensitivity
		{
			get
			{
				return _device.MediaSensitivity;
			}
		}

		public string ContrastDisplayName
		{
			// Returns the raw Contrast value, the same as the Contrast property;
			// DarknessDisplayName and MediaSensitivityDisplayName do the same for their settings.
			get
			{
				return _device.Contrast;
			}
		}
		public string[] MediaSensitivityArray
		{
			get
			{
				return _device.MediaSensitivityArray;
			}
		}

		public string[] ContrastArray
		{
			get
			{
				return _device.ContrastArray;
			}
		}

		public string DarknessDisplayName
		{
			get
			{
				return _device.Darkness;
			}
		}

		public string MediaSensitivityDisplayName
		{
			get
			{
				return _device.MediaSensitivity;
			}
		}

		public string[] CurrentMediaSettings
		{
			// The array always has one element, an empty string, whatever the device's state.
			get
			{
                string[] foo;
                foo = new string[1];
				foo[0] = "";
                return foo;
			}
		}

        public void Abort()
        {
            // Cancels through the device, not through this wrapper's own state.
            _device.Abort();
        }
	}
}
