/*
 * Defines the wireless authentication setting as an enumerated parameter with two choices, SHARED
 * and OPEN, defaulting to SHARED. The base class receives both the enum type and the printer text
 * array, and the setting is never protected or read-only.
 */
using System;

namespace Quabedor.Fensanor.FP8720.Configuration.Parameter
{
  public class AuthenticationParameter : Fingerprint.Core.Configuration.Parameter.EnumeratedParameterBase
  {
    #region private member declarations
    /// <summary>
    /// Array positions line up with the enum values below: index 0 is SHARED and index 1 is OPEN,
    /// so the two lists must change together.
    /// </summary>
    private string[] _printerValues = {"SHARED", "OPEN"};
    #region inner management classes
        public enum enumedValueList
        {
            SHARED = 0x00,
            OPEN = 0x01,
        }

	#endregion //inner management classes
	#endregion //private member declarations

    #region constructors
    public AuthenticationParameter()
    {
    }

    public AuthenticationParameter(int expression) : base(expression)
    {
    }

    public AuthenticationParameter(string expression) : base(expression)
    {
    }

    #endregion

    #region public methods
    protected override Type GetEnumType()
    {
        return typeof(AuthenticationParameter.enumedValueList);
    }

    protected override string[] GetPrinterValueArray()
    {
        return _printerValues;
    }

    #endregion //public methods

    #region public properties
    public override int DefaultValue
    {
      get { return (int)enumedValueList.SHARED; }
    }

    public override bool Protected
    {
      get { return false; }
    }

    public override bool ReadOnly
    {
      get { return false; }
    }

    /// <summary>
    /// The conversion goes through ToString, so a null parameter throws NullReferenceException.
    /// </summary>
    public static implicit operator string(AuthenticationParameter parameter)
    {   // this allows us to do the following:
        // string yourinstance.property = <a property instance>;
      return parameter.ToString();
    }

    #endregion
  }
}
