/*
 * Declares the read-only view of a printer resource, in which only ResourceStatus can be set, and
 * the ChangeEventHandler delegate used for configuration change events.
 */
using Quabedor.ESCP.Core.Configuration.Resource;

namespace Quabedor.ESCP.Core.Configuration.Resource
{
	public interface IResource
	{
		string Name {get;}
		char ShortName {get;}
		string Description {get;}
		ResourceBase.ResourceState ResourceStatus {get;set;}
		bool SourceAvailable {get;}
		int Size {get;}
		string SourcePath {get;}
		string GetID();
	}
}

namespace Quabedor.ESCP.Core.Configuration
{
	public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);
}
