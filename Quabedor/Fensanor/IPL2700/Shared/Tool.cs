// Joined from 038_QuabedorTALRETORIPL1000/src/Shared/Tool.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * A toolbar tool whose name, text, description, icons and execute delegate are fixed at
 * construction and served through ITool. It has no child elements, is always enabled, has no item
 * headers, and GetValue answers only the Description header.
 */
using System;
using Quabedor.Shared;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	public class Tool : ITool
	{
		/// <summary>
		/// The Execute delegate - must be assigned on construction
		/// </summary>
		UiElementExecute _execute;
		private string _name = "";
		private string _text = "";
		private string _description = "";

		/// <summary>
		/// The four-argument constructor keeps these default icons; only the five-argument one
		/// replaces them.
		/// </summary>
		private Icons _icons = Icons.GetDefaultIcons();

		/// <summary>
		/// Initialises a Tool with Name, Text and Execute - all important.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="text"></param>
		/// <param name="description"></param>
		/// <param name="execute"></param>
		public Tool(string name, string text, string description, UiElementExecute execute)
		{
			_name = name;
			_text = text;
			_description = description;
			// The delegate is not checked, so Execute returns null if null was passed.
			_execute = execute;
		}
		
		/// <summary>
		/// Version that allows set of over-ride icons
		/// </summary>
		/// <param name="name"></param>
		/// <param name="text"></param>
		/// <param name="description"></param>
		/// <param name="execute"></param>
		/// <param name="icons"></param>
		public Tool(string name, string text, string description, UiElementExecute execute, Icons icons)
		{
			_name = name;
			_text = text;
			_description = description;
			_execute = execute;
			_icons = icons;
		}

		#region ITool Members
		
		public virtual Icons Icons
		{
			get { return _icons; }
		}

		public virtual string Description
		{
			get { return _description; }
		}

		/// <summary>
		/// The execute function for the tool
		/// </summary>
		public UiElementExecute Execute
		{
			get { return _execute; }
		}

		/// <summary>
		/// Always returns null
		/// </summary>
		/// <returns></returns>
		public virtual IUiElement [] GetUiElements()
		{
			// Callers must test for null here instead of iterating.
			return null;
		}

		public virtual string Name
		{
			get { return _name; }
		}

		public virtual string Text
		{
			get { return _text; }
		}

		public bool Enabled
		{
			get { return true; }
		}

		public ItemHeaders ItemHeaders
		{
			get { return null; }
		}

		public string GetValue(string header)
		{
			// The match is case-sensitive, so "description" or any other header gives an empty
			// string.
			switch(header)
			{

				case "Description":
					return Description;
			}
		return "";
		}
		#endregion
	}
}
