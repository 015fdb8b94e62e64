/*
 * Prints two rounds of calibration labels so a user can choose print-quality media values, then
 * stores the chosen factor and constant and pushes them to the printer. Each print call starts a
 * worker thread in the device's single thread slot. It builds a printer script with one numbered
 * label per constant, sends it through the device's command object, reports progress as a task and
 * finally raises ResultEvent asynchronously. Batch 1 prints five widely spaced constants, and the
 * user's pick then selects one of four finer rows for batch 2. SetValues relies on the list that
 * the last batch 2 run selected.
 */
using System;
using System.Text;
using System.Threading;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;

namespace Quabedor.Fingerprint.Core.Device
{
	/// <summary>
	/// Works on one FpDevice and keeps no thread of its own; the device's _workerThread field is
	/// the busy flag shared with other device work.
	/// </summary>
	public class PQWizardSupport : Shared.IPQWizard
	{
		/// <summary>
		/// Raised once per finished print with the success flag and any exception, through
		/// BeginInvoke on a thread-pool thread; SetValues also hands it to UpdateAsync.
		/// </summary>
		public event Quabedor.Shared.Async.AsyncResultEventHandler ResultEvent;

		#region Private members

		// The associated fingerprint object
		private FpDevice _device=null;

		// Constants selections for group A row 1
		private int[] constantListBatch1 = {50,66,83,99,115};

		// Constants selections for group B row 2.1
		private int[] constantListBatch21 = {50,54,58,62,66};

		// Constants selections for group B row 2.2
		private int[] constantListBatch22 = {66,70,74,78,82};

		// Constants selections for group B row 2.3
		private int[] constantListBatch23 = {83,87,91,95,99};

		// Constants selections for group B row 2.4
		private int[] constantListBatch24 = {99,103,107,111,115};

		// The active constantlist for the selected row 2
		private int[] _selectedConstantList=null;

		// The selected row 2 in view
		private int _selectedIndex=0;

		// This enumeration indicates the devices supported paper type
		// media settings.
		public enum enumPaperType
		{
			/// <summary>
			/// Direct thermal is chosen whenever the PaperType parameter's text contains DIRECT,
			/// and transfer covers every other value.
			/// </summary>
			PaperTypeDirect=0,
			PaperTypeTransfer
		}

		#endregion

		/// <summary>
		/// A context connected to the device
		/// </summary>
		/// <param name="device"></param>
		public PQWizardSupport(FpDevice device)
		{
			_device=device;
		}

		#region Interface

		/// <summary>
		/// Both batches always print five labels, which matches the five constants in every list.
		/// </summary>
		public int LabelsInBatch1
		{
			get 
			{
				return 5; // Fix
			}
		}

		public int LabelsInBatch2
		{
			get 
			{
				return 5; // Fix
			}
		}

		/// <summary>
		/// Returns at once; printing runs on the worker thread and completion is reported only
		/// through ResultEvent.
		/// </summary>
		public void PrintBatch1()
		{
			PrintBatch1Async();
		}

		public void PrintBatch2(int selection)
		{
			PrintBatch2Async(selection);
		}

		public void PrintBatch1Async()
		{
			// A non-null _workerThread means a device operation is still running, so a second
			// start throws MultipleThreadDeviceException instead of queueing.
			if(_device._workerThread == null)
			{
				_device._workerThread = new Thread(new ThreadStart(PrintBatch1Labels));
				_device._workerThread.Name = "FP PQWiz Print Batch 1 Thread.";
				_device._workerThread.Start();
			}
			else
			{
				throw new Exceptions.MultipleThreadDeviceException();
			}
		}

		public void PrintBatch2Async(int selection)
		{
			if(_device._workerThread == null)
			{
				// Selection is 1-based, and 1 to 4 map to rows 2.1 to 2.4; for example, selection
				// 3 becomes index 2 and prints constants 83, 87, 91, 95 and 99.
				_selectedIndex=selection-1;

				_device._workerThread = new Thread(new ThreadStart(PrintBatch2Labels));
				_device._workerThread.Name = "FP PQWiz Print Batch 2 Thread.";
				_device._workerThread.Start();
			}
			else
			{
				throw new Exceptions.MultipleThreadDeviceException();
			}
		}

		/// <summary>
		/// Worker body: it registers a timed progress task whose abort stops the device, prints the
		/// batch-1 constants 50, 66, 83, 99 and 115, then reports the outcome.
		/// </summary>
		private void PrintBatch1Labels()
		{
			bool success=true;
			Exception exception=null;

			TimerDrivenTask task = new TimerDrivenTask("Printing set 1...", 15, 
											new TimerDrivenTask.AbortDelegate(Abort));
			_device.OnAddTask(this, 
										new ProgressProviderEventArgs(task));

			try
			{
				task.Started = true;

				enumPaperType paperType=GetDevicePaperType();

				// The Windows device supports different transfer and 
				// direct labels, use appropriate factor 
				int factor=(paperType == enumPaperType.PaperTypeDirect) ? 40 : 25;

				// The device options choose the 200 dpi or the 300 dpi script; if there is no
				// printer object, nothing is sent, yet the run still reports success.
				if(_device.DeviceConfig.Options.Is200dpi)
				{
					if(_device.GetPrinterObj() != null)
					{
						_device.GetPrinterObj().Command.Execute(GetLayoutScript_200dpi(paperType, factor, constantListBatch1));
					}
				}
				else
				{
					if(_device.GetPrinterObj() != null)
					{
						_device.GetPrinterObj().Command.Execute(GetLayoutScript_300dpi(paperType, factor, constantListBatch1));
					}
				}
			}
			catch(Exception e)
			{
				// Any failure, including one from the printer command, is handed to listeners
				// instead of escaping the thread.
				success=false;
				exception=e;
			}
			finally
			{
				// Runs even on failure, so the progress task is always closed before the result
				// event fires.
				task.Completed=true;
				_device.OnKillTask(this, new ProgressProviderEventArgs(task));
			}

			// Raise the resultEvent to notify clients
			// the receiving client must call end invoke
			// note: Event must be fired after OnKillTask()
			// Clearing the slot lets the next print or device operation start.
			_device._workerThread=null;

			RaiseResultEvent(success, exception);
		}

		private void PrintBatch2Labels()
		{
			// Copies the row index that PrintBatch2Async stored before it started the thread.
			int index = _selectedIndex;

			bool success=true;
			Exception exception=null;

			TimerDrivenTask task = new TimerDrivenTask("Printing set 2...", 15, 
				new TimerDrivenTask.AbortDelegate(Abort));
			_device.OnAddTask(this, 
				new ProgressProviderEventArgs(task));

			try
			{
				task.Started = true;

				enumPaperType paperType=GetDevicePaperType();

				// The Windows device supports different transfer and 
				// direct labels, use appropriate factor 
				int factor=(paperType == enumPaperType.PaperTypeDirect) ? 40 : 25;

				// Select constant list correct for the row selected
				// to print
				switch(index)
				{
					// Each row spans the gap between two neighbouring batch-1 constants in steps
					// of 4; for example, row 2.2 covers 66 to 82, which lies between labels 2 and
					// 3 of batch 1. An index outside 0 to 3 matches no case and keeps whatever
					// list was chosen before.
					case 0: _selectedConstantList = constantListBatch21; break;
					case 1: _selectedConstantList = constantListBatch22; break;
					case 2: _selectedConstantList = constantListBatch23; break;
					case 3: _selectedConstantList = constantListBatch24; break;
				}

				if(_device.DeviceConfig.Options.Is200dpi)
				{
					if(_device.GetPrinterObj() != null)
					{
						_device.GetPrinterObj().Command.Execute(GetLayoutScript_200dpi(paperType, factor, _selectedConstantList));
					}
				}
				else
				{
					if(_device.GetPrinterObj() != null)
					{
						_device.GetPrinterObj().Command.Execute(GetLayoutScript_300dpi(paperType, factor, _selectedConstantList));
					}
				}
			}
			catch(Exception e)
			{
				success=false;
				exception=e;
			}
			finally
			{
				task.Completed=true;
				_device.OnKillTask(this, new ProgressProviderEventArgs(task));
			}

			// Raise the resultEvent to notify clients
			// the receiving client must call end invoke
			// note: Event must be fired after OnKillTask()
			_device._workerThread=null;

			RaiseResultEvent(success, exception);
		}

		/// <summary>
		/// Call this after each print operation to burn a media settings
		/// into the printer
		/// </summary>
		/// <param name="index"></param>
		public void SetValues(int index)
		{
			// The constant comes from the list that the last batch 2 run selected, at position
			// index; before any batch 2 run that list is null and the lookup throws.
			int i = index;

			try
			{
				int constant=_selectedConstantList[i];
				enumPaperType paperType=GetDevicePaperType();

				// The Windows device supports different transfer and 
				// direct labels, use appropriate factor 
				int factor=(paperType == enumPaperType.PaperTypeDirect) ? 40 : 25;

				// Set values via user <params>, for append to xml file.
				if(paperType == enumPaperType.PaperTypeDirect)
				{
					_device.UserConfig.Parameters.LabelFactor.Value=factor;
					_device.UserConfig.Parameters.LabelConstant.Value=constant;
				}
				else
				{
					_device.UserConfig.Parameters.RibbonFactor.Value=factor;
					_device.UserConfig.Parameters.RibbonConstant.Value=constant;
				}

				// Invoke the changes by sending config to printer
				// expect that a configfile has been loaded first, we want
				// to update the appropriate p-parameters. This is
				// possible only before we start the columns batch...
				// should perform an update async & sync
				_device.UpdateAsync(ResultEvent);
			}
			catch(Exception e)
			{
				RaiseResultEvent(false, e);
			}
		}

		/// <summary>
		/// Completion callback for the BeginInvoke calls above; it does nothing with the result.
		/// </summary>
		private void ScanResultReceived(IAsyncResult ar)
		{
		}

		/// <summary>
		/// Starts each subscribed handler of ResultEvent asynchronously with the given outcome.
		/// </summary>
		private void RaiseResultEvent(bool success, Exception exception)
		{
			AsyncResultEventHandler handler = ResultEvent;
			if(handler == null)
			{
				return;
			}
			foreach(AsyncResultEventHandler single in handler.GetInvocationList())
			{
				single.BeginInvoke(this, 
					new AsyncResultEventArgs(success, exception),
					new AsyncCallback(ScanResultReceived), null);
			}
		}

		#endregion

		#region Layout engine

		/// <summary>
		/// Used to select wheter we work with settings for direct thermal
		/// labels or ribbons.
		/// </summary>
		/// <returns></returns>
		private enumPaperType GetDevicePaperType()
		{
			enumPaperType paperType;
			// The test is case-sensitive: any PaperType text that contains DIRECT selects direct
			// thermal, and anything else selects transfer.
			string name=_device.UserConfig.Parameters.PaperType.ToString();

			if(name.IndexOf("DIRECT") > -1)
			{
				paperType=enumPaperType.PaperTypeDirect;
			}
			else
			{
				paperType=enumPaperType.PaperTypeTransfer;
			}

			return paperType;
		}

		/// <summary>
		/// Builds one script string whose lines end in a carriage return. The printer setup is
		/// first saved to a temporary restore file. Each label then waits 100 ticks, sets the
		/// factor and its own constant, draws the frame and prints its 1-based number. At the end
		/// the restore file is applied and deleted, so the printer returns to its earlier media
		/// values.
		/// </summary>
		private string GetLayoutScript_200dpi(enumPaperType paperType, int factor, int[] constantList)
		{
			StringBuilder stringBuilder=new StringBuilder();

			int number=1;

			stringBuilder.Append("NEW\r");
			// Disable immediate execution of commands
			stringBuilder.Append("IMMEDIATE OFF\r");

			// Write restore-file for current settings
			stringBuilder.Append("SETUP WRITE\"tmp:RESTORE.SUP.X\"\r");

			// Set lts& off
			// Set output window clipping
			// Clear label format definition buffer
			stringBuilder.Append("LTS& OFF:CLIP ON:CLL\r");

			// Eject if needed
			stringBuilder.Append("FF\r");

			// loop thru list of constants and
			// enter them as current contant value + frame with number
			foreach(int constant in constantList)
			{
				// wait 100*TICS
				stringBuilder.Append("T%=TICKS+100 : WHILE T%>TICKS : WEND :'wait 100 tics\r");

				// Every label gets the same factor and only the constant changes, so labels differ
				// in that one value.
				if(paperType == enumPaperType.PaperTypeDirect)
				{
					stringBuilder.Append(string.Format("SETUP\"MEDIA,PAPER TYPE,DIRECT THERMAL,LABEL FACTOR,{0}\"\r", factor.ToString()));
					stringBuilder.Append(string.Format("SETUP\"MEDIA,PAPER TYPE,DIRECT THERMAL,LABEL CONSTANT,{0}\"\r", constant.ToString()));
				}
				else if(paperType == enumPaperType.PaperTypeTransfer)
				{
					stringBuilder.Append(string.Format("SETUP\"MEDIA,PAPER TYPE,TRANSFER,RIBBON FACTOR,{0}\"\r", factor.ToString()));
					stringBuilder.Append(string.Format("SETUP\"MEDIA,PAPER TYPE,TRANSFER,RIBBON CONSTANT,{0}\"\r", constant.ToString()));
				}

				// Define outer-inner frame
				stringBuilder.Append("PRPOS 150,10:PRBOX 300,66,33\r");
				stringBuilder.Append("PP 150,310:PRBOX 66,66,32\r");

				// Define bottom lines & left vertical
				stringBuilder.Append("PRPOS 48,342:PRLINE 100,1\r");
				stringBuilder.Append("PRPOS 217,342:PRLINE 100,1\r");
				stringBuilder.Append("PRPOS 183,382:PRLINE 1,24\r");

				// Print debug string only if FPDebugDeviceLevelSwitch is enabled
				if(DebugSwitches.FPDebugDeviceLevelSwitch.Enabled)
				{
					// Write out constant & factor in monospaced font
					stringBuilder.Append(string.Format("PRPOS 258,30:FONT\"Monospace 821 BT\":PRTXT\"{0}\"\r", 
							string.Format("(c{0}f{1})", constant, factor)));
				}

				// Print frame number below
				stringBuilder.Append(string.Format("PRPOS 258,90:FONT\"Monospace 821 BT\":PRTXT\"{0}\"\r", 
					number.ToString()));

				// Each PRINTFEED prints one label; with the debug switch on, a label also shows
				// text such as (c83f40) for constant 83 and factor 40.
				stringBuilder.Append("PRINTFEED\r");

				// Labels are numbered 1 to 5 in list order, while PrintBatch2Async takes a 1-based
				// row selection from 1 to 4.
				number++;
			}

			// Release cli & clear buffer to save ram
			stringBuilder.Append("CLIP OFF\r");
			stringBuilder.Append("CLL\r");

			// Let the restore-file do its thing
			stringBuilder.Append("SETUP\"tmp:RESTORE.SUP.X\"\r");
			// Applying the restore file undoes the per-label SETUP changes, and deleting it leaves
			// nothing behind in tmp:.
			stringBuilder.Append("KILL\"tmp:RESTORE.SUP.X\"\r");

			stringBuilder.Append("IMMEDIATE ON\r");
			// With IMMEDIATE OFF, the lines above are held as a program; RUN executes it and the
			// trailing NEW clears it again.
			stringBuilder.Append("RUN:NEW\r");

			return stringBuilder.ToString();
		}

		/// <summary>
		/// Builds the same script as the 200 dpi version, with larger dot coordinates and sizes for
		/// the higher resolution; for example, the outer box uses 450,100,50 instead of 300,66,33.
		/// </summary>
		private string GetLayoutScript_300dpi(enumPaperType paperType, int factor, int[] constantList)
		{
			StringBuilder stringBuilder=new StringBuilder();

			int number=1;

			stringBuilder.Append("NEW\r");
			// Disable immediate execution of commands
			stringBuilder.Append("IMMEDIATE OFF\r");

			// Write restore-file for current settings
			stringBuilder.Append("SETUP WRITE\"tmp:RESTORE.SUP.X\"\r");

			// Set lts& off
			// Set output window clipping
			// Clear label format definition buffer
			stringBuilder.Append("LTS& OFF:CLIP ON:CLL\r");

			// Eject if needed
			stringBuilder.Append("FF\r");

			// loop thru list of constants and
			// enter them as current contant value + frame with number
			foreach(int constant in constantList)
			{
				// wait 100*TICS
				stringBuilder.Append("T%=TICKS+100 : WHILE T%>TICKS : WEND :'wait 100 tics\r");

				if(paperType == enumPaperType.PaperTypeDirect)
				{
					stringBuilder.Append(string.Format("SETUP\"MEDIA,PAPER TYPE,DIRECT THERMAL,LABEL FACTOR,{0}\"\r", factor.ToString()));
					stringBuilder.Append(string.Format("SETUP\"MEDIA,PAPER TYPE,DIRECT THERMAL,LABEL CONSTANT,{0}\"\r", constant.ToString()));
				}
				else if(paperType == enumPaperType.PaperTypeTransfer)
				{
					stringBuilder.Append(string.Format("SETUP\"MEDIA,PAPER TYPE,TRANSFER,RIBBON FACTOR,{0}\"\r", factor.ToString()));
					stringBuilder.Append(string.Format("SETUP\"MEDIA,PAPER TYPE,TRANSFER,RIBBON CONSTANT,{0}\"\r", constant.ToString()));
				}

				// Define outer-inner frame
				stringBuilder.Append("PRPOS 200,15:PRBOX 450,100,50\r");
				stringBuilder.Append("PP 200,465:PRBOX 101,100,49\r");

				// Define bottom lines & left vertical
				stringBuilder.Append("PRPOS 56,515:PRLINE 140,2\r");
				stringBuilder.Append("PRPOS 304,515:PRLINE 140,2\r");
				stringBuilder.Append("PRPOS 250,570:PRLINE 2,36\r");

				// Print debug string only if FPDebugDeviceLevelSwitch is enabled
				if(DebugSwitches.FPDebugDeviceLevelSwitch.Enabled)
				{
					// Write out constant & factor in monospaced font
					stringBuilder.Append(string.Format("PRPOS 381,90:FONT\"Monospace 821 BT\":PRTXT\"{0}\"\r", 
							string.Format("(c{0}f{1})", constant, factor)));
				}

				// Print frame number below
				stringBuilder.Append(string.Format("PRPOS 381,139:FONT\"Monospace 821 BT\":PRTXT\"{0}\"\r", 
					number.ToString()));

				stringBuilder.Append("PRINTFEED\r");

				number++;
			}

			// Release cli & clear buffer to save ram
			stringBuilder.Append("CLIP OFF\r");
			stringBuilder.Append("CLL\r");

			// Let the restore-file do its thing
			stringBuilder.Append("SETUP\"tmp:RESTORE.SUP.X\"\r");
			stringBuilder.Append("KILL\"tmp:RESTORE.SUP.X\"\r");

			stringBuilder.Append("IMMEDIATE ON\r");
			stringBuilder.Append("RUN:NEW\r");

			return stringBuilder.ToString();
		}

		#endregion
		#region UpdateMediaSettings Support props

		public string Model
		{
			get {return _device.Model; }
		}

		public string Firmware
		{
			get {return _device.Firmware; }
		}

		/// <summary>
		/// Gives five display lines for the current media type: the paper type, its stored constant
		/// and factor, the contrast and the print speed, for example "Constant  : 83".
		/// </summary>
		public string[] CurrentMediaSettings
		{
			get 
			{
				string[] data=new string[5];

				enumPaperType paperType=GetDevicePaperType();

				int constant=(paperType == enumPaperType.PaperTypeDirect) ? 
					_device.UserConfig.Parameters.LabelConstant.Value : 
					_device.UserConfig.Parameters.RibbonConstant.Value;

				int factor=(paperType == enumPaperType.PaperTypeDirect) ? 
					_device.UserConfig.Parameters.LabelFactor.Value : 
					_device.UserConfig.Parameters.RibbonFactor.Value;

				// The enum name PaperTypeDirect contains Direct, so this text follows the same
				// choice that GetDevicePaperType made.
				data[0]=string.Format("Papertype : {0}", (paperType.ToString().IndexOf("Direct") > -1) ? "Direct Thermal" : "Thermal Transfer");
				data[1]=string.Format("Constant  : {0}", constant.ToString());
				data[2]=string.Format("Factor    : {0}", factor.ToString());
				data[3]=string.Format("Contrast  : {0}", _device.UserConfig.Parameters.Contrast.ToString());
				data[4]=string.Format("Printspeed: {0}", _device.UserConfig.Parameters.Printspeed.ToString());

				return data;
			}
		}
		#endregion

		public void Abort()
		{
			// Forwarded to the device; the progress tasks created by both batch runs call this
			// when they are aborted.
			_device.Abort();
		}


	}
}
