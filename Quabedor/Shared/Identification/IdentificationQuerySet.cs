/*
 * Holds three settable Query references named for model, firmware and id. Each is null until
 * assigned, and the virtual properties let a subclass supply them instead.
 */
namespace Quabedor.Shared.Identification
{
	public class IdentificationQuerySet
	{
		Query _modelQuery;
		Query _firmwareQuery;
		Query _idQuery;

		public IdentificationQuerySet()
		{
		}

		public virtual Query ModelQuery
		{
			get {return _modelQuery;}
			set {_modelQuery=value;}
		}

		public virtual Query FirmwareQuery
		{
			get {return _firmwareQuery;}
			set {_firmwareQuery=value;}
		}

		public virtual Query IdQuery
		{
			get {return _idQuery;}
			set {_idQuery=value;}
		}

	}
}
