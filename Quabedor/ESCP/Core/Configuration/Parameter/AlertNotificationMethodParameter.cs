/*
 * Describes an enumerated setting with three choices. Each enumedValueList member pairs with the
 * printer text at the same position, and the default is trap.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class AlertNotificationMethodParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            /// <summary>
            /// Members take the implicit values 0, 1 and 2, which are the positions of their
            /// strings in _printerValues.
            /// </summary>
            AlertNotificationMethod_mail,
            AlertNotificationMethod_trap,
            AlertNotificationMethod_trap_And_mail,

        }

        /// <summary>
        /// Keep this array in the same order as enumedValueList. Index 2 is the text trap &amp;
        /// mail, with spaces and an ampersand, so the printer text is not always one word.
        /// </summary>
        private string[] _printerValues = { "mail", "trap", "trap & mail" };

        public AlertNotificationMethodParameter() {}

        public AlertNotificationMethodParameter( int expression ) : base( expression ) { }

        public AlertNotificationMethodParameter( string expression ) : base( expression ) { }

        protected override System.Type GetEnumType()
        {
            return typeof( enumedValueList );
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public override int DefaultValue
        {
            get { return ( int ) enumedValueList.AlertNotificationMethod_trap; }
        }

        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }

        public static implicit operator string( AlertNotificationMethodParameter parameter )
        {
            return parameter.ToString();
        }
    }
}
