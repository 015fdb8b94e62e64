using System;
using Quabedor.ESCP.Core.Configuration;

using Quabedor.Shared;

using MessageBox = System.Windows.Forms.MessageBox;


namespace Quabedor.ESCP.Core.Configuration.Parameter
{
	public abstract class IntegerParameterBase : IParameter
	{
		#region Members
		private int _value;
		private object _tag;
		private bool _changed;
		private bool _eventFired;
		private bool _enabled=true;
	
		public event ParameterEventHandler Change;
		#endregion

		#region Constructors
		public IntegerParameterBase()
		{
			if (IsValid(this.DefaultValue))
			{
				_value = this.DefaultValue;
			}
		}

		public IntegerParameterBase(int expression)
		{
			if (!IsValid(expression))
			{
				throw new ArgumentOutOfRangeException();
			}
			Value = expression;
		}

		public IntegerParameterBase(string expression)
		{
			if (!IsValid(expression))
			{
				throw new ArgumentOutOfRangeException();
			}
			FromString(expression);
		}
		#endregion

		#region Public Properties

		public virtual void OnChange()
		{
			if (Change != null)
			{
				Change(this,new ParameterEventArgs(this));
			}
		}

		public virtual int DefaultValue
		{
			get
			{
				MessageBox.Show("Integer DefaultValue 'get' not implemented","PrintSet Error");
				return 0;
			}
			set
			{
				MessageBox.Show("Integer DefaultValue 'set' not implemented","PrintSet Error");
			}
		}

		public virtual int MinValue
		{
			get
			{
				return int.MinValue;
			}

			set
			{
				MessageBox.Show("MinValue set not implemented","PrintSet Error");
			}
		}

		public virtual int MaxValue
		{
			get
			{
				return 	int.MaxValue;
			}
			set
			{
				MessageBox.Show("MaxValue set not implemented","PrintSet Error");
			}
		}

		public int Value
		{
			get
			{
				return _value;
			}
			set
			{
				if (!_value.Equals(value))
				{
					if (this.IsValid(value))
					{
						if (!_eventFired)
						{
							_eventFired = true;
							_changed = true;
							_value = value;
							try
							{
								this.OnChange();
							}
							finally
							{
								_eventFired = false;
							}
						}
						else
						{
							_value = value;
							_changed = true;
						}
					}
					else
					{
							throw new ArgumentOutOfRangeException();
					}
				}
			}
		}
		#endregion

		#region Public Methods
		
		public void SetDefault()
		{
			this.Value = DefaultValue;
		}

		public virtual bool IsValid(object obj)
		{
			int min = MinValue;
			int max = MaxValue;
			int ex = -9999999;

			try
			{
				if (obj is Int32)
				{
					ex = (int)obj;
				}
				else if (obj is String)
				{
					ex = int.Parse((string)obj);
				}
				else
				{
					throw new ArgumentException("Argument must be of string or integer type.");
				}
			}
			catch(Exception)
			{
			}

			return (ex >= min && ex <= max);
		}

		#endregion

		public override string ToString()
		{
			return Value.ToString();
		}

		public virtual void FromString(string printerValue)
		{
			try
			{
				this.Value = int.Parse(printerValue);
			}
			catch 
			{
				throw new ArgumentOutOfRangeException();
			}
		}

		public object Tag
		{
			get
			{
				return _tag;
			}
			set
			{
				_tag = value;
			}
		}

		public bool Active
		{
			get
			{
				return _enabled;
			}
			set
			{
				_enabled = value;
			}
		}

		public bool Changed 
		{
			get
			{
				return _changed;
			}
		}

		public void ResetChangedStatus()
		{
			_changed = false;
		}

		public virtual bool Protected
		{
			get
			{
				return false;
			}
		}

		public virtual bool ReadOnly
		{
			get
			{
				return false;
			}
		}

		public virtual string Description
		{
			get
			{
				return string.Format("This Parameter requires an Integer \n value {0} - {1}.",this.MinValue.ToString(), this.MaxValue.ToString());
			}
		}
	}

	#region 8021x

	#region 8021xActive

	/// <summary>
	/// 8021x Active; integer 0 = 8021x not available (not installed)
	///					  integer 1 = 8021x supported 
	///				   !!Active Parameter is read only. UPDATE is not possible!!
	/// </summary>
	public class A8021xActiveParameter : IntegerParameterBase
	{
		public A8021xActiveParameter():base()
		{}

		public A8021xActiveParameter(int expression):base(expression)
		{}

		public A8021xActiveParameter(string expression):base(expression)
		{}

		/// <summary>
		/// Integer DefaultValue
		/// </summary>
		public override int DefaultValue
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// the smallest allowed integer value
		/// </summary>
		public override int MinValue
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// the biggest allowed integer value
		/// </summary>
		public override int MaxValue
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// returns a boolean value whether this parameter is protected (not backed up)
		/// </summary>
		public override bool Protected
		{
			get
			{
				return false;
			}
		}

		public override bool ReadOnly
		{
			get
			{
				return true;
			}
		}

		public static implicit operator string(A8021xActiveParameter properties)
		{
			return properties.ToString();
		}
	}
	#endregion

	#endregion
}
