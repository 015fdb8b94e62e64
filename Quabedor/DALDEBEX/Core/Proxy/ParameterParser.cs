using System;
using System.Collections;
using System.Reflection;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;
using Quabedor.DALDEBEX.Core.Configuration.Parameter;

namespace Quabedor.DALDEBEX.Core.Proxy
{
	/// <summary>
	/// Builds one handler per active parameter property of the DaldeBex ParameterCol, then uses the
	/// handlers to read values from the setup listing (Capture) or write values into it (Inject).
	/// </summary>
	public class ParameterParser
	{
		ParameterCol _parameters;
		ArrayList _list = new ArrayList();

		public ParameterParser(ParameterCol parameters)
		{
			_parameters = parameters;
			JoinParameters();
		}

		/// <summary>
		/// Lookup order: "&lt;Property&gt;ParameterHandler" in this namespace's ParameterParserCore
		/// first, then "&lt;property type full name&gt;Handler". A parameter without a handler is
		/// not read or written.
		/// </summary>
		private void JoinParameters()
		{
			foreach (PropertyInfo pInfo in _parameters.GetProperties())
			{
				IParameter param = (IParameter)pInfo.GetValue(_parameters, null);
				if (!param.Active)
					continue;

				string handlerClass = string.Format("{0}.ParameterParserCore.{1}ParameterHandler", GetType().Namespace, pInfo.Name);
				Type returnType = pInfo.GetGetMethod().ReturnType;
				Type hType = GetType().Assembly.GetType(handlerClass, false);
				if (hType == null)
					hType = returnType.Assembly.GetType(returnType.FullName + "Handler", false);
				if (hType == null || !hType.IsSubclassOf(typeof(ParameterHandlerBase)))
					continue;

				_list.Add(Activator.CreateInstance(hType, new object[] { param }));
			}
		}

		/// <summary>
		/// Protected parameters are skipped. One handler's failure leaves that value as it was and
		/// the others still run.
		/// </summary>
		public void Capture(string expression)
		{
			foreach (ParameterHandlerBase handler in _list)
			{
				try
				{
					if (!handler.ParameterObj.Protected && handler.ParameterObj.Active)
						handler.Capture(expression);
				}
				catch (Exception) // setting not in the listing, or a value the parameter does not know
				{ }
			}
		}

		public static void Capture(string data, ParameterCol parameters)
		{
			new ParameterParser(parameters).Capture(data);
		}

		/// <summary>
		/// Each handler writes its value into the previous handler's output. ReadOnly parameters
		/// are skipped.
		/// </summary>
		public string Inject(string expression)
		{
			string replacedExpression = expression;
			foreach (ParameterHandlerBase handler in _list)
			{
				try
				{
					if (!handler.ParameterObj.ReadOnly && handler.ParameterObj.Active)
						replacedExpression = handler.Inject(replacedExpression);
				}
				catch (Exception) // setting not in the listing
				{ }
			}
			return replacedExpression;
		}

		public static string Inject(string data, ParameterCol parameters)
		{
			return new ParameterParser(parameters).Inject(data);
		}
	}
}
