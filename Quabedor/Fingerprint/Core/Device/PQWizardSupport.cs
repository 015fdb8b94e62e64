using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Quabedor.Shared;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;
using Quabedor.Fingerprint.Core.Proxy;
using Quabedor.Fingerprint.Core.Exceptions;


namespace Quabedor.Fingerprint.Core.Device 
{
	/// <summary>
	/// This class bonds device functionality to the PQWizard user-interface.
	/// </summary>
	public class PQWizardSupport : IPQWizard
	{
		private FpDevice _device;
		private int[] _selectedConstantList;
		private int _selectedIndex;

		public PQWizardSupport( FpDevice device )
		{
			_device = device;
		}

		private int[] constantListBatch1 = new int[] { 50, 66, 83, 99, 115 };
		private int[] constantListBatch21 = new int[]{ 50, 54, 58, 62, 66 };
		private int[] constantListBatch22 = new int[]{ 66, 70, 74, 78, 83 };
		private int[] constantListBatch23 = new int[]{ 83, 87, 91, 95, 99 };
		private	int[] constantListBatch24 = new int[]{ 99, 103, 107, 111, 115 };

		#region IPQWizard Members

		public int LabelsInBatch1{ get { return 5; } }
		public int LabelsInBatch2{ get { return 5; } }

		public enum enumPaperType
		{
			PaperTypeDirect = 0,
			PaperTypeTransfer = 1

		}

		public void PrintBatch1()
		{
			PrintBatch1Async();
		}

		public void PrintBatch2( int selection )
		{
			PrintBatch2Async( selection );
		}

		public void PrintBatch1Async()
		{
			if( _device._workerThread == null )
			{
				_device._workerThread = new Thread( new ThreadStart(PrintBatch1Labels) );
				_device._workerThread.Name = "FP PQWiz Print Batch 1 Thread.";
				_device._workerThread.Start();
            }
			else
			{
				throw new MultipleThreadDeviceException();
            }
		}

		public void PrintBatch2Async( int selection )
		{
			if( _device._workerThread == null )
			{
				_selectedIndex = selection - 1;
				_device._workerThread = new Thread( new ThreadStart(PrintBatch2Labels) );
				_device._workerThread.Name = "FP PQWiz Print Batch 2 Thread.";
				_device._workerThread.Start();
			}
			else
			{
				throw new MultipleThreadDeviceException();
			}
		}

		private void PrintBatch1Labels()
		{
			bool success = true;
			Exception exception = null;

			TimerDrivenTask task = new TimerDrivenTask( "Printing set 1...", 15, new Task.AbortDelegate(Abort) );
			_device.OnAddTask( this, new ProgressProviderEventArgs( task ) );

			try
			{
				task.Started = true;

				enumPaperType paperType = GetDevicePaperType();

				// encapsulate the paperType as an int in the call.
				int factor = ( paperType == enumPaperType.PaperTypeDirect ? 40 : 25 );

				if( _device.GetPrinterObj() != null )
				{
					if( _device.DeviceConfig.Options.Is200dpi )
					{
						Request req = new Request( GetLayoutScript_200dpi( paperType, factor, constantListBatch1 ), 
							15000, ".*%DATAEND%");
						_device.GetPrinterObj().Command.Execute( req );
					}
					else
					{
						Request req = new Request( GetLayoutScript_300dpi( paperType, factor, constantListBatch1 ), 
							15000, ".*%DATAEND%");
						_device.GetPrinterObj().Command.Execute( req );
					}
				}

			}
			catch( Exception ex )
			{
				success = false;
				exception = ex;
			}
			finally
			{
				task.Completed = true;
				_device.OnKillTask( this, new ProgressProviderEventArgs( task ) );

				_device._workerThread = null;
				RaiseResultEvent( success, exception );
			}
		}

		/// <summary>
		/// Method to print a batch of labels/ribbons depending upon the select media type and
		/// user selection.
		/// </summary>
		private void PrintBatch2Labels()
		{
			int selectedIndex = _selectedIndex;
			bool success = true;
			Exception exception = null;

			TimerDrivenTask task = new TimerDrivenTask( "Printing set 2...", 15, new Task.AbortDelegate(Abort) );
			_device.OnAddTask( this, new ProgressProviderEventArgs( task ) );

			try
			{
				task.Started = true;

				// pick the needed constantList (or array of print speeds).
				switch( selectedIndex )
				{
					case 0 :
						_selectedConstantList = constantListBatch21;
						break;
					case 1 :
						_selectedConstantList = constantListBatch22;
						break;
					case 2 :
						_selectedConstantList = constantListBatch23;
						break;
					case 3 :
						_selectedConstantList = constantListBatch24;
						break;
				}


				enumPaperType paperType = GetDevicePaperType();

				// encapsulate the paperType as an int in the call.
				int factor = ( paperType == enumPaperType.PaperTypeDirect ? 40 : 25 );

				if( _device.GetPrinterObj() != null )
				{
					if( _device.DeviceConfig.Options.Is200dpi )
					{
						Request req = new Request( GetLayoutScript_200dpi( paperType, factor, _selectedConstantList ), 
							15000, ".*%DATAEND%");
						_device.GetPrinterObj().Command.Execute( req );
					}
					else
					{
						Request req = new Request( GetLayoutScript_300dpi( paperType, factor, _selectedConstantList ), 
							15000, ".*%DATAEND%");
						_device.GetPrinterObj().Command.Execute( req );
					}
				}

			}
			catch( Exception ex )
			{
				success = false;
				exception = ex;
			}
			finally
			{
				task.Completed = true;
				_device.OnKillTask( this, new ProgressProviderEventArgs( task ) );

				_device._workerThread = null;
				RaiseResultEvent( success, exception );
			}
		}

		public void SetValues( int index )
		{

			try
			{
				// get the constant from the required index
				int selctedValue = _selectedConstantList[index-1];

				enumPaperType paperType = GetDevicePaperType();

				// encapsulate the paperType as an int in the call.
				int factor = ( paperType == enumPaperType.PaperTypeDirect ? 40 : 25 );

				// set the encapsulated
				if( paperType == enumPaperType.PaperTypeDirect )
				{
					_device.UserConfig.Parameters.LabelFactor.Value = factor;
					_device.UserConfig.Parameters.LabelConstant.Value = selctedValue;
				}
				else
				{
					_device.UserConfig.Parameters.RibbonFactor.Value = factor;
					_device.UserConfig.Parameters.RibbonConstant.Value = selctedValue;
				}

				_device.UpdateAsync( _resultEvent );
			}
			catch( Exception ex )
			{
				RaiseResultEvent( false, ex );
			}
		}

		private AsyncResultEventHandler _resultEvent;
		public event AsyncResultEventHandler ResultEvent 
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _resultEvent = (AsyncResultEventHandler)Delegate.Combine( _resultEvent, value ); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _resultEvent = (AsyncResultEventHandler)Delegate.Remove( _resultEvent, value ); }
		}

		private void ScanResultReceived( IAsyncResult ar )
		{
		}

		/// <summary>
		/// Starts each subscribed handler of ResultEvent asynchronously with the given outcome.
		/// </summary>
		private void RaiseResultEvent( bool success, Exception exception )
		{
			AsyncResultEventHandler handler = _resultEvent;
			if( handler == null )
				return;
			foreach( AsyncResultEventHandler single in handler.GetInvocationList() )
			{
				single.BeginInvoke( this, new AsyncResultEventArgs(success, exception), new AsyncCallback(ScanResultReceived), null );
			}
		}

		#region Local support Methods
		/// <summary>
		/// Leveraging PaperTypeDirec->TypeTransfer to enum type
		/// </summary>
		/// <returns></returns>
		private enumPaperType GetDevicePaperType()
		{
			enumPaperType paperType;

			string paper = _device.UserConfig.Parameters.PaperType.ToString();
			if ( paper.IndexOf( "DIRECT" ) > -1 )
			{
				paperType = enumPaperType.PaperTypeDirect;
			}
			else
			{
				paperType = enumPaperType.PaperTypeTransfer;
			}

			return paperType;
		}

		/// <summary>
		/// Returns and SPL string for the 200dpi printers. The dominate margin used in the current FP is 12.5 pixels per
		/// inch.
		/// </summary>
		/// <param name="paperType">enumPaperType</param>
		/// <param name="factor">paperType specific factor used to generate the new constant</param>
		/// <param name="constantList">Preselected List of 'constants'</param>
		/// <returns></returns>
		private string GetLayoutScript_200dpi( enumPaperType paperType, int factor, int[] constantList )
		{
			StringBuilder sb = new StringBuilder();
			int displayedIndex = 1;

			sb.Append( "NEW\r" );
			sb.Append( "IMMEDIATE OFF\r" );
			sb.Append( "SETUP WRITE\"tmp:RESTORE.SUP.X\"\r" );
			sb.Append( "LTS& OFF:CLIP ON:CLL\r" );

			sb.Append( "FF\r" );
			foreach( int printSpeed in constantList )
			{
				sb.Append( "T%=TICKS+100 : WHILE T%>TICKS : WEND :'wait 100 tics\r" );

				// get this part of the label
				if( paperType == enumPaperType.PaperTypeDirect )
				{
					sb.Append( String.Format("SETUP\"MEDIA,PAPER TYPE,DIRECT THERMAL,LABEL FACTOR,{0}\"\r", 
						factor.ToString() ) );
					sb.Append( String.Format("SETUP\"MEDIA,PAPER TYPE,DIRECT THERMAL,LABEL CONSTANT,{0}\"\r", 
						printSpeed.ToString() ) );
				}
				else if( paperType == enumPaperType.PaperTypeTransfer )
				{
					sb.Append( String.Format("SETUP\"MEDIA,PAPER TYPE,TRANSFER,RIBBON FACTOR,{0}\"\r", 
						factor.ToString() ) );
					sb.Append( String.Format("SETUP\"MEDIA,PAPER TYPE,TRANSFER,RIBBON CONSTANT,{0}\"\r", 
						printSpeed.ToString() ) );
				}
				sb.Append( "PRPOS 150,10:PRBOX 300,66,33\r" );

				// get the box that bares the prnSpd value
				sb.Append( "PP 150,310:PRBOX 66,66,32\r" );

				// draw the horizontal lines
				sb.Append( "PRPOS 48,342:PRLINE 100,1\r" );
				sb.Append( "PRPOS 217,342:PRLINE 100,1\r" );

				// draw the vertical lines
				sb.Append( "PRPOS 183,382:PRLINE 1,24\r" );

				// include the 'factor' and 'constant' combination
				if( DebugSwitches.FPDebugDeviceLevelSwitch.Enabled )
				{
					sb.Append( string.Format( "PRPOS 258,30:FONT\"Monospace 821 BT\":PRTXT\"{0}\"\r", 
						string.Format("(c{0}f{1})", printSpeed, factor)));
				}

				// let the named variable bare the true index
				sb.Append( string.Format("PRPOS 258,90:FONT\"Monospace 821 BT\":PRTXT\"{0}\"\r", 
					displayedIndex.ToString() ) );
				sb.Append( "PRINTFEED\r" );

				displayedIndex++;
			}

			sb.Append( "CLIP OFF\r" );
			sb.Append( "CLL\r" );
			sb.Append( "SETUP\"tmp:RESTORE.SUP.X\"\r" );
			sb.Append( "KILL\"tmp:RESTORE.SUP.X\"\r" );
			sb.Append( "IMMEDIATE ON\r" );
			sb.Append( "RUN:NEW\r" );

			return sb.ToString();
		}

		/// <summary>
		/// Returns and SPL string for the 300dpi printers. The dominate margin used in the current FP is a 10th of an inch.
		/// </summary>
		/// <param name="paperType">enumPaperType</param>
		/// <param name="factor">paperType specific factor used to generate the new constant</param>
		/// <param name="constantList">Preselected List of 'constants'</param>
		/// <returns></returns>
		private string GetLayoutScript_300dpi( enumPaperType paperType, int factor, int[] constantList )
		{
			StringBuilder sb = new StringBuilder();
			int displayedIndex = 1;

			sb.Append( "NEW\r" );
			sb.Append( "IMMEDIATE OFF\r" );
			sb.Append( "SETUP WRITE\"tmp:RESTORE.SUP.X\"\r" );
			sb.Append( "LTS& OFF:CLIP ON:CLL\r" );

			sb.Append( "FF\r" );
			foreach( int printSpeed in constantList )
			{
				sb.Append( "T%=TICKS+100 : WHILE T%>TICKS : WEND :'wait 100 tics\r" );

				// get this part of the label
				if( paperType == enumPaperType.PaperTypeDirect )
				{
					sb.Append( String.Format("SETUP\"MEDIA,PAPER TYPE,DIRECT THERMAL,LABEL FACTOR,{0}\"\r", 
						factor.ToString() ) );
					sb.Append( String.Format("SETUP\"MEDIA,PAPER TYPE,DIRECT THERMAL,LABEL CONSTANT,{0}\"\r", 
						printSpeed.ToString() ) );
				}
				else if( paperType == enumPaperType.PaperTypeTransfer )
				{
					sb.Append( String.Format("SETUP\"MEDIA,PAPER TYPE,TRANSFER,RIBBON FACTOR,{0}\"\r", 
						factor.ToString() ) );
					sb.Append( String.Format("SETUP\"MEDIA,PAPER TYPE,TRANSFER,RIBBON CONSTANT,{0}\"\r", 
						printSpeed.ToString() ) );
				}
				sb.Append( "PRPOS 200,15:PRBOX 450,100,50\r" );

				// get the box that bares the prnSpd value
				sb.Append( "PP 200,465:PRBOX 101,100,49\r" );

				// draw the horizontal lines
				sb.Append( "PRPOS 56,515:PRLINE 140,2\r" );
				sb.Append( "PRPOS 304,515:PRLINE 140,2\r" );

				// draw the vertical lines
				sb.Append( "PRPOS 250,570:PRLINE 2,36\r" );

				// include the 'factor' and 'constant' combination
				if( DebugSwitches.FPDebugDeviceLevelSwitch.Enabled )
				{
					sb.Append( string.Format( "PRPOS 381,90:FONT\"Monospace 821 BT\":PRTXT\"{0}\"\r", 
						string.Format("(c{0}f{1})", printSpeed, factor)));
				}

				// let the named variable bare the true index
				sb.Append( string.Format("PRPOS 381,139:FONT\"Monospace 821 BT\":PRTXT\"{0}\"\r", 
					displayedIndex.ToString() ) );
				sb.Append( "PRINTFEED\r" );

				displayedIndex++;
			}

			sb.Append( "CLIP OFF\r" );
			sb.Append( "CLL\r" );
			sb.Append( "SETUP\"tmp:RESTORE.SUP.X\"\r" );
			sb.Append( "KILL\"tmp:RESTORE.SUP.X\"\r" );
			sb.Append( "IMMEDIATE ON\r" );
			sb.Append( "RUN:NEW\r" );

			return sb.ToString();
		}

		#endregion

		/// <summary>
		/// Returns the device model.
		/// </summary>
		public string Model{ get{ return _device.Model; } }

		/// <summary>
		/// Returns the device firmware.
		/// </summary>
		public string Firmware{ get{ return _device.Firmware; } }

		/// <summary>
		/// Maintains the current media size settings.
		/// Users should be informed of these settings before performing the wizard.
		/// </summary>
		public string[] CurrentMediaSettings
		{
			get
			{
				string[] values = new string[5];

				enumPaperType paperType = GetDevicePaperType();

				int constant = ( paperType == enumPaperType.PaperTypeDirect ? _device.UserConfig.Parameters.LabelConstant.Value : _device.UserConfig.Parameters.RibbonConstant.Value);
				int factor = ( paperType == enumPaperType.PaperTypeDirect ? _device.UserConfig.Parameters.LabelFactor.Value : _device.UserConfig.Parameters.RibbonFactor.Value);
				
				values[0] = string.Format( "Papertype : {0}", paperType.ToString().IndexOf("Direct") > -1 ? "Direct Thermal" : "Thermal Transfer" );
				values[1] = string.Format( "Constant  : {0}", constant.ToString() );
				values[2] = string.Format( "Factor    : {0}", factor.ToString() );
				values[3] = string.Format( "Contrast  : {0}", _device.UserConfig.Parameters.Contrast.ToString() );
				values[4] = string.Format( "Printspeed: {0}", _device.UserConfig.Parameters.Printspeed.ToString() );

				return values;
			}
		}


		#endregion

		/// <summary>
		/// Overrides the device's prime Abort method.
		/// </summary>
		public void Abort()
		{
			_device.Abort();
		}
	}
}
