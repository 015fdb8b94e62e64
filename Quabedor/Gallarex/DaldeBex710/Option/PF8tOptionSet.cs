/*
 * Option set with a printhead holder and a network board holder, preloaded with Printhead200 and
 * USBInterface before Init runs. GetSupportedOptions gathers the options found in this class's
 * namespace, and GetInstallableOptions narrows them to those a free holder accepts.
 * ManageParameters copies length and width limits from the installed printhead, then switches
 * parameters on or off according to the serial state, the LAN state and the printhead resolution.
 */
using System;
using System.Collections;
using Quabedor.PrireVex.Core.Configuration.Option;
using System.Collections.Generic;
using Quabedor.PrireVex.Core.Configuration.Parameter;

namespace Quabedor.Gallarex.DaldeBex710.Option
{
	public class PF8tOptionSet : OptionSetBase
	{
		public PF8tOptionSet()
		{
      // The order of these Adds fixes the indices the two Install calls below rely on; swapping
      // them would put each option into the wrong holder.
      OptionHolders.Add( new PrintheadHolder());
      OptionHolders.Add( new NicBoardHolder());

			OptionHolders[0].Install(new Printhead200());
			OptionHolders[1].Install(new USBInterface());

			// Init runs only after both default options are installed.
			Init();
		}

    public override IOption[] GetSupportedOptions()
    {
      // Any option type placed in this class's namespace becomes supported, including both
      // printheads.
      return  (IOption[]) OptionSetBase.GetOptionsInNamespace(typeof(PF8tOptionSet).Namespace).ToArray();
    }

		public override IOption[] GetInstallableOptions()
		{
			// Holders that are occupied are skipped, and for each free holder its compatible
			// options are keyed by type name, so an option accepted by two free holders is listed
			// once.
			IOption[] supportedOptions = GetSupportedOptions();
			OptionsList installedOptions = GetInstalledOptionsList();
			Hashtable installableOptions = new Hashtable();
      foreach (HolderBase oh in OptionHolders)
			{
				if (!oh.IsFree) continue;

	      foreach (IOption option0 in oh.SelectCompatibleOptions(supportedOptions))
	      {
	        OptionBase option = (OptionBase) option0;
	        if (!installableOptions.ContainsKey(option.GetType().Name))
	        {
	          // Memory options are offered even when one is already installed; any other option
	          // only when no option of that type name is installed yet.
	          if (option is IMemory)
	          {
	            installableOptions.Add(option.GetType().Name, option);
	          }
	          else if (installedOptions.Contains(option.GetType().Name) < 1)
	          {
	            installableOptions.Add(option.GetType().Name, option);
	          }
	        }
	      }
	    }
	    // Hashtable gives no defined order, so the returned options come out in no particular
	    // order.
	    IOption[] installableOptions2 = new IOption[installableOptions.Values.Count];
	    installableOptions.Values.CopyTo(installableOptions2, 0);
	    return installableOptions2;
	  }
	
	  public override void ManageParameters(ParameterCol parameters)
	  {
	    try
	    {
	      // Any failure reading the printhead, such as none installed, is swallowed, leaving the
	      // limits not yet assigned at their previous values; with Printhead200 this sets length
	      // default 24, max 13816, and width default 832, min 200, max 832.
	      try
	      {
	        parameters.Length.DefaultValue = GetPrinthead().LengthDefault;
	        parameters.Length.MaxValue = GetPrinthead().LengthMax;

					parameters.Width.DefaultValue = GetPrinthead().WidthDefault;
					parameters.Width.MaxValue = GetPrinthead().WidthMax;
					parameters.Width.MinValue = GetPrinthead().WidthMin;
	      }
	      catch{}
	   
	      parameters.RAM.Active= true;
	      parameters.Flash.Active= true;
	      parameters.FlashFree .Active= true;
	      parameters.FlashAvailable .Active= true;
	
	      parameters.CFCard .Active= true;
	      parameters.CFCardMemory.Active = true;
	      parameters.CFCardMemoryFree .Active= true;
	      parameters.CFCardMemoryAvailable.Active = true;
	
	      parameters.SelectedMemory.Active = true;
	      
	      // Despite its name, this first holds IsSerialActive, so the four serial settings follow
	      // the serial state; it is reused for the LAN state further down.
	      bool isLanActive = false;

	      isLanActive = IsSerialActive;
	      parameters.Baudrate.Active= isLanActive;
	      parameters.Parity.Active= isLanActive;
	      parameters.Databits.Active= isLanActive;
		  	parameters.Stopbits.Active= isLanActive;

					// Host handshake is always turned off, whatever the interface.
					parameters.HostHandshake.Active = false;
					parameters.MediaType.Active = true;

	    	parameters.Width .Active= true;
				parameters.Length .Active= true;
				parameters.Density .Active= true;
				parameters.PaperType .Active= true;
			  // Only the print speed list matching the printhead resolution is shown.
			  parameters.PrintSpeed200 .Active= Is200dpi;
	  		parameters.PrintSpeed300.Active = Is300dpi;

					parameters.Gap.Active = true;

	      // EthernetFirmwareVersion
	      isLanActive = IsLanActive;
	      parameters.EthernetFirmwareVersion .Active= isLanActive;
	      parameters.IpSelection.Active= isLanActive;
	      parameters.IpAddress .Active= isLanActive;
	      parameters.Netmask .Active= isLanActive;
			  parameters.DefaultRouter .Active= isLanActive;
				parameters.NameServer .Active= isLanActive;
				parameters.TcpPort .Active= isLanActive;

				parameters.PrinterName .Active= isLanActive;
				parameters.SystemLocation.Active = isLanActive;
				parameters.SnmpSystemName .Active= isLanActive;
				parameters.SystemContact .Active= isLanActive;
				parameters.SnmpPort .Active= isLanActive;
				parameters.SnmpReadCommunity .Active= isLanActive;

				parameters.TrapEnable .Active= isLanActive;
	      parameters.TrapAddress.Active= isLanActive;
				parameters.TrapPort .Active= isLanActive;
				parameters.TrapCommunity .Active= isLanActive;

				parameters.SmtpAddress .Active= isLanActive;
				parameters.SmtpPort .Active= isLanActive;
				parameters.AlertMailFromAddress .Active= isLanActive;
				parameters.AlertMailToAddress .Active= isLanActive;
				parameters.SmtpSubject .Active= isLanActive;
				parameters.AlertDescription1 .Active= isLanActive;
				parameters.AlertDescription2 .Active= isLanActive;
				parameters.AlertDescription3 .Active= isLanActive;
				parameters.AlertDescription4 .Active= isLanActive;
				parameters.AlertDescription5 .Active= isLanActive;
				parameters.AlertDescription6 .Active= isLanActive;
				parameters.AlertDescription7 .Active= isLanActive;
				parameters.AlertDescription8 .Active= isLanActive;
				parameters.AlertDescription9 .Active= isLanActive;
				parameters.AlertDescription10 .Active= isLanActive;
				parameters.AlertDescription11 .Active= isLanActive;
				parameters.AlertDescription12 .Active= isLanActive;
				parameters.AlertDescription13 .Active= isLanActive;
				parameters.AlertDescription14 .Active= isLanActive;
				parameters.AlertDescription15 .Active= isLanActive;
				parameters.AlertDescription16 .Active= isLanActive;
				parameters.AlertDescription17 .Active= isLanActive;
				parameters.AlertDescription18 .Active= isLanActive;
				parameters.AlertDescription19 .Active= isLanActive;
				parameters.AlertDescription20 .Active= isLanActive;
				parameters.AlertMailMode1 .Active= isLanActive;
				parameters.AlertMailMode2 .Active= isLanActive;
				parameters.AlertMailMode3 .Active= isLanActive;
				parameters.AlertMailMode4 .Active= isLanActive;
				parameters.AlertMailMode5 .Active= isLanActive;
				parameters.AlertMailMode6 .Active= isLanActive;
				parameters.AlertMailMode7 .Active= isLanActive;
				parameters.AlertMailMode8 .Active= isLanActive;
				parameters.AlertMailMode9 .Active= isLanActive;
				parameters.AlertMailMode10 .Active= isLanActive;
				parameters.AlertMailMode11 .Active= isLanActive;
				parameters.AlertMailMode12 .Active= isLanActive;
				parameters.AlertMailMode13 .Active= isLanActive;
				parameters.AlertMailMode14 .Active= isLanActive;
				parameters.AlertMailMode15 .Active= isLanActive;
				parameters.AlertMailMode16 .Active= isLanActive;
				parameters.AlertMailMode17 .Active= isLanActive;
				parameters.AlertMailMode18 .Active= isLanActive;
				parameters.AlertMailMode19 .Active= isLanActive;
				parameters.AlertMailMode20 .Active= isLanActive;
				parameters.AlertSnmpMode1 .Active= isLanActive;
				parameters.AlertSnmpMode2 .Active= isLanActive;
				parameters.AlertSnmpMode3 .Active= isLanActive;
				parameters.AlertSnmpMode4 .Active= isLanActive;
				parameters.AlertSnmpMode5 .Active= isLanActive;
				parameters.AlertSnmpMode6 .Active= isLanActive;
				parameters.AlertSnmpMode7 .Active= isLanActive;
				parameters.AlertSnmpMode8 .Active= isLanActive;
				parameters.AlertSnmpMode9 .Active= isLanActive;
				parameters.AlertSnmpMode10 .Active= isLanActive;
				parameters.AlertSnmpMode11 .Active= isLanActive;
				parameters.AlertSnmpMode12 .Active= isLanActive;
				parameters.AlertSnmpMode13 .Active= isLanActive;
				parameters.AlertSnmpMode14 .Active= isLanActive;
				parameters.AlertSnmpMode15 .Active= isLanActive;
				parameters.AlertSnmpMode16 .Active= isLanActive;
				parameters.AlertSnmpMode17 .Active= isLanActive;
				parameters.AlertSnmpMode18 .Active= isLanActive;
				parameters.AlertSnmpMode19 .Active= isLanActive;
				parameters.AlertSnmpMode20 .Active= isLanActive;
	    }
	    catch ( Exception ex )
	    {
	    	// Any other failure is rethrown as ApplicationException whose message carries the full
	    	// text of the original exception, including its stack trace.
	    	throw new ApplicationException( string.Format("Error\n{0}",ex.ToString()));
	    }
		}
	}
}
