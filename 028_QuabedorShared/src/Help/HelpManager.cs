/*
 * Static wrapper over Windows Forms help that opens either a topic or the table of contents of one
 * help file for one owner control. Both ShowHelp calls swallow any exception the help call raises.
 * MainHelpPath must be set before either call, since both pass it straight through.
 */
using System;
using System.Windows.Forms;

namespace Quabedor.Shared.Help
{
	public class HelpManager
	{
		static string _mainHelpPath = "";
		static Control _owner=null;

		static HelpManager()
		{		
		}

		public static void ShowHelp(string topic)
		{				
			try
			{
				System.Windows.Forms.Help.ShowHelp(_owner,_mainHelpPath,HelpNavigator.Topic,topic);
			}
			catch (Exception )
			{
				//don't let an open helpfile cause Printset to crash!
			}
		}	

		public static void ShowHelp()
		{				
			try
			{
				System.Windows.Forms.Help.ShowHelp(_owner,_mainHelpPath,HelpNavigator.TableOfContents);
			}
			catch (Exception)
			{
				//don't let an open helpfile cause Printset to crash!
			}
		}					

		public static string MainHelpPath
		{
			get {return _mainHelpPath;}
			set {_mainHelpPath = value;}
		}

		public static Control Owner
		{
			set 
			{
				// Owner can be written once: the first non-null value sticks and any later set
				// throws, while assigning null while it is still unset leaves it settable.
				if (_owner==null)
				{
					_owner=value;
				}
				else
				{
					throw new System.ApplicationException("Owner can only be set once");
				}
			}
			get {return _owner;}
		}
	}
}
