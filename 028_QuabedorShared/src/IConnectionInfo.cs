/*
 * Defines connection-type, flow-control and data-bit enums, and the interface a connection
 * exposes: its text form and its CommType.
 */
using System;

namespace Quabedor.Shared
{
    public enum CommType
    {
        Undefined,
        Serial,
        Network,
        Disconnected,
        USB,
        Parallel
    }
    [Flags]
    public enum FlowControl
    {
        None = 0,
        Software = 1,
        Hardware = 2,
        /// <summary>
        /// Both is 3, the bitwise union of Software (1) and Hardware (2).
        /// </summary>
        Both = 3
    }
    public enum DataBits
    {
        Seven = 7,
        Eight = 8
    }
    public interface IConnectionInfo
    {
        string ToString();

        CommType CommType { get; }	   
    }
}
