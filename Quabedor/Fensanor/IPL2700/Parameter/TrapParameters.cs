/*
 * Builds three composite trap settings (addresses, communities and enable states), each holding
 * four sub-parameters behind one string of the form "a, b, c, d". ToString joins the four current
 * sub-values with ", ". FromString splits text back into them and then passes the whole text to
 * the base. A Change handler on each sub-value rewrites the composite whenever one of them
 * changes. The classes in the Internal Classes region supply the slot types, including an IPv4
 * pattern for addresses and the deleted, enabled and disabled enumeration, and every parse failure
 * inside the try comes out as ArgumentOutOfRangeException.
 */
using System;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
    /// <summary>
    /// Summary description for TrapAddressParameter.
    /// </summary>
    public class TrapAddressParameter : StringBaseParameter
    {
        public TrapAddressParameter()
            : base()
        {
            // Runs after the base constructor, so init can read back whatever the base now holds
            // through base.ToString().
            init();
        }
        public TrapAddressParameter(string expression)
            : base(expression)
        {
            init();
        }
        public TrapAddressBaseParameter TrapAddress1 = new TrapAddressBaseParameter("0.0.0.0");
        public TrapAddressBaseParameter TrapAddress2 = new TrapAddressBaseParameter("0.0.0.0");
        public TrapAddressBaseParameter TrapAddress3 = new TrapAddressBaseParameter("0.0.0.0");
        public TrapAddressBaseParameter TrapAddress4 = new TrapAddressBaseParameter("0.0.0.0");
        /// <summary>
        /// Parses the base's text into the sub-values before attaching the Change handlers, so this
        /// first parse cannot call back into Setting_Change. Each handler is attached once per
        /// instance.
        /// </summary>
        private void init()
        {
            FromString(base.ToString());
            TrapAddress1.Change += new ParameterEventHandler(Setting_Change);
            TrapAddress2.Change += new ParameterEventHandler(Setting_Change);
            TrapAddress3.Change += new ParameterEventHandler(Setting_Change);
            TrapAddress4.Change += new ParameterEventHandler(Setting_Change);
        }
        private void Setting_Change(object sender, ParameterEventArgs e)
        {
            FromString(ToString());
        }
        public override string ToString()
        {
            // The output always has four parts separated by ", ", which is the form FromString
            // accepts back.
            return (TrapAddress1.ToString()
                + ", "
                + TrapAddress2.ToString()
                + ", "
                + TrapAddress3.ToString()
                + ", "
                + TrapAddress4.ToString());
        }
        public override void FromString(string expression)
        {
            // Turns ", " into "," so that "a, b" and "a,b" split the same way. Other spacing, as
            // in "a ,b", stays inside the part. A null expression throws NullReferenceException
            // here, before the try, so it is not converted.
            string expTemp = expression.Replace(", ", ",");
            try
            {
                // All four parts are checked on spare instances first, so a bad part changes
                // none of the sub-values.
                string[] parts = expTemp.Split(',');
                // Fewer than four parts makes parts[i] throw IndexOutOfRangeException, which the
                // catch converts. Parts after the fourth are never checked or given to a
                // sub-value.
                for (int i = 0; i < 4; i++)
                    new TrapAddressBaseParameter("0.0.0.0").FromString(parts[i]);
                TrapAddress1.FromString(expTemp.Split(',')[0]);
                TrapAddress2.FromString(expTemp.Split(',')[1]);
                TrapAddress3.FromString(expTemp.Split(',')[2]);
                TrapAddress4.FromString(expTemp.Split(',')[3]);
                // The base receives the caller's original expression, spacing included, not
                // expTemp.
                base.FromString(expression);
            }
            catch
            {
                // Any exception from the checks, the assignments or the base becomes a bare
                // ArgumentOutOfRangeException, with no inner exception.
                throw new System.ArgumentOutOfRangeException();
            }
        }
        public override string DefaultValue
        {
            get
            {
                return (TrapAddress1.ToString()
                    + ", "
                    + TrapAddress2.ToString()
                    + ", "
                    + TrapAddress3.ToString()
                    + ", "
                    + TrapAddress4.ToString());
            }
        }
    }
	#region Internal Classes
    public class TagFriendlyNameBaseParameter : StringBaseParameter
    {
        public TagFriendlyNameBaseParameter()
            : base()
        {
        }
        public TagFriendlyNameBaseParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            get { return ""; }
        }
    }

    #region TagPortBaseParameter

    public class TagPortBaseParameter : IntegerBaseParameter
    {
        public TagPortBaseParameter()
            : base()
        {
        }
        public TagPortBaseParameter(int expression)
            : base(expression)
        {
        }
        public TagPortBaseParameter(string expression)
            : base(expression)
        {
        }
        public override int DefaultValue
        {
            // The default is 162, the standard SNMP trap port. No bounds are overridden, so
            // MinValue and MaxValue come from IntegerBaseParameter.
            get { return 162; }
        }
    }
    #endregion
    public class TrapAddressBaseParameter : StringBaseParameter
    {
        public TrapAddressBaseParameter()
            : base()
        {
        }
        public TrapAddressBaseParameter(string ipAddress)
            : base(ipAddress)
        {
        }
        public static implicit operator String(TrapAddressBaseParameter Value)
        {
            return Value.ToString();
        }
        public override string DefaultValue
        {
            get { return "0.0.0.0"; }
        }
        public override string ValidateExp
        {
            get
            {
                return @"^(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$";
            }
        }
    }

    /// <summary>
    /// Summary description for TrapCommunityBaseParameter.
    /// </summary>
    public class TrapCommunityBaseParameter : StringBaseParameter
    {
        public TrapCommunityBaseParameter()
            : base()
        {
        }
        public TrapCommunityBaseParameter(string expression)
            : base(expression)
        {
        }
        public override string DefaultValue
        {
            get { return "public"; }
        }
    }

    #region TrapEnableStatusBaseParameter

    public class TrapEnableStatusBaseParameter : EnumeratedBaseParameter
    {
        public TrapEnableStatusBaseParameter() : base() { }
        public TrapEnableStatusBaseParameter(int expression) : base(expression) { }
        public TrapEnableStatusBaseParameter(string expression) : base(expression) { }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        /// <summary>
        /// deleted is 0 and is the default, enabled is 1 and disabled is 2. _printerValues keeps
        /// this order and spelling.
        /// </summary>
        public enum enumedValueList
        {
            deleted,
            enabled,
            disabled
        }
        public override int DefaultValue
        {
            get { return (int)enumedValueList.deleted; }
        }
        private string[] _printerValues = { "deleted", "enabled", "disabled" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }
        public static implicit operator TrapEnableStatusBaseParameter(enumedValueList enumValue)
        {
            return new TrapEnableStatusBaseParameter((int)enumValue);
        }
        public static implicit operator TrapEnableStatusBaseParameter(string enumValueName)
        {
            return new TrapEnableStatusBaseParameter(enumValueName);
        }
        public static implicit operator String(TrapEnableStatusBaseParameter parameter)
        {
            return parameter.ToString();
        }
    }
    #endregion
	#endregion
    /// <summary>
    /// Summary description for TrapCommunityParameter.
    /// </summary>
    public class TrapCommunityParameter : StringBaseParameter
    {
        public TrapCommunityParameter()
            : base()
        {
            init();
        }
        public TrapCommunityParameter(string expression)
            : base(expression)
        {
            init();
        }
        /// <summary>
        /// Each slot starts at "public" and exists before the base constructor runs, as with the
        /// trap addresses.
        /// </summary>
        public TrapCommunityBaseParameter TrapCommunity1 = new TrapCommunityBaseParameter("public");
        public TrapCommunityBaseParameter TrapCommunity2 = new TrapCommunityBaseParameter("public");
        public TrapCommunityBaseParameter TrapCommunity3 = new TrapCommunityBaseParameter("public");
        public TrapCommunityBaseParameter TrapCommunity4 = new TrapCommunityBaseParameter("public");
        private void init()
        {
            FromString(base.ToString());
            TrapCommunity1.Change += new ParameterEventHandler(Setting_Change);
            TrapCommunity2.Change += new ParameterEventHandler(Setting_Change);
            TrapCommunity3.Change += new ParameterEventHandler(Setting_Change);
            TrapCommunity4.Change += new ParameterEventHandler(Setting_Change);
        }
        private void Setting_Change(object sender, ParameterEventArgs e)
        {
            FromString(ToString());
        }
        public override string ToString()
        {
            return (TrapCommunity1.ToString()
                + ", "
                + TrapCommunity2.ToString()
                + ", "
                + TrapCommunity3.ToString()
                + ", "
                + TrapCommunity4.ToString());
        }
        public override void FromString(string expression)
        {
            string expTemp = expression.Replace(", ", ",");
            try
            {
                // Parts are not checked in advance. They are assigned in order, so if the third
                // part is rejected, the first two keep their new values when
                // ArgumentOutOfRangeException is thrown.
                TrapCommunity1.FromString(expTemp.Split(',')[0]);
                TrapCommunity2.FromString(expTemp.Split(',')[1]);
                TrapCommunity3.FromString(expTemp.Split(',')[2]);
                TrapCommunity4.FromString(expTemp.Split(',')[3]);
                base.FromString(expression);
            }
            catch
            {
                throw new System.ArgumentOutOfRangeException();
            }
        }
        public override string DefaultValue
        {
            get
            {
                return (TrapCommunity1.ToString()
                    + ", "
                    + TrapCommunity2.ToString()
                    + ", "
                    + TrapCommunity3.ToString()
                    + ", "
                    + TrapCommunity4.ToString());
            }
        }
    }
    /// <summary>
    /// Summary description for TrapEnableStatusParameter.
    /// </summary>
	public class TrapEnableStatusParameter : StringBaseParameter
	{
		public TrapEnableStatusParameter() : base() { init();	}
		public TrapEnableStatusParameter(string expression) : base(expression) { init();	}
		/// <summary>
		/// Each slot starts as "deleted", ordinal 0.
		/// </summary>
		public TrapEnableStatusBaseParameter TrapEnableStatus1 = new TrapEnableStatusBaseParameter("deleted");
		public TrapEnableStatusBaseParameter TrapEnableStatus2 = new TrapEnableStatusBaseParameter("deleted");
		public TrapEnableStatusBaseParameter TrapEnableStatus3 = new TrapEnableStatusBaseParameter("deleted");
		public TrapEnableStatusBaseParameter TrapEnableStatus4 = new TrapEnableStatusBaseParameter("deleted");
		private void init()
		{
			FromString(base.ToString());
			TrapEnableStatus1.Change += new ParameterEventHandler(Setting_Change);
			TrapEnableStatus2.Change += new ParameterEventHandler(Setting_Change);
			TrapEnableStatus3.Change += new ParameterEventHandler(Setting_Change);
			TrapEnableStatus4.Change += new ParameterEventHandler(Setting_Change);
		}
		private void Setting_Change(object sender, ParameterEventArgs e)
		{
			FromString(ToString());
		}
		public override string ToString()
		{
			return (TrapEnableStatus1.ToString()
				+ ", "
				+ TrapEnableStatus2.ToString()
				+ ", "
				+ TrapEnableStatus3.ToString()
				+ ", "
				+ TrapEnableStatus4.ToString());
		}
		public override void FromString(string expression)
		{
			string expTemp = expression.Replace(", ", ",");
			try
			{
				// Parts are assigned in order without a prior check, so a rejected later part
				// leaves the earlier slots changed. Each part goes to
				// TrapEnableStatusBaseParameter.FromString as it stands.
				TrapEnableStatus1.FromString(expTemp.Split(',')[0]);
				TrapEnableStatus2.FromString(expTemp.Split(',')[1]);
				TrapEnableStatus3.FromString(expTemp.Split(',')[2]);
				TrapEnableStatus4.FromString(expTemp.Split(',')[3]);
				base.FromString(expression);
			}
			catch
			{
				throw new System.ArgumentOutOfRangeException();
			}
		}
		public override string DefaultValue
		{
			get
			{
				// Follows the current slots in the same way as ToString. With every slot deleted,
				// it reads "deleted, deleted, deleted, deleted".
				return (TrapEnableStatus1.ToString()
					+ ", "
					+ TrapEnableStatus2.ToString()
					+ ", "
					+ TrapEnableStatus3.ToString()
					+ ", "
					+ TrapEnableStatus4.ToString());
			}
		}
    }
}
