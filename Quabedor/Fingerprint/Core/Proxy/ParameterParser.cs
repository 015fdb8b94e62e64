using System;
using System.Collections;
using System.Reflection;
using System.Text.RegularExpressions;

using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fingerprint.Core.Proxy
{
	/// <summary>
	/// Builds one handler per active parameter property of a ParameterCol, then uses the handlers
	/// to read values from configuration text (Capture) or write values into it (Inject).
	/// </summary>
	public class ParameterParser
	{
		ParameterCol _parameters;
		ArrayList _list = new ArrayList();
		// The values last read from the printer, when given: a parameter holding its read value
		// gets no handler.
		ParameterCol _read;
	
		public ParameterParser(ParameterCol parameters) : this(parameters, null)
		{
		}

		private ParameterParser(ParameterCol parameters, ParameterCol read)
		{
			_parameters = parameters;
			_read = read;
			JoinParameters();
		}

		/// <summary>
		/// Lookup order: "&lt;Property&gt;ParameterHandler" in the ParameterParserCore namespace
		/// first, then "&lt;property type full name&gt;Handler" in that type's assembly. Example:
		/// property EapUser resolves to EapUserParameterHandler.
		/// </summary>
		private void JoinParameters()
		{
			string handlerClass, handlerNamespace, handlerNamespaceLast;
			Assembly handlerParentAssembly;
			IParameter param;
			Object[] args;
			object obj;

			foreach (PropertyInfo pInfo in _parameters.GetProperties())
			{
				handlerClass = string.Format("{0}ParameterHandler", pInfo.Name);
				handlerNamespace = string.Format("{0}.ParameterParserCore", GetType().Namespace);
				handlerNamespaceLast = string.Format("{0}Handler", pInfo.GetGetMethod().ReturnType.FullName);
				handlerParentAssembly = pInfo.GetGetMethod().ReturnType.Assembly;
				// This is outside the try, so a property that isn't an IParameter, or is null,
				// throws out of the constructor.
				param = (IParameter)pInfo.GetValue(_parameters, null);
				// Inactivity is checked only here; a parameter activated later needs a new parser.
				if(param.Active && (_read == null || ((IParameter)pInfo.GetValue(_read, null)).ToString() != param.ToString()))
				{
					args = new Object[] { param };
					try
					{
						obj = null;
						Type hType = null;
						try
						{
							hType = Type.GetType(handlerNamespace + "." + handlerClass, false);
							if(hType == null)
								hType = handlerParentAssembly.GetType(handlerNamespaceLast);
						}
						catch
						{
							continue;
						}
						
						// When no type is found, or it has no constructor taking IParameter, the
						// parameter is skipped silently.
						obj = Activator.CreateInstance(hType, args);
					}
					catch
					{
						continue;
					}
				
					if(obj != null)
						_list.Add(obj);
				}
			}
		}

		/// <summary>
		/// Protected parameters are skipped. One handler's failure is swallowed so the rest still
		/// run.
		/// </summary>
		public void Capture(string expression)
		{
			foreach(Proxy.ParameterParserCore.ParameterHandlerBase handler in _list)
			{
				try
				{
					if(!handler.ParameterObj.Protected
						&& handler.ParameterObj.Active)
						handler.Capture(expression);
				}
				catch(ArgumentOutOfRangeException) // content not found; mmm, do nothing
				{ }
				catch(ApplicationException) // regex parsing error
				{ }
				catch(Exception)
				{ }
			}
		}

		public static void Capture(string data, ParameterCol parameters)
		{
			ParameterParser parser = new ParameterParser(parameters);
			parser.Capture(data);
		}
			
		/// <summary>
		/// Handlers are chained: each one receives the previous handler's output, in GetProperties
		/// order. ReadOnly parameters are skipped.
		/// </summary>
		public string Inject(string expression)
		{
			string replacedExpression = expression;
			foreach(Proxy.ParameterParserCore.ParameterHandlerBase handler in _list)
			{
				//decompressed and active paramters and not read-only
				try 
				{
					if(!handler.ParameterObj.ReadOnly 
						&& handler.ParameterObj.Active)
						replacedExpression = handler.Inject(replacedExpression);
				}
				catch(ArgumentOutOfRangeException) // content not found; mmm, do nothing
				{ }
				catch(ApplicationException) // regex parsing error
				{ }
				catch(Exception)
				{ }
			}

			return replacedExpression;
		}

		public static string Inject(string data, ParameterCol parameters)
		{
			ParameterParser parser = new ParameterParser(parameters);
			return parser.Inject(data);
		}

		/// <summary>
		/// Injects only the parameters whose value differs from the same parameter of read (the
		/// values last read from the printer), so only the settings changed since are written.
		/// </summary>
		public static string Inject(string data, ParameterCol parameters, ParameterCol read)
		{
			ParameterParser parser = new ParameterParser(parameters, read);
			return parser.Inject(data);
		}
	}
}
