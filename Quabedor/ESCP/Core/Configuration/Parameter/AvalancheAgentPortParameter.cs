/*
 * Integer setting limited to 0 through 65535, the full range of a 16-bit unsigned number, with
 * 1777 as the default.
 */
namespace Quabedor.ESCP.Core.Configuration.Parameter
{
    public class AvalancheAgentPortParameter : IntegerParameterBase
    {
        public AvalancheAgentPortParameter() : base() { }

        public AvalancheAgentPortParameter( int expression ) : base( expression ) { }

        public AvalancheAgentPortParameter( string expression ) : base( expression ) { }

        /// <summary>
        /// 1777 lies inside the MinValue to MaxValue range declared just below.
        /// </summary>
        public override int DefaultValue { get { return 1777; } }
        public override int MinValue { get { return 0; } }
        public override int MaxValue { get { return 65535; } }

        public override bool Protected { get { return false; } }
        public override bool ReadOnly { get { return false; } }

        public static implicit operator string( AvalancheAgentPortParameter parameter )
        {
            return parameter.ToString();
        }
    }
}
