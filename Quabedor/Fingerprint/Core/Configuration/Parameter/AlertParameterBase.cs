/*
 * Models printer alert settings as composite parameters whose text form has four comma-separated
 * parts: enabled flag, repeat count, unit and message text. AlertParameterBase owns one nested
 * sub-parameter per part. ComplexValue joins their strings on output and splits an incoming string
 * into them on input. Each derived alert class only supplies its own default string. An edit to
 * any part reaches subscribers of the composite's Change event, because each sub-parameter's
 * Change is forwarded through OnChange. The file also holds the notification-method choice and the
 * agent address, port, user, password and mode settings, which are plain enumerated, integer or
 * string parameters rather than composites.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for AlertParameterBase.
	/// </summary>
	public abstract class AlertParameterBase: IParameter
	{
		#region Instance variables

		/// <summary>
		/// Opaque value for callers to attach; nothing in this class reads it.
		/// </summary>
		private object _tag;
		/// <summary>
		/// Backs Active. It starts true and is separate from the AlertEnabled sub-parameter, which
		/// carries the enabled state inside the value string.
		/// </summary>
		private bool _enabled = true;
 
		#endregion

		/// <summary>
		/// Four-part default string that each derived class supplies. SetDefault parses it through
		/// FromString, so it needs at least three commas or the parse fails with an index error.
		/// </summary>
		public abstract string DefaultValue
		{
			get;
		}

		#region Constructors
		/// <summary>
		/// Field initializers have already created the four sub-parameters when this body runs, so
		/// SetDefault can parse into them. DefaultValue is resolved on the derived class even
		/// during base construction; the overrides shown return literals, so they do not depend on
		/// derived-class state.
		/// </summary>
		public AlertParameterBase()
		{
			SetDefault();
			// Subscribing after the initial parse means that any Change events the sub-parameters
			// raise while being filled are not forwarded from this object.
			SetEventHandler();
		}
		public AlertParameterBase(string expression)
		{
			// Parses the caller's string instead of the default. A string with fewer than four
			// parts throws here, before any handlers are attached.
			FromString(expression);
			SetEventHandler();
		}
		#endregion
		//#################################################################################
		#region Properties

		public AlertEnabledParameter AlertEnabled
		{
			get{return _alertEnabled;}
		}

		public AlertRepeatParameter AlertRepeat
		{
			get{return _alertRepeat;}
		}

		public AlertUnitParameter AlertUnit
		{
			get{return _alertUnit;}
		}

		public AlertTextParameter AlertText
		{
			get{return _alertText;}
		}
		/// <summary>
		/// Single text form of the whole alert. ToString and FromString both delegate to it, so the
		/// part order here is the order of the text.
		/// </summary>
		private string ComplexValue
		{
			get
			{
				// Joins the parts as enabled,repeat,unit,text, the same order in which the setter
				// reads them back.
				return _alertEnabled.ToString() + ","
						+ _alertRepeat.ToString() + "," 
						+ _alertUnit.ToString() + ","
						+ _alertText.ToString();
			}
			set
			{
				// The count of 4 stops splitting after the third comma, so commas in the message
				// text survive. For example, "disabled,1,occurrences,Error - A, B" yields
				// "disabled", "1", "occurrences" and "Error - A, B". Fewer than three commas
				// leaves the array short, and the indexing below throws IndexOutOfRangeException.
				string[] valueSplit = value.Split(",".ToCharArray(), 4);
				// Parts are assigned one at a time, so if a later part throws, the earlier parts
				// keep their new values.
				_alertEnabled.FromString(valueSplit[0]);
				_alertRepeat.FromString(valueSplit[1]);
				_alertUnit.FromString(valueSplit[2]);
				_alertText.FromString(valueSplit[3]);
			}
		}

		#endregion
		#region public field

		/// <summary>
		/// One instance per part, created by field initializers so that they exist before either
		/// constructor body runs. The property getters above hand out these same instances.
		/// </summary>
		private AlertEnabledParameter	_alertEnabled = new AlertEnabledParameter();
		private AlertRepeatParameter	_alertRepeat = new AlertRepeatParameter();
		private AlertUnitParameter	_alertUnit = new AlertUnitParameter();
		private AlertTextParameter	_alertText = new AlertTextParameter();


		/// <summary>
		/// Enabled flag. Enum value n maps to _printerValues[n], so 0 is "disabled" and 1 is
		/// "enabled". The internal constructors let only this assembly create one.
		/// </summary>
		public class AlertEnabledParameter: EnumeratedParameterBase
		{
			internal AlertEnabledParameter(){}
			internal AlertEnabledParameter(int expression):base(expression){}
			internal AlertEnabledParameter(string expression):base(expression){}

			public enum enumedValueList
			{
				Alert_DISABLED = 0,
				Alert_ENABLED = 1,
			}

			private string[] _printerValues = new String[]{
															  "disabled",
															  "enabled",
														  };


			protected override Type GetEnumType(){ return typeof(enumedValueList); }
			protected override string[] GetPrinterValueArray(){ return _printerValues; }

			/// <summary>
			/// 0 selects Alert_DISABLED.
			/// </summary>
			public override int DefaultValue{get{return 0;}}
			public override bool Protected{get{return false;}}
			public override bool ReadOnly{get{return false;}}
			public static implicit operator string(AlertEnabledParameter parameter){return parameter.ToString();}
		}

		/// <summary>
		/// Repeat or delay count, accepted in the range 0 to 10000 and starting at 1.
		/// </summary>
		public class AlertRepeatParameter: Parameter.IntegerParameterBase
		{
			internal AlertRepeatParameter(){}
			internal AlertRepeatParameter(int expression):base(expression){}
			internal AlertRepeatParameter(string expression):base(expression){}
		
			public override int DefaultValue{get{return 1;}}
			public override int MinValue{get{return 0;}}
			public override int MaxValue{get{return 10000;}}
			public override bool Protected{get{return false;}}
			public override bool ReadOnly{get{return false;}}
			public static implicit operator string(AlertRepeatParameter parameter){ return parameter.ToString();}
		}

		/// <summary>
		/// Message text part. It is marked ReadOnly and kept as the final part so that it can hold
		/// commas.
		/// </summary>
		public class AlertTextParameter: Parameter.StringParameterBase
		{
			internal AlertTextParameter(){}
			internal AlertTextParameter(string expression):base(expression){}
		
			public override string DefaultValue{get {return "";} }
			public override string ValidateExp{get{return "";}}
			public override bool Protected{get{return false;}}
			public override bool ReadOnly{get{return true;}}
			public static implicit operator string(AlertTextParameter parameter){ return parameter.ToString();}
		}

		/// <summary>
		/// Unit in which the repeat count is measured. Indexes match _printerValues: 0 is seconds
		/// and 1 is occurrences.
		/// </summary>
		public class AlertUnitParameter: EnumeratedParameterBase
		{
			internal AlertUnitParameter(){}
			internal AlertUnitParameter(int expression):base(expression){}
			internal AlertUnitParameter(string expression):base(expression){}

			public enum enumedValueList
			{
				AlertUnit_Seconds = 0,
				AlertUnit_Occurences = 1,
			}

			public string[] _printerValues = new String[]{
															 "seconds",
															 "occurrences"
														 };


			protected override Type GetEnumType(){ return typeof(enumedValueList); }
			protected override string[] GetPrinterValueArray(){ return _printerValues; }

			/// <summary>
			/// 1 selects AlertUnit_Occurences, the unit used by every default string in this file.
			/// </summary>
			public override int DefaultValue{get{return 1;}}
			public override bool Protected{get{return false;}}
			public override bool ReadOnly{get{return false;}}
			public static implicit operator string(AlertUnitParameter parameter){return parameter.ToString();}
		}
		#endregion
		//#################################################################################
		#region Event Registration/Definitions
		/// <summary>
		/// Set event handler usage
		/// </summary>
		private void SetEventHandler()
		{
			// The same handler is attached to all four parts, so a change reported by any of them
			// is raised again on the composite.
			_alertEnabled.Change		+= new ParameterEventHandler(_alert_Change);
			_alertRepeat.Change 		+= new ParameterEventHandler(_alert_Change);
			_alertText.Change 			+= new ParameterEventHandler(_alert_Change);
			_alertUnit.Change 			+= new ParameterEventHandler(_alert_Change);
		}

		/// <summary>
		/// Drops the sub-parameter's sender and arguments. Subscribers receive the composite
		/// itself, both as sender and as the parameter in ParameterEventArgs.
		/// </summary>
		private void _alert_Change(object sender, ParameterEventArgs e)
		{
			OnChange();
		}
		//
		// Implements the IParameter Change event.
		//
		private ParameterEventHandler _changeHandler;
		public event ParameterEventHandler Change
		{
			// Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
			// do not lose delegates.
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			add
			{
				_changeHandler += value;
			}
			[MethodImplAttribute(MethodImplOptions.Synchronized)]
			remove
			{
				_changeHandler -= value;
			}
		}

		public virtual void OnChange()
		{
			// Copying to a local first keeps a concurrent remove from nulling the delegate between
			// the null check and the call.
			ParameterEventHandler handler = _changeHandler;
			if (handler!=null)
				handler(this, new ParameterEventArgs(this));
		}

		#endregion
		//#################################################################################
		#region IParameter overrides
		public virtual bool IsValid(object obj)
		{
			// Checks a candidate string part by part against each sub-parameter's own rules,
			// without changing any values. obj must be a string, or the cast throws
			// InvalidCastException; fewer than four parts throws IndexOutOfRangeException.
			string _keyword = ",";
    		string _testvalue = (string)obj;
    		// This split has no count limit, so when the message text contains commas, only the
    		// piece before its first comma reaches _alertText.IsValid.
    		string[] _values_array = _testvalue.Split(_keyword.ToCharArray());

			// && stops at the first invalid part, so later parts are not checked.
			bool _valid = _alertEnabled.IsValid(_values_array[0])
							&& _alertRepeat.IsValid(_values_array[1])
							&& _alertUnit.IsValid(_values_array[2])
							&& _alertText.IsValid(_values_array[3]);

			return _valid;
		}

		public override string ToString()
		{
			return this.ComplexValue;
		}
		public virtual void FromString(string expression)
		{
			// Trailing carriage returns and line feeds are stripped, so a line read together with
			// its terminator leaves the message part without them.
			this.ComplexValue = expression.TrimEnd(new char[]{'\r','\n'});
		}

		public virtual void SetDefault()
		{
			// Overwrites all four parts, including the message text, with the derived class's
			// default string.
			this.FromString(DefaultValue);
		}

		public object Tag
		{
			get{return _tag;}
			set{_tag=value;}
		}

		/// <summary>
		/// Independent of AlertEnabled: toggling Active neither alters the value string nor raises
		/// Change.
		/// </summary>
		public bool Active
		{
			get{return _enabled;}
			set{_enabled=value;}
		}

		public bool Changed
		{
			// The non-short-circuit | reads every part's flag. The result is true when any one of
			// the four parts has changed.
			get{return _alertEnabled.Changed
					| _alertRepeat.Changed
					| _alertUnit.Changed
					| _alertText.Changed;
			}
		}

		public void ResetChangedStatus()
		{
			// Each part is cleared separately, since Changed is just the OR of these four flags.
			this._alertEnabled.ResetChangedStatus();
			this._alertRepeat.ResetChangedStatus();
			this._alertUnit.ResetChangedStatus();
			this._alertText.ResetChangedStatus();
		}

		public virtual bool Protected
		{
			get{return false;}//Umm, might be read only, but not protected
		}

		public virtual bool ReadOnly
		{
			get{return false;}//Umm, might be read only, but not protected
		}

		public virtual string Description	//this is an overridable property for the IParameter interface.
		{
			get
			{
				// Fixed help text. string.Format gets no arguments and the text has no braces, so
				// the text comes back as written.
				return string.Format ("This Parameter requires a string value on the format \n'<name>(disabled|enabled,<delay/repeat factor>,occurrences|seconds,<message>)'."
					);
			}
		}

		#endregion
	}

	#region Functions for Decendant Class
		/// <summary>
		/// The derived alerts differ only in their default string. Each one starts disabled with a
		/// repeat of 1 in occurrences, except the odometer alert, whose repeat is 10.
		/// </summary>
		public class AlertApplicationBreakParameter: AlertParameterBase{
			public AlertApplicationBreakParameter():base(){}
			public AlertApplicationBreakParameter(string expression):base(expression){}
			public override string DefaultValue{get {return "disabled,1,occurrences,Error - Application Break";}}
			/// <summary>
			/// The implicit conversion lets an instance be used wherever a string is expected,
			/// yielding the four-part text.
			/// </summary>
			public static implicit operator string(AlertApplicationBreakParameter parameter){return parameter.ToString();}
		}
		public class AlertCutterErrorParameter: AlertParameterBase{
			public AlertCutterErrorParameter():base(){}
			public AlertCutterErrorParameter(string expression):base(expression){}
			public override string DefaultValue{get {return "disabled,1,occurrences,Error - Cutter Error";}}
			public static implicit operator string(AlertCutterErrorParameter parameter){return parameter.ToString();}
		}
		public class AlertErrorConditionParameter: AlertParameterBase{
			public AlertErrorConditionParameter():base(){}
			public AlertErrorConditionParameter(string expression):base(expression){}
			public override string DefaultValue{get {return "disabled,1,occurrences,Warning - Error Condition";}}
			public static implicit operator string(AlertErrorConditionParameter parameter){return parameter.ToString();}
		}
		public class AlertHeadLiftedParameter: AlertParameterBase{
			public AlertHeadLiftedParameter():base(){}
			public AlertHeadLiftedParameter(string expression):base(expression){}
			public override string DefaultValue{get {return "disabled,1,occurrences,Error - Head Lifted";}}
			public static implicit operator string(AlertHeadLiftedParameter parameter){return parameter.ToString();}
		}
		public class AlertLabelNotTakenParameter: AlertParameterBase{
			public AlertLabelNotTakenParameter():base(){}
			public AlertLabelNotTakenParameter(string expression):base(expression){}
			public override string DefaultValue{get {return "disabled,1,occurrences,Label Not Taken";}}
			public static implicit operator string(AlertLabelNotTakenParameter parameter){return parameter.ToString();}
		}
		/// <summary>
		/// An enumerated choice rather than an alert composite. Indexes match _printerValues, and
		/// the default of 1 selects trap.
		/// </summary>
		public class AlertNotificationMethodParameter: EnumeratedParameterBase
		{
			public AlertNotificationMethodParameter():base(){}
			public AlertNotificationMethodParameter(int expression):base(expression){}
			public AlertNotificationMethodParameter(string expression):base(expression){}
			public enum enumedValueList
			{
				AlertNotificationMethod_mail = 0,
				AlertNotificationMethod_trap = 1,
				AlertNotificationMethod_trap_And_mail = 2,
			}

			private string[] _printerValues = new String[]{
															  "mail",
															  "trap",
														 	  "trap & mail"
														   };


			protected override Type GetEnumType(){ return typeof(enumedValueList); }
			protected override string[] GetPrinterValueArray(){ return _printerValues; }
			

			public override int DefaultValue{get {return 1;}}
			public override bool Protected{get{return false;}}
			public override bool ReadOnly{get{return false;}}
			public static implicit operator string(AlertNotificationMethodParameter parameter){return parameter.ToString();}
		}
		public class AlertOdometerCount1Parameter: AlertParameterBase{
			public AlertOdometerCount1Parameter():base(){}
			public AlertOdometerCount1Parameter(string expression):base(expression){}
			public override string DefaultValue{get {return "disabled,10,occurrences,Warning - Odometer1";}}
			public static implicit operator string(AlertOdometerCount1Parameter parameter){return parameter.ToString();}
		}
		public class AlertOutOfPaperParameter: AlertParameterBase{
			public AlertOutOfPaperParameter():base(){}
			public AlertOutOfPaperParameter(string expression):base(expression){}
			public override string DefaultValue{get {return "disabled,1,occurrences,Error - Out of Paper";}}
			public static implicit operator string(AlertOutOfPaperParameter parameter){return parameter.ToString();}
		}
		public class AlertOutOfRibbonParameter: AlertParameterBase{
			public AlertOutOfRibbonParameter():base(){}
			public AlertOutOfRibbonParameter(string expression):base(expression){}
			public override string DefaultValue{get {return "disabled,1,occurrences,Error - Out of Ribbon";}}
			public static implicit operator string(AlertOutOfRibbonParameter parameter){return parameter.ToString();}
		}
		public class AlertPauseModeParameter: AlertParameterBase{
			public AlertPauseModeParameter():base(){}
			public AlertPauseModeParameter(string expression):base(expression){}
			public override string DefaultValue{get {return "disabled,1,occurrences,Pause Mode";}}
			public static implicit operator string(AlertPauseModeParameter parameter){return parameter.ToString();}
		}
		public class AlertPrintJobCompleteParameter: AlertParameterBase{
			public AlertPrintJobCompleteParameter():base(){}
			public AlertPrintJobCompleteParameter(string expression):base(expression){}
			public override string DefaultValue{get {return "disabled,1,occurrences,Print Job Complete";}}
			public static implicit operator string(AlertPrintJobCompleteParameter parameter){return parameter.ToString();}
		}
		public class AlertRibbonLowParameter: AlertParameterBase{
			public AlertRibbonLowParameter():base(){}
			public AlertRibbonLowParameter(string expression):base(expression){}
			public override string DefaultValue{get {return "disabled,1,occurrences,Warning - Ribbon Low";}}
			public static implicit operator string(AlertRibbonLowParameter parameter){return parameter.ToString();}
		}
		public class AlertSetupModeParameter: AlertParameterBase{
			public AlertSetupModeParameter():base(){}
			public AlertSetupModeParameter(string expression):base(expression){}
			public override string DefaultValue{get {return "disabled,1,occurrences,Setup Mode";}}
			public static implicit operator string(AlertSetupModeParameter parameter){return parameter.ToString();}
		}
		public class AlertDoorOpenParameter: AlertParameterBase{
			public AlertDoorOpenParameter():base(){}
			public AlertDoorOpenParameter(string expression):base(expression){}
			public override string DefaultValue{get {return "disabled,1,occurrences,Error - Door Open";}}
			public static implicit operator string(AlertDoorOpenParameter parameter){return parameter.ToString();}
		}
		public class AvalancheAgentAddressParameter: Parameter.StringParameterBase
		{
			public AvalancheAgentAddressParameter():base(){}
			public AvalancheAgentAddressParameter(string expression):base(expression){}
		
			public override string DefaultValue
			{
				get 
				{
					return "0.0.0.0";
				}
			}

			public override string ValidateExp
			{
				get 
				{
					// Matches three octets that are each followed by a dot, then a fourth octet.
					// Each octet is 250-255, 200-249, or one to three digits where a three-digit
					// value starts with 0 or 1, so every octet lies in 0 to 255. The \b anchors
					// are word boundaries, not start and end of string.
					return "\\b(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\b";
				}
			}

			public override bool Protected
			{
				get{return false;}
			}
			public override bool ReadOnly
			{
				get{return false;}
			}
			public static implicit operator string(AvalancheAgentAddressParameter parameter)
			{
				return parameter.ToString();
			}
		}
		public class AvalancheAgentPasswordParameter: Parameter.StringParameterBase
		{
			public AvalancheAgentPasswordParameter():base(){}
			public AvalancheAgentPasswordParameter(string expression):base(expression){}
		
			public override string DefaultValue
			{
				get 
				{
					return "";
				}
			}
			public override string ValidateExp
			{
				get{return "";}
			}

			public override bool Protected
			{
				get{return false;}
			}
			public override bool ReadOnly
			{
				get{return false;}
			}
			public static implicit operator string(AvalancheAgentPasswordParameter parameter)
			{
				return parameter.ToString();
			}
		}
		/// <summary>
		/// Port number limited to 0 to 65535, the full unsigned 16-bit range, with a default of
		/// 1777.
		/// </summary>
		public class AvalancheAgentPortParameter: IntegerParameterBase
		{
			public AvalancheAgentPortParameter() : base(){}
			public AvalancheAgentPortParameter(int expression) : base(expression){}
			public AvalancheAgentPortParameter(string expression) : base(expression){}

			public override int DefaultValue
			{
				get 
				{
					return 1777;
				}
			}
			public override int MinValue
			{
				get 
				{
					return 0;
				}
			}
			public override int MaxValue
			{
				get 
				{
					return 65535;
				}
			}
			public override bool Protected
			{
				get{return false;}
			}
			public override bool ReadOnly
			{
				get{return false;}
			}
			public static implicit operator string(AvalancheAgentPortParameter parameter)
			{
				return parameter.ToString();
			}
		}
		public class AvalancheAgentUserParameter: Parameter.StringParameterBase
		{
			public AvalancheAgentUserParameter():base(){}
			public AvalancheAgentUserParameter(string expression):base(expression){}
		
			public override string DefaultValue
			{
				get 
				{
					return "";
				}
			}
			public override string ValidateExp
			{
				get{return "";}
			}

			public override bool Protected
			{
				get{return false;}
			}
			public override bool ReadOnly
			{
				get{return false;}
			}
			public static implicit operator string(AvalancheAgentUserParameter parameter)
			{
				return parameter.ToString();
			}
		}
		
		/// <summary>
		/// Agent mode. Enum values 0, 1 and 2 index "disabled", "manual" and "broadcast", and the
		/// default of 0 is disabled.
		/// </summary>
		public class AvalancheAgentModeParameter: EnumeratedParameterBase
		{
			public enum enumedValueList
			{
				Agent_disabled = 0,
				Agent_manual = 1,
				Agent_broadcast = 2,
			}

			/// <summary>
			/// C# runs field initializers before the base constructor, so GetPrinterValueArray can
			/// already return this array during base construction.
			/// </summary>
			private String[] _printerValues = new String[]
						{   
							"disabled",
							"manual",
							"broadcast"
						};

			protected override System.Type GetEnumType() {
				return typeof(enumedValueList);
			}

			protected override string[] GetPrinterValueArray() {
				return _printerValues;
			}

			public AvalancheAgentModeParameter() : base(){}
			public AvalancheAgentModeParameter(int expression) : base(expression){}
			public AvalancheAgentModeParameter(string expression) : base(expression){}

			public override int DefaultValue
			{
				get 
				{
					return 0;
				}
			}
			public override bool Protected
			{
				get{return false;}
			}
			public override bool ReadOnly
			{
				get{return false;}
			}
			public static implicit operator string(AvalancheAgentModeParameter parameter)
			{
				return parameter.ToString();
			}
		}

	#endregion
}
