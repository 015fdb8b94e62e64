/*
 * Declares the contracts for configurable printer options and the holders they are installed into.
 * It also declares read-only descriptions of a printhead, of a memory size, and of an option that
 * can be found by querying the device. The interfaces carry no code of their own. A holder raises
 * Change through OptionEventHandler, and an option names the holder type it fits through
 * GetOptionHolderType.
 */
using System;
using System.Windows.Forms;

namespace Quabedor.ESCP.Core.Configuration.Option
{
	using Quabedor.ESCP.Core;

//--------------------------------------------------------------------
	public interface IOption
	{
		string Name {get;}
		string Contribution {get;}
		System.Type GetOptionHolderType();
		string Info {get;}
	}

//--------------------------------------------------------------------
	public interface IHolder
	{
		event OptionEventHandler Change;

		IOption GetInstalledOption();
		bool IsFree {get;}
		bool Changed {get;}

		bool IsCompatible(IOption option);

		void Install(IOption option);
		void UnInstall();

		IOption[] SelectCompatibleOptions(IOption[] options);
	}

	public delegate void OptionEventHandler(object sender, EventArgs e);

//--------------------------------------------------------------------
	public interface IPrinthead
	{
		int WidthDots {get;}
		double ResolutionDotsPerInch {get;}
		double WidthMillimeter {get;}
		int PrintSpeedMin {get;}
		int PrintSpeedMax {get;}
		int PrintSpeedDefault {get;}
		int XstartDefault {get;}
		int LengthDefault {get;}
	}

//--------------------------------------------------------------------
	public interface IMemory
	{
		int Size {get;}
	}

//--------------------------------------------------------------------
	public interface IDetectOption
	{
		string QueryExp {get;}
		/// <summary>
		/// Takes the device's reply to QueryExp and returns an int; how a reply is scored is left
		/// to each implementer.
		/// </summary>
		int EvaluateQueryReply(string reply);
	}
}
