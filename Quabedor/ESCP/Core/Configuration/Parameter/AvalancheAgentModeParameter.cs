/*
 * Enumerated setting with three agent modes, disabled by default. Its enum members carry explicit
 * values 0 to 2, equal to the positions of their printer strings.
 */
using System;

namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class AvalancheAgentModeParameter : EnumeratedParameterBase
    {
        public enum enumedValueList
        {
            /// <summary>
            /// The explicit numbers 0, 1 and 2 equal each name's index in _printerValues. Inserting
            /// a member without a matching string at the same index breaks that pairing.
            /// </summary>
            Agent_disabled = 0,
            Agent_manual = 1,
            Agent_broadcast = 2,
        }

        string[] _printerValues = new string[] 
        {
            "disabled", 
            "manual",
            "broadcast",
        };

        public AvalancheAgentModeParameter()
        {
        }

        public AvalancheAgentModeParameter(int expression)
            : base(expression)
        {
        }

        public AvalancheAgentModeParameter(string expression)
            : base(expression)
        {
        }

        protected override Type GetEnumType()
        {
            return typeof(enumedValueList);
        }

        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

        public override int DefaultValue
        {
            // The cast gives 0, the position of the printer text disabled.
            get { return (int)enumedValueList.Agent_disabled; }
        }
        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }

        /// <summary>
        /// Returns ToString, so converting a null parameter throws NullReferenceException.
        /// </summary>
        public static implicit operator string(AvalancheAgentModeParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
