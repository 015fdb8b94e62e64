/*
 * Read-only text setting with an empty default and an empty ValidateExp. ReadOnly returns true,
 * unlike the editable BTDeviceNameParameter.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class BTDeviceAddressParameter : StringParameterBase
    {
        public BTDeviceAddressParameter()
        {
        }
        public BTDeviceAddressParameter(string expression) : base(expression)
        {
        }
        public override string DefaultValue { get { return ""; } }
        public override string ValidateExp { get { return ""; } }

        public override bool Protected { get { return false; } }
        /// <summary>
        /// The override returns the constant true whatever the instance holds.
        /// </summary>
        public override bool ReadOnly { get { return true; } }  

        public static implicit operator string(BTDeviceAddressParameter parameter)
        {
            return parameter.ToString();
        }
    }
}
