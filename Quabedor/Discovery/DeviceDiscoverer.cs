/*
 * Runs an SNMP discovery in two phases. First, one query per distinct first request is sent to a
 * broadcast address or to each address in a range. Then each reply is checked against its
 * conditions, and the next condition in a chain is queried from the replying host alone. The
 * MatchFilter that says how to judge a reply travels in the request's Tag. Host records in _hosts
 * tie the replies from one address together until the manager reports completion or Cancel runs,
 * and then they are discarded. SetSupportedDevices must be called before GetDevices.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Threading;
using Quabedor.Communication.Discovery;
using Quabedor.Shared;

namespace Quabedor.Discovery
{
	/// <summary>
	/// Processes device discovery requests
	/// </summary>
	public class DeviceDiscoverer : IDisposable
	{
		/// <summary>
		/// Queue for every request. Its reply and completion events drive all discovery after
		/// GetDevices returns.
		/// </summary>
		private SnmpManager _sm = new SnmpManager();
		Hashlist _deviceFoundInfoList = new Hashlist();
		/// <summary>
		/// Per-address record of matched device types and of whether the address has been reported.
		/// Cancel and completion replace it rather than clear it.
		/// </summary>
		HostCol _hosts = new HostCol();
		/// <summary>
		/// Holds only types that implement IDiscoveryInfo or IDeviceInfoAlias. It stays null until
		/// SetSupportedDevices runs, and GetRequests throws while it is null.
		/// </summary>
		IDeviceInfo[] _supportedDevices;
		/// <summary>
		/// Occurs when a device has been found
		/// </summary>
		public event DeviceFoundHandler OnDeviceFound;
		/// <summary>
		/// Occurs when additional info is parsed during discovery
		/// </summary>
		public event AddionalInfoHandler OnAdditionalInfo;
		/// <summary>
		/// Occurs when discovery is completed
		/// </summary>
		public event EventHandler DiscoveryCompleted;

		/// <summary>
		/// Creates a default instance of DeviceDiscoverer
		/// </summary>
		public DeviceDiscoverer()
		{
			// Without these subscriptions, replies would never be evaluated and DiscoveryCompleted
			// would never be raised.
			_sm.OnReplyReceived += new ReplyReceivedHandler(_sm_OnReplyReceived);
			_sm.SnmpManagerCompleted += new EventHandler(_sm_SnmpManagerCompleted);
		}
		/// <summary>
		/// Sets the devices supported by DeviceDiscoverer
		/// </summary>
		public void SetSupportedDevices(IDeviceInfo[] supportedDevices)
		{
			ArrayList al = new ArrayList();

			for(int x = 0; x < supportedDevices.Length; x++)
			{
				try
				{
					IDeviceInfo device = supportedDevices[x];
					
					// Any other kind of item raises an exception, which the catch passes on
					// unchanged to the caller.
					if(device is IDiscoveryInfo || device is IDeviceInfoAlias)
					{
						al.Add(device);
					}
					else
					{
						throw new System.Exception("An item in the provided IDeviceInfo array did not implement IDiscoveryInfo");
					}
				}
				catch{throw;}
			}

			_supportedDevices = (IDeviceInfo[])al.ToArray(typeof(IDeviceInfo));
		}
		/// <summary>
		/// Gets the devices supported by DeviceDiscoverer
		/// </summary>
		public IDeviceInfo[] SupportedDevices
		{
			get{return _supportedDevices;}
		}
		Hashlist GetRequests(DeviceTypeFilter filter)
		{
			// An unset or empty list is rejected before any filter is built.
			if(_supportedDevices == null || _supportedDevices.Length == 0)
			{
				throw new System.Exception("No supported devices have been defined");
			}

			Hashlist mfHl = new Hashlist();
			ArrayList natives = new ArrayList();
			ArrayList aliases= new ArrayList();
			
			// Splits the types by whether they are aliases, because GetDevices sends the two
			// groups separately.
			for(int x = 0; x < _supportedDevices.Length; x++)
			{
				if(_supportedDevices[x] is IDeviceInfoAlias)
				{
					aliases.Add(_supportedDevices[x]);
				}
				else
				{
					natives.Add(_supportedDevices[x]);
				}
			}

			IDeviceInfo[] devices = null;

			if( (filter & DeviceTypeFilter.Alias) == DeviceTypeFilter.Alias )
			{
				devices = (IDeviceInfo[])aliases.ToArray(typeof(IDeviceInfo));
			}
			else if( (filter & DeviceTypeFilter.Native) == DeviceTypeFilter.Native)
			{
				devices = (IDeviceInfo[])natives.ToArray(typeof(IDeviceInfo));
			}
			else if( (filter & DeviceTypeFilter.Both) == DeviceTypeFilter.Both)
			{
				//add the tags to the array separately to make the code cleaner below
				natives.InsertRange(natives.Count, aliases);
				devices = (IDeviceInfo[])natives.ToArray(typeof(IDeviceInfo));
			}

			foreach(IDeviceInfo device in devices)
			{
				IDiscoveryInfo d = device as IDiscoveryInfo;
				DiscoveryCondition dc = d.GetFirstCondition();
				Type requestType = dc.RequestType;
				// Reads the OBJECT_ID field of the request type through reflection. No instance is
				// passed, so the field must be static.
				string id = (string)requestType.InvokeMember("OBJECT_ID", System.Reflection.BindingFlags.GetField, null, null, new object[]{});

				// Types whose first request has the same object id share one filter, so a single
				// query serves them all. For example, three types that start with the same request
				// give one filter holding three conditions.
				if(!mfHl.ContainsKey(id))
				{
					MatchFilter mf = new MatchFilter(id, requestType);
					mf.Conditions.Add(dc);
					mfHl.Add(id, mf);
				}
				else
				{
					MatchFilter mf = (MatchFilter)mfHl[id];
					mf.Conditions.Add(dc);
				}
			}

			return mfHl;
		}
		/// <summary>
		/// Starts the discoverer using the default broadcast endpoint (255.255.255.255, ReadCommunity="public")
		/// </summary>
		public void GetDevices()
		{
			this.GetDevices(new BroadcastEndpoint("255.255.255.255", "public"));
		}
		/// <summary>
		/// Starts the discoverer.  This is an asynchronous operation, so use the event handlers to retrieve the requests that return with a timeout of success
		/// </summary>
		/// <param name="endPoint">The endpoint to send the discovery requests to</param>
		public void GetDevices(BroadcastEndpoint endPoint)
		{
			// Both groups are built up front, so a missing supported-device list throws before any
			// query is queued.
			Hashlist natives = GetRequests(DeviceTypeFilter.Native);
			Hashlist aliases = GetRequests(DeviceTypeFilter.Alias);

			// Cancel and completion switch the manager off, so each run turns it on again.
			if(!_sm.Enabled)
			{
				_sm.Enabled = true;
			}

			foreach(MatchFilter mf in natives)
			{
				// Activator picks the request type's constructor that takes an address, a request
				// kind and a read community. A request type without such a constructor makes this
				// call throw.
				object[] paramArray = new object[] {endPoint.BroadcastAddress, RequestType.Broadcast, endPoint.ReadCommunity};
				Request r = (Request)Activator.CreateInstance(mf.RequestType, paramArray);
				// The reply handler reads the filter back from Tag to know which conditions to
				// check.
				r.Tag = mf;
				_sm.QueueQuery(r);
			}

			// Blocks the calling thread for 200 ms between queuing the native queries and the
			// alias queries.
			Thread.Sleep(200);

			foreach(MatchFilter mf in aliases)
			{
				object[] paramArray = new object[] {endPoint.BroadcastAddress, RequestType.Broadcast, endPoint.ReadCommunity};
				Request r = (Request)Activator.CreateInstance(mf.RequestType, paramArray);
				r.Tag = mf;
				_sm.QueueQuery(r);
			}
		}
		/// <summary>
		/// Starts the discoverer.  This is an asynchronous operation, so use the event handlers to retrieve the requests that return with a timeout of success
		/// </summary>
		/// <param name="endPointRange">The endpoint range to send the discovery requests to</param>
		public void GetDevices(UnicastEndpointRange endPointRange)
		{
			Hashlist natives = GetRequests(DeviceTypeFilter.Native);
			Hashlist aliases = GetRequests(DeviceTypeFilter.Alias);
			UnicastEndpoint[] endPoints = endPointRange.ToArray();

			if(!_sm.Enabled)
			{
				_sm.Enabled = true;
			}

			// Queues one query per filter per address, so two native filters over ten addresses
			// queue twenty requests. Each request is a Single request that uses its own endpoint's
			// read community.
			foreach(MatchFilter mf in natives)
			{
				foreach(UnicastEndpoint endPoint in endPoints)
				{
					object[] paramArray = new object[] {endPoint.UnicastAddress, RequestType.Unicast, endPoint.ReadCommunity};
					Request r = (Request)Activator.CreateInstance(mf.RequestType, paramArray);
					r.Tag = mf;
					_sm.QueueQuery(r);
				}
			}

			Thread.Sleep(200);

			foreach(MatchFilter mf in aliases)
			{
				foreach(UnicastEndpoint endPoint in endPoints)
				{
					object[] paramArray = new object[] {endPoint.UnicastAddress, RequestType.Unicast, endPoint.ReadCommunity};
					Request r = (Request)Activator.CreateInstance(mf.RequestType, paramArray);
					r.Tag = mf;
					_sm.QueueQuery(r);
				}
			}
		}
		/// <summary>
		/// Cancels the discovery of any devices
		/// </summary>
		public void Cancel()
		{
			// Disabling the manager stops its work. Dropping the host records means a later run
			// reports every host again.
			_sm.Enabled = false;
			_hosts = new HostCol();
		}
		#region SnmpManager Event Handlers

		private void _sm_OnReplyReceived(object sender, ReplyReceivedEventArgs e)
		{
			// Every request this class queues carries a MatchFilter in Tag, and this cast relies
			// on that.
			MatchFilter mf = (MatchFilter)e.Request.Tag;
			DiscoveryCondition newCondition = null;
			DeviceFoundInfo dfi = null;
			bool reqWasRequired = false;

			try
			{
				//iterate through the conditions and evaluate the reply based on the conditions
				//If the conditions are satisfied, then the next condition in the queue is used to create a new request
				//Once all the conditions have been met for the device, the onDeviceFound event is raised
				for(int x = 0; x < mf.Conditions.Count; x++)
				{
					DiscoveryCondition condition = mf.Conditions.Item(x);
					
					if(condition is RequiredCondition)
					{
						// GetTopOwner yields the device type that owns the condition. That type
						// must implement IDiscoveryInfo, as the next cast requires.
						IDeviceInfo ownerDevice = (IDeviceInfo)condition.GetTopOwner();
						IDiscoveryInfo discoveryDevice = (IDiscoveryInfo)ownerDevice;

						// The device type itself judges the request and its reply.
						Evaluation eval = discoveryDevice.EvaluateRequest(e.Request);

						if(eval.ReturnCode == ReturnLevel.Success)
						{
							// Marks that this condition matched, which is what later allows the
							// found event to be raised.
							reqWasRequired = true;
							//if we're here, then we got the value we were expecting on a required condition
							//at this point, the device could be the device we're looking for, or it might be a
							//non-target device that just isn't here anymore.  If this is a brand new discovery, 
							//there will not be a DeviceFoundInfo item in the _deviceFoundInfoList.  When the 
							//conditional value has been matched, we create a new DeviceFoundInfo object and add it to
							//the _deviceFoundInfoList

							//if the device came back, we don't want to clear out the device. We just don't care
							//anymore.  So just send a request for the event type 

							if(_hosts.DeviceFoundInfoExists(e.Request.IpAddress, ownerDevice.GetType().FullName))
							{
								// Records are keyed by address plus the device type's full name. A
								// repeated match reuses the record and only adds another
								// evaluation.
								dfi = _hosts[e.Request.IpAddress].DeviceFoundInfoList[ownerDevice.GetType().FullName];
							}
							else
							{
								// On the first match for this type on this address, the record and
								// its host are created. Exceptions from the add are swallowed, and
								// the new record is still used below.
								dfi = new DeviceFoundInfo(e.Request.IpAddress, ownerDevice);
								try
								{
									_hosts.AddDeviceFoundInfo(dfi);
								}
								catch (System.ArgumentException)
								{
									//ignore this for now
									//we're getting duplicate device found info events, but if I remove the GetRequests calls
									//from the same backtracking method, this issue goes away.  I assume a device can't really
									//be discovered twice, however.
								}
								catch (System.Exception)
								{
									//ignore this for now
									//we're getting duplicate device found info events, but if I remove the GetRequests calls
									//from the same backtracking method, this issue goes away.  I assume a device can't really
									//be discovered twice, however.
								}
							}

							//add the evaluation to the device found info
							lock(dfi)
							{
								// Locking the record serializes additions to its evaluation list
								// with any other code that locks the same record.
								dfi.Evaluations.Add(eval);
							}

							// GetNext returns null at the end of a chain, which leaves
							// newCondition null and stops the chain here.
							try
							{
								//check for continuace point for this condition
								newCondition = condition.GetNext();
							}
							catch(Exception ex)
							{
								//ignore this, this just indicates we're done
								//newCondition is already reset to null here
							}
						}
						else
						{
							//check for the device in the _deviceFoundInfoList. If it's there, clear it out because the
							//required condition wasn't met
							if(_hosts.DeviceFoundInfoExists(e.Request.IpAddress, ownerDevice.GetType().FullName))
							{
								// A failed required condition withdraws an earlier match for this
								// type on this host, so that match can no longer be reported.
								_hosts.RemoveDeviceFoundInfo(e.Request.IpAddress, ownerDevice.GetType().FullName);
							}
						}

						//clear the referenced device
						ownerDevice = null;
						dfi = null;
					}
					else if(condition is EvaluatedCondition)
					{
						//conditions that are marked as Evaluated, still need to be validated in the event they
						//come back with something other than OK or Success.  For example, an ageOut condition
						//would be resolved against the UET in the UserEventTable reply, then evaluated in the
						//UserEventNames reply.

						IDeviceInfo ownerDevice = (IDeviceInfo)condition.GetTopOwner();
						IDiscoveryInfo discoveryDevice = (IDiscoveryInfo)ownerDevice;

						Evaluation eval = discoveryDevice.EvaluateRequest(e.Request);

						//at this point we really just want to log the response, so we can figure out what's going on.
						//It probably wouldn't be a bad idea to raise an event specifically for this situation, so it
						//can be dumped to the app's log file.
						//if we're here, then the value we're checking for is decidedly optional.
						//It will add info to the DeviceFoundInfo object, so it makes sense somewhat to continue the discovery
						if(_hosts.Exists(e.Request.IpAddress))
						{
							Host host = _hosts[e.Request.IpAddress];

							if(host.DeviceFoundInfoList.Exists(ownerDevice.GetType().FullName))
							{
								dfi = host.DeviceFoundInfoList[ownerDevice.GetType().FullName];
							}
						}

						//add the evaluation to the DeviceFoundInfo object
						if(dfi != null)
						{
							lock(dfi)
							{
								dfi.Evaluations.Add(eval);
							}
						}

						if(OnAdditionalInfo != null)
						{
							OnAdditionalInfo(this, new AdditionalInfoEventArgs(dfi, ReturnLevel.Warning, eval.Message, eval.InfoType));
						}
						
						//check for continuace point for this condition
						newCondition = condition.GetNext();

						//clear the context objects
						ownerDevice = null;
						dfi = null;
					}
					else if(condition is InformationalCondition)
					{
						IDeviceInfo ownerDevice = (IDeviceInfo)condition.GetTopOwner();
						IDiscoveryInfo discoveryDevice = (IDiscoveryInfo)ownerDevice;

						Evaluation eval = discoveryDevice.EvaluateRequest(e.Request);

						//at this point we really just want to log the response, so we can figure out what's going on.
						//It probably wouldn't be a bad idea to raise an event specifically for this situation, so it
						//can be dumped to the app's log file.
						//if we're here, then the value we're checking for is decidedly optional.

						//get the applicable DeviceFoundInfo object.  This may or may not exist, so we need to
						//check before we just reference it
						if(_hosts.Exists(e.Request.IpAddress))
						{
							Host host = _hosts[e.Request.IpAddress];

							if(host.DeviceFoundInfoList.Exists(ownerDevice.GetType().FullName))
							{
								dfi = host.DeviceFoundInfoList[ownerDevice.GetType().FullName];
							}
						}

						//add the evaluation to the DeviceFoundInfo object
						if(dfi != null)
						{
							lock(dfi)
							{
								dfi.Evaluations.Add(eval);
							}
						}

						if(OnAdditionalInfo != null)
						{
							OnAdditionalInfo(this, new AdditionalInfoEventArgs(dfi, ReturnLevel.Warning, eval.Message, eval.InfoType));
						}
						

						//check for continuace point for this condition
						newCondition = condition.GetNext();

						//clear the context objects
						ownerDevice = null;
						dfi = null;
					}

					// A following condition becomes a query of its own, sent only to the host that
					// replied and using the read community of the reply's request. This is how a
					// broadcast turns into per-host queries.
					if(newCondition != null)
					{
						//create a new MatchFilter object for the new condition
						Type t = newCondition.RequestType;
						MatchFilter newMf = null;
						string id = (string)newCondition.RequestType.InvokeMember("OBJECT_ID", System.Reflection.BindingFlags.GetField, null, null, new object[]{});
						newMf = new MatchFilter(id, t);
						newMf.Conditions.Add(newCondition);

						//queue the new request
						object[] paramArray = new object[] {e.Request.IpAddress, RequestType.Unicast, e.Request.ReadCommunity};
						Request r = (Request)Activator.CreateInstance(newCondition.RequestType, paramArray);
						// The new filter holds only the next condition, so its reply is checked
						// against that step alone.
						r.Tag = newMf;
						_sm.QueueQuery(r);
					}

					try
					{
						if(condition is RequiredCondition)
						{
							// The found event fires when a required condition matched and the
							// chain then moves to a step that is not required, or ends. Example:
							// required A, then required B, then informational C. A's success
							// queues B but reports nothing; B's success queues C and reports the
							// device.
							if(reqWasRequired && !(newCondition is RequiredCondition))
							{
								IDeviceInfo owner = null;
								owner = (IDeviceInfo)condition.GetTopOwner();
								string type = owner.GetType().FullName;
								string addr = e.Request.IpAddress;
  
								if(_hosts.Exists(addr))
								{
									Host host = _hosts[addr];
					
									// Each host is reported at most once per run, so a second type
									// matched on the same address is not announced.
									if(host.Notified)
									{
										// Both returns leave the handler, so the remaining
										// conditions of this filter are not checked for this
										// reply.
										return;
									}

									if(host.DeviceFoundInfoList.Exists(type))
									{
										dfi = host.DeviceFoundInfoList[type];
										this.OnDeviceFound(this, new DeviceFoundEventArgs(dfi));
										host.Notified = true;
										return;
									}
								}

								dfi = null;
							}
						}
					}
					catch(Exception ex)
					{
						//held here so we know if there are any errors with the notify logic
						System.Diagnostics.Debug.WriteLine("1", ex.Message);
					}

					// Reset so that one condition's result does not start a query or a found event
					// for the next condition.
					newCondition = null;
					reqWasRequired = false;
				}
			}
			catch (Exception ex)
			{
				// Any exception ends processing of this reply and is only written to debug output.
				// It does not reach the manager.
				System.Diagnostics.Debug.WriteLine("18", ex.StackTrace);
			}
		}
		/// <summary>
		/// Disposes of the SnmpManager object on DeviceDiscoverer shut-down
		/// </summary>
		public void Dispose()
		{
			// Do not change this code. Put cleanup code in Dispose(bool disposing) below.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		bool disposed = false;

		/// <summary>
		/// Managed cleanup runs only when called from Dispose. The finalizer path skips the
		/// manager, which may already have been finalized.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if(!this.disposed)
			{
				if(disposing)
				{
					// Insert code to free managed resources.
					_sm.Dispose();
				}
			}
			disposed = true;
		}
		~DeviceDiscoverer()
		{
			Dispose(false);
		}

		private void _sm_SnmpManagerCompleted(object sender, EventArgs e)
		{
			// Disables the manager and discards the run's host records before raising
			// DiscoveryCompleted, so handlers of that event see an empty state. Records already
			// passed in earlier events stay with whoever received them.
			_sm.Enabled = false;
			//clear the list of found devices
			_hosts = new HostCol();
			_deviceFoundInfoList = new Quabedor.Shared.Hashlist();

			//fire an event to signify the end of the discovery
			if(DiscoveryCompleted != null)
			{
				DiscoveryCompleted(this, new EventArgs());
			}
		}

		#endregion

		/// <summary>
		/// Both equals Alias combined with Native.
		/// </summary>
		[Flags()]
		enum DeviceTypeFilter
		{
			Alias = 1,
			Native = 2,
			Both = 3
		}


	}
}
