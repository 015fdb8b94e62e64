using System;
using System.Collections;
using System.Reflection;

using Quabedor.ESCP.Core.Configuration.Parameter;

namespace Quabedor.ESCP.Core.Proxy
{
	/// <summary>
	/// Summary description for ParameterParser.
	/// </summary>
	public class ParameterParser
	{
		#region Private
		private ParameterCol _parameters;
		private ArrayList _list = new ArrayList();
		#endregion Private

		#region Public
		public ParameterParser(ParameterCol parameters) 
		{
			_parameters = parameters;
			JoinParameters();
		}

		/// <summary>
		/// For each property, first looks for &lt;Name&gt;ParameterHandler in
		/// Quabedor.ESCP.Core.Proxy.ParameterParserCore. It then tries &lt;return type full
		/// name&gt;Handler in the return type's assembly. The handler needs a constructor taking
		/// the one IParameter. Properties with no handler, or whose handler fails to build, are
		/// skipped.
		/// </summary>
		private void JoinParameters()
		{
			PropertyInfo[] props = _parameters.GetProperties();
			foreach (PropertyInfo prop in props)
			{
                //Default handle and namespace
				String handlerName =        prop.Name + "ParameterHandler";
				String handlerNamespace =   this.GetType().Namespace + ".ParameterParserCore";
                
                //Pattern for configuration handler
                String configHandlerName = prop.GetGetMethod().ReturnType.FullName + "Handler";
                Assembly configHandlerAssembly = prop.GetGetMethod().ReturnType.Assembly;

				// Every property must return a non-null IParameter, since this cast and the Active
				// check are outside the try.
				IParameter paramObj = (IParameter)prop.GetValue(_parameters, null);
				// Inactive parameters get no handler, so activating one later does not add it to
				// this parser.
				if (paramObj.Active)
				{
					object[] args = {paramObj};
					try
					{
                        object handlerObj = null;
                        Type classType = null;
                      
                        //Attempt to create local handler
                        try
                        {
                            classType = System.Type.GetType(handlerNamespace + "." + handlerName, false);
                            //Not a local handler, attempt configuration handler
                            if (classType == null)
                                classType = configHandlerAssembly.GetType(configHandlerName);
                        }
                        catch
                        { continue; }

                        //Create an instance
                        try
                        { handlerObj = Activator.CreateInstance(classType, args); }
                        catch
                        { continue; }

                        if (handlerObj!=null)
                            _list.Add(handlerObj);
					}
					catch{}
				}
			}
		}

		// The following method takes a configuration and extracts data and fills in it's parameters
		public void Capture(string expression)
		{
            // Every entry must be a ParameterHandlerBase, as the foreach cast is outside the try.
            // Protected parameters are skipped, and a failing handler does not stop the rest.
            foreach (ParameterParserCore.ParameterHandlerBase handler in _list)
			{
				try
				{
					if (!handler.ParameterObj.Protected && handler.ParameterObj.Active)
						handler.Capture(expression);
				}

                // There are cases do to exactly what the NE image said to
                // or what the customer's settings were that cause us to not grab some of the 
                // NE data. We will ignore these and keep moving
                catch (ArgumentOutOfRangeException) {}
                catch (ApplicationException) {}
                catch (Exception) {}
			}
		}
        //Static function added to match other parse tasks.
        //parameters is really the model
        static public void Capture(string data, Quabedor.ESCP.Core.Configuration.Parameter.ParameterCol parameters)
        {
            // Builds a new parser on each call, repeating the reflection lookup.
            ParameterParser parser = new ParameterParser(parameters);
			parser.Capture(data);       
        }

        //Static function added to match other parse tasks
        //parameters is really the model
        static public string Inject(string data, Quabedor.ESCP.Core.Configuration.Parameter.ParameterCol parameters)
        {
            ParameterParser parser = new ParameterParser(parameters);
            return parser.Inject(data);
        }

		public string Inject(string expression)
		{
			string newString = expression;
            // Handlers run in property order, each on the previous handler's output. Read-only
            // parameters are skipped.
            foreach (ParameterParserCore.ParameterHandlerBase handler in _list)
			{
				try
				{
					if (!handler.ParameterObj.ReadOnly && handler.ParameterObj.Active)
						newString = handler.Inject(newString);
				}

                // There are cases do to exactly what the NE image said to
                // or what the customer's settings were that cause us to not grab some of the 
                // NE data. We will ignore these and keep moving
                catch (ArgumentOutOfRangeException) {}
                catch (ApplicationException) {}
                catch (Exception) {}
			}
			return newString;
		}
		#endregion Public


    }
}
