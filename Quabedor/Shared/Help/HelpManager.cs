/*
 * Static entry point for showing the help file at MainHelpPath under the Owner control: one
 * ShowHelp overload opens a given topic, the other the table of contents, and both swallow any
 * exception, so a failure never reaches the caller.
 */
using System;
using System.Windows.Forms;


namespace Quabedor.Shared.Help
{
	public class HelpManager
	{
		private static string _mainHelpPath = "";
		private static Control _owner = null;

		public static void ShowHelp(string topic)
		{
			try 
			{
				System.Windows.Forms.Help.ShowHelp(_owner, _mainHelpPath,
					HelpNavigator.Topic, topic);
			}
			catch (Exception)
			{
			}
		}

		public static void ShowHelp()
		{
			try 
			{
				System.Windows.Forms.Help.ShowHelp(_owner, _mainHelpPath,
					HelpNavigator.TableOfContents);
			}
			catch (Exception)
			{
			}
		}

		public static string MainHelpPath
		{
			get 
			{
				return _mainHelpPath;
			}
			set 
			{
				_mainHelpPath = value;
			}
		}

		public static Control Owner
		{
			get 
			{
				return _owner;
			}
			set 
			{
				// Once a non-null owner is stored, any further assignment throws; assigning null
				// leaves it open.
				if (_owner == null)
				{
					_owner = value;
				}
				else 
				{
					throw new ApplicationException(AppCfg.Globals.GetString("HelpManager_Owner_ApplicationException"));
				}
			}
		}
	}
}
