/*
 * Binds each active parameter in a ParameterCol to a handler object found by naming convention,
 * then runs text through those handlers. Capture lets each handler read values from a text and
 * skips protected parameters. Inject passes the text through the handlers in turn and skips
 * read-only ones. Handler failures are swallowed one at a time, so one bad handler never stops the
 * rest.
 */
using System;
using System.Reflection; 
using System.Collections;
using System.Data;

using Quabedor.PrireVex.Core;
using Quabedor.PrireVex.Core.Configuration.Parameter;

namespace Quabedor.PrireVex.Core.Proxy
{
	public class ParameterParser
	{
		#region Fields
		private Quabedor.PrireVex.Core.Configuration.Parameter.ParameterCol _parameters;
		private ArrayList						_list = new ArrayList();

		#endregion

		#region Constructors / Deconstructors
		public ParameterParser(Quabedor.PrireVex.Core.Configuration.Parameter.ParameterCol parameters)
		{
			_parameters = parameters;
			JoinParameters();
		}

		#endregion

		/// <summary>
		/// For a property named Baudrate, the first lookup is
		/// Quabedor.PrireVex.Core.Proxy.ParameterParserCore.BaudrateParameterHandler. If
		/// Type.GetType returns null, the property type's own assembly is searched for that type's
		/// full name plus Handler. The handler is built with the parameter object as its only
		/// constructor argument. A type that is still null, or one lacking that constructor, throws
		/// into the empty catch and the parameter is skipped.
		/// </summary>
		private void JoinParameters()
		{
			string handlerName;
			string namespaceHandler;
			string assemblyHandler;
			Assembly assm;
			IParameter obj;

			PropertyInfo[] pInfos = this._parameters.GetProperties();
			foreach(PropertyInfo pInfo in pInfos)
			{				
				handlerName = string.Format("{0}ParameterHandler",pInfo.Name);
				namespaceHandler = string.Format("{0}.ParameterParserCore", this.GetType().Namespace);

				assemblyHandler = pInfo.GetGetMethod().ReturnType.FullName + "Handler";
				assm = pInfo.GetGetMethod().ReturnType.Assembly;

				obj = (IParameter)pInfo.GetValue(_parameters, null);

				// Inactive parameters get no handler at all, so changing Active later has no
				// effect on this parser.
				if (obj.Active)
				{
					object[] objArr = new object[1];
					objArr[0] = obj;

					try
					{
						object obj2 = null;
						Type t = null;
						try
						{
							t = Type.GetType(namespaceHandler + "." + handlerName, false);
							if (t == null)
								t = assm.GetType(assemblyHandler);
						}
						catch
						{
							continue;
						}
						obj2 = Activator.CreateInstance(t, objArr);
						if (obj2 != null)
							_list.Add(obj2);
					}
					catch
					{
					}
				}
			}

		}

		public void Capture(string expression)
		{
			foreach (ParameterParserCore.ParameterHandlerBase tpHandler in _list)
			{
				try
				{
					if (!tpHandler.ParameterObj.Protected && tpHandler.ParameterObj.Active)
					{
						tpHandler.Capture(expression);
					}
				}
									
				catch (ArgumentOutOfRangeException) {
				}
				catch (ApplicationException) {
				}
				catch (Exception) {
				}
			}
		}

		public static void Capture(string data, ParameterCol parameters)
		{
			ParameterParser pp = new ParameterParser(parameters);
			pp.Capture(data);
		}

		public string Inject(string expression)
		{
			string val = expression;
			// The output of each handler is the input to the next, in the order the handlers were
			// added.
			foreach (ParameterParserCore.ParameterHandlerBase ltpHandler in _list)
			{
				try
				{
					if (!ltpHandler.ParameterObj.ReadOnly && ltpHandler.ParameterObj.Active)
					{
						val = ltpHandler.Inject(val);
					}
				}
									
				catch (ArgumentOutOfRangeException) {
				}
				catch (ApplicationException) {
				}
				catch (Exception) {
				}
			}
			return val;
		}

		public static string Inject(string data, Quabedor.PrireVex.Core.Configuration.Parameter.ParameterCol parameters)
		{
			ParameterParser pp = new ParameterParser(parameters);
			return pp.Inject(data);
		}

	}
}
