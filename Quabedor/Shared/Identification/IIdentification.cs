namespace Quabedor.Shared.Identification {
    /// <summary>
    /// Contract for identifying an attached device through its info, queries and hello query.
    /// </summary>
    public interface IIdentification {
        #region Properties (3)

        IDeviceInfo DeviceInfo { get; }

        IdentificationQuerySet QuerySet { get; }

        HelloQuery HelloQuery
        {
            get;
        }

        #endregion Properties
    } // End of Interface IIdentification
} // End of Namespace
