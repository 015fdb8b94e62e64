/*
 * Reads and writes printer settings through one handler per active parameter. The constructor
 * reflects over the ParameterCol's properties and, for each active one, creates the class in the
 * ParameterParserCore namespace named after the property with "ParameterHandler" appended, passing
 * it the parameter. Capture hands printer text to each handler, while Inject passes the text
 * through each handler in turn and returns the result. Handler failures are swallowed, so one bad
 * parameter never stops the rest.
 */
using System;
using System.Collections;
using System.Reflection;

using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.Fingerprint.Core.Proxy
{
	/// <summary>
	/// Summary description for ParameterParser.
	/// </summary>
	public class ParameterParser
	{
		private ParameterCol _parameters;
		private ArrayList	_list = new ArrayList();

		public ParameterParser(ParameterCol parameters)
		{
			_parameters = parameters;

			JoinParameters();
		}

		private void JoinParameters()
		{
			// get properties
			PropertyInfo[] properties = _parameters.GetProperties();

			foreach(PropertyInfo property in properties)
			{
				string name = property.Name + "ParameterHandler";
				string nameSpace = this.GetType().Namespace + ".ParameterParserCore";

				IParameter param = (IParameter)property.GetValue(_parameters, null);

				if (param.Active == false)
					continue;

				object[] initObj = new object[1]{param};

				try
				{
					// For a property named Baud this looks up
					// ParameterParserCore.BaudParameterHandler. If no such class exists,
					// Type.GetType returns null and the creation throws, which the empty catch
					// turns into skipping that parameter.
					object obj = Activator.CreateInstance(
						Type.GetType(nameSpace + "." + name), initObj);

					if (obj != null)
						_list.Add(obj);

				}
				catch (Exception)
				{
				}
			}
		}

		public void Capture(string expression)
		{
			foreach(ParameterHandlerBase handler in _list)
			{
				try
				{
					// Active is checked again because it can change after the handlers were built.
					// Protected parameters are not read back.
					if (handler.ParameterObj.Protected||!handler.ParameterObj.Active)
						continue;
					
					handler.Capture(expression);
				}
				catch (ArgumentOutOfRangeException)
				{ // this might occur when using SettingUpdate directly
				}
				catch(ApplicationException)
				{ // most possibly owing to no matching regex
					// pass it
				}
				catch(Exception)
				{
				}
			}
		}

		public static void Capture(string data, 
			ParameterCol parameters)
		{
			ParameterParser parser = new ParameterParser(parameters);
			parser.Capture(data);
		}

		public string Inject(string expression)
		{
			string injectedString = expression;

			foreach(ParameterHandlerBase handler in _list)
			{
				try
				{
					// Each handler receives the previous handler's output, so the order of _list,
					// which follows GetProperties, decides the order of the edits.
					if (handler.ParameterObj.ReadOnly||!handler.ParameterObj.Active)
						continue;

					injectedString = handler.Inject(injectedString);
				}
				catch (ArgumentOutOfRangeException)
				{ // this might occur when using SettingUpdate directly
				}
				catch(ApplicationException)
				{ // most possibly owing to no matching regex
				}
				catch(Exception)
				{
				}
			}
			return injectedString;
		}

		
		public static string Inject(string data, 
			ParameterCol parameters)
		{
			ParameterParser parser = new ParameterParser(parameters);
			return parser.Inject(data);
		}
	}
}
