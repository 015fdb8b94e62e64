/*
 * Discovers network devices by queuing query requests on a manager object and matching the replies
 * against chains of per-device conditions. SetSupportedDevices must be called first, because
 * GetRequests throws while no devices are set. GetDevices groups each device's first condition by
 * request type and queues one request per group for each suitable local address, either as a
 * broadcast or once per unicast target. Each reply is evaluated in _sm_OnReplyReceived. A
 * successful required link is recorded in a per-host registry and queues the chain's next link,
 * and OnDeviceFound is raised once the chain moves past its required links. The completion and
 * cancel paths reset the registry, and the remaining classes are the conditions, result records,
 * collections and endpoints this flow uses.
 */
using System.Reflection;
using System.Resources;
using System;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.NetworkInformation;
using System.Collections;
using System.Threading;
using Quabedor.Communication.Discovery;
using Quabedor.Shared;
using System.Collections.Generic;
using System.Linq;

namespace Quabedor.Discovery
{
    /// <summary>
    /// Event payload for OnAdditionalInfo. The discoverer fills it from an evaluated or
    /// informational condition's Evaluation, so Device is null when no match for that device type
    /// has been recorded for the replying host.
    /// </summary>
    public class AdditionalInfoEventArgs
    {
        private DeviceFoundInfo _device;
        private ReturnLevel _level;
        private string _message;
        private InfoType _infoType;

        public AdditionalInfoEventArgs(DeviceFoundInfo device, ReturnLevel level, string message, InfoType infoType)
        {
            _device = device;
            _level = level;
            _message = message;
            _infoType = infoType;
        }

        public string Message
        {
            get { return _message; }
        }

        public DeviceFoundInfo Device
        {
            get { return _device; }
        }

        public InfoType InfoType
        {
            get { return _infoType; }
        }
    }
}

namespace Quabedor.Discovery
{
    /// <summary>
    /// Signature of OnDeviceFound; e.DeviceInfo carries the recorded match and the evaluations
    /// gathered so far for that host and device type.
    /// </summary>
    public delegate void DeviceFoundHandler(object sender, DeviceFoundEventArgs e);
    public delegate void AddionalInfoHandler(object sender, AdditionalInfoEventArgs e);

    /// <summary>
    /// Drives one discovery run. GetDevices queues requests on _sm, _sm calls back into
    /// _sm_OnReplyReceived for each reply, and _sm_SnmpManagerCompleted ends the run. Replies build
    /// up state in _hosts until completion or Cancel replaces it.
    /// </summary>
    public class DeviceDiscoverer : IDisposable
    {
        private bool disposed = false;

        /// <summary>
        /// Created with the discoverer and disposed by Dispose(true); its two events are wired in
        /// the constructor, so replies and completion reach this instance for its whole lifetime.
        /// </summary>
        private SnmpManager _sm = new SnmpManager();
        private Hashlist _deviceFoundInfoList = new Hashlist();
        /// <summary>
        /// Per-run registry keyed by the reply's IP address. Each Host holds at most one
        /// DeviceFoundInfo per device type name and a Notified flag; Cancel and the completion
        /// handler swap in an empty collection.
        /// </summary>
        private HostCol _hosts = new HostCol();
        /// <summary>
        /// Null until SetSupportedDevices succeeds; GetRequests throws while it is null or empty,
        /// so every GetDevices overload needs it set first.
        /// </summary>
        private IDeviceInfo[] _supportedDevices;

        /// <summary>
        /// Selects which supported devices GetRequests turns into requests. Alias means items
        /// implementing IDeviceInfoAlias, Native means all other items, and Both has both bits set.
        /// </summary>
        [Flags()]
        private enum DeviceTypeFilter
        {
            Alias = (int)1,
            Native = (int)2,
            Both = (int)3
        }

        /// <summary>
        /// Raised from the reply handler when a required chain for a host has passed its last
        /// required link. Each Host's Notified flag stops repeats until _hosts is replaced.
        /// </summary>
        public event DeviceFoundHandler OnDeviceFound;
        /// <summary>
        /// Raised for every evaluated or informational condition reply that gets through evaluation
        /// without an exception.
        /// </summary>
        public event AddionalInfoHandler OnAdditionalInfo;
        /// <summary>
        /// Raised by the completion handler after _sm is disabled and the host state is cleared, so
        /// handlers see an empty registry.
        /// </summary>
        public event EventHandler DiscoveryCompleted;

        public DeviceDiscoverer()
        {
            // Handlers are attached once here, so every reply and completion from _sm for the life
            // of this instance flows through the two private handlers below.
            _sm.OnReplyReceived += new ReplyReceivedHandler(_sm_OnReplyReceived);
            _sm.SnmpManagerCompleted += new EventHandler(_sm_SnmpManagerCompleted);
        }

        /// <summary>
        /// Accepts only items implementing IDiscoveryInfo or IDeviceInfoAlias. _supportedDevices is
        /// assigned once all items are accepted, so an exception leaves the previous value in place.
        /// </summary>
        public void SetSupportedDevices(IDeviceInfo[] supportedDevices)
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            for (int i = 0; i < supportedDevices.Length; i++)
            {
                try
                {
                    IDeviceInfo device = supportedDevices[i];
                    // A null element fails both 'is' tests and takes the throw path, as does any
                    // device implementing neither interface.
                    if ((device is IDiscoveryInfo) || (device is IDeviceInfoAlias))
                    {
                        list.Add(device);
                    }
                    else
                    {
                        throw new Exception("An item in the provided IDeviceInfo array did not implement IDiscoveryInfo");
                    }
                }
                catch
                {
                    throw;
                }
            }
            // Converting with typeof(IDeviceInfo) yields a real IDeviceInfo[] instead of object[],
            // which the direct cast requires.
            _supportedDevices = (IDeviceInfo[])list.ToArray(typeof(IDeviceInfo));
        }

        public IDeviceInfo[] SupportedDevices
        {
            get
            {
                return _supportedDevices;
            }
        }

        /// <summary>
        /// Builds the requests for one discovery pass. Each selected device contributes only its
        /// first condition, and conditions are grouped into one MatchFilter per request id.
        /// GetDevices then sends one request per filter, and the reply handler evaluates every
        /// condition in that filter against the same reply.
        /// </summary>
        private Hashlist GetRequests(DeviceTypeFilter filter)
        {
            if ((_supportedDevices == null) || (_supportedDevices.Length == 0))
            {
                throw new Exception("No supported devices have been defined");
            }
            Hashlist requests = new Hashlist();
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            System.Collections.ArrayList al2 = new System.Collections.ArrayList();
            // test for alias or native only filters
            int i;
            // Splits the supported devices into alias items (al) and all others (al2) before the
            // filter picks a list.
            for (i = 0; i < _supportedDevices.Length; i++)
            {
                if (_supportedDevices[i] is IDeviceInfoAlias)
                {
                    al.Add(_supportedDevices[i]);
                }
                else
                {
                    al2.Add(_supportedDevices[i]);
                }
            }
            IDeviceInfo[] supportedDevices = null;
            // The checks run in the order Alias, Native, Both, so any filter value that contains
            // the Alias bit takes this first branch.
            if ((filter & DeviceTypeFilter.Alias) == DeviceTypeFilter.Alias)
            {
                supportedDevices = (IDeviceInfo[])al.ToArray(typeof(IDeviceInfo));
            }
            else if ((filter & DeviceTypeFilter.Native) == DeviceTypeFilter.Native)
            {
                supportedDevices = (IDeviceInfo[])al2.ToArray(typeof(IDeviceInfo));
            }
            else if ((filter & DeviceTypeFilter.Both) == DeviceTypeFilter.Both)
            {
                al2.InsertRange(al2.Count, al);
                supportedDevices = (IDeviceInfo[])al2.ToArray(typeof(IDeviceInfo));
            }
            // Every selected device is cast to IDiscoveryInfo here, so a device that does not
            // implement it throws an InvalidCastException out of GetRequests.
            foreach (IDeviceInfo d in supportedDevices)
            {
                IDiscoveryInfo device = (IDiscoveryInfo)d;
                // Only the chain's first link is sent up front. Later links are queued one reply
                // at a time by the reply handler through GetNext.
                DiscoveryCondition condition = device.GetFirstCondition();
                Type requestType = condition.RequestType;
                // Reads the field named OBJECT_ID from the request type with no target object, so
                // it has to be a static field. Its string value is the grouping key for requests.
                string requestId = (string)requestType.InvokeMember("OBJECT_ID", BindingFlags.GetField, null, null, new object[] { });
                // Example: devices A and B whose first conditions use the same request type, plus
                // device C with another type, give two filters. One holds A's and B's conditions
                // and the other holds C's, so only two requests go out per address.
                if (!requests.ContainsKey(requestId))
                {
                    MatchFilter mf = new MatchFilter(requestId, requestType);
                    mf.Conditions.Add(condition);
                    requests.Add(requestId, mf);
                }
                else
                {
                    MatchFilter mf = (MatchFilter)requests[requestId];
                    mf.Conditions.Add(condition);
                }

            }
            return requests;
        }

        /// <summary>
        /// Uses the limited broadcast address with read community "public", the same values a
        /// default BroadcastEndpoint carries.
        /// </summary>
        public void GetDevices()
        {
            this.GetDevices(new BroadcastEndpoint("255.255.255.255", "public"));
        }

        /// <summary>
        /// Sends one broadcast request per filter from each local address. Natives are queued
        /// first, then after a 200 ms pause the aliases. Example: 2 IPv4 adapter addresses, 3
        /// native filters and 1 alias filter queue 2 x (3 + 1) = 8 requests and block the caller
        /// for 400 ms.
        /// </summary>
        public void GetDevices(BroadcastEndpoint endPoint)
        {
            // Both calls run before anything is queued, so a missing device list throws before _sm
            // is enabled or any request is sent.
            Hashlist natives = this.GetRequests(DeviceTypeFilter.Native);
            Hashlist aliases = this.GetRequests(DeviceTypeFilter.Alias);

            // _sm must be enabled before requests are queued. Cancel and the completion handler
            // disable it again, so each new run re-enables it here.
            if (!_sm.Enabled)
            {
                _sm.Enabled = true;
            }

            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation uai in ni.GetIPProperties().UnicastAddresses)
                {
                    // Keeps only non-loopback local addresses of the broadcast address's family,
                    // so an IPv4 broadcast is never queued on an IPv6 address. An unparsable
                    // BroadcastAddress throws from IPAddress.Parse.
                    if ((!IPAddress.IsLoopback(uai.Address)) && (IPAddress.Parse(endPoint.BroadcastAddress).AddressFamily == IPAddress.Parse(uai.Address.ToString()).AddressFamily))
                    {
                        foreach (DictionaryEntry d in natives)
                        {
                            MatchFilter mf = (MatchFilter)d.Value;
                            object[] args = { endPoint.BroadcastAddress, RequestType.Broadcast, endPoint.ReadCommunity };
                            // The request type must have a constructor taking (address,
                            // RequestType, community) in that order, or CreateInstance throws and
                            // discovery stops partway through queuing.
                            Request req = (Request)Activator.CreateInstance(mf.RequestType, args);
                            // The filter rides on the request so that _sm_OnReplyReceived can
                            // recover which conditions to evaluate against the reply.
                            req.Tag = mf;
                            // Binds this request to the current local address, so each adapter
                            // sends its own copy of the broadcast.
                            req.AdapterIpAddress = uai.Address.ToString();
                            _sm.QueueQuery(req);
                        }
                        // Blocks the calling thread for 200 ms between each address's native and
                        // alias requests.
                        System.Threading.Thread.Sleep(200);
                        foreach (DictionaryEntry d in aliases)
                        {
                            MatchFilter mf = (MatchFilter)d.Value;
                            object[] args = { endPoint.BroadcastAddress, RequestType.Broadcast, endPoint.ReadCommunity };
                            Request req = (Request)Activator.CreateInstance(mf.RequestType, args);
                            req.Tag = mf;
                            req.AdapterIpAddress = uai.Address.ToString();
                            _sm.QueueQuery(req);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends a Read request to every target for every filter, natives first and aliases after a
        /// 200 ms pause. Request count and adapter binding depend on the address family, as
        /// described below.
        /// </summary>
        public void GetDevices(UnicastEndpointRange endPointRange)
        {
            Hashlist natives = this.GetRequests(DeviceTypeFilter.Native);
            Hashlist aliases = this.GetRequests(DeviceTypeFilter.Alias);

            // Every target is expanded up front; the nested loops below repeat this whole array
            // once per filter.
            UnicastEndpoint[] endPoints = endPointRange.ToArray();

            if (!_sm.Enabled)
            {
                _sm.Enabled = true;
            }

            // The first target's address family decides this for the whole range. An empty range
            // throws here. For IPv4 targets, requests are not tied to an adapter address, and the
            // return below stops after the first matching address. For IPv6,
            // every matching address sends the full set. Example: 10 targets, 2 native and 1 alias
            // filter, 3 IPv6 addresses gives 3 x (20 + 10) = 90 requests.
            bool singleSocket = (IPAddress.Parse(endPoints[0].UnicastAddress).AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);

            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation uai in ni.GetIPProperties().UnicastAddresses)
                {
                    if ((!IPAddress.IsLoopback(uai.Address)) && IPAddress.Parse(endPoints[0].UnicastAddress).AddressFamily == IPAddress.Parse(uai.Address.ToString()).AddressFamily)
                    {
                        foreach (DictionaryEntry d in natives)
                        {
                            // Targets are the inner loop, so all targets receive one filter's
                            // request before the next filter starts.
                            foreach (UnicastEndpoint endPoint in endPoints)
                            {
                                MatchFilter mf = (MatchFilter)d.Value;
                                // Unlike the broadcast overload, each request names one target
                                // address and uses that target's own read community.
                                object[] args = { endPoint.UnicastAddress, RequestType.Read, endPoint.ReadCommunity };
                                Request req = (Request)Activator.CreateInstance(mf.RequestType, args);
                                req.Tag = mf;
                                if (!singleSocket)
                                {
                                    req.AdapterIpAddress = uai.Address.ToString();

                                }
                                _sm.QueueQuery(req);
                            }
                        }
                        // Same 200 ms pause as the broadcast overload, here once per matching
                        // local address that is visited.
                        System.Threading.Thread.Sleep(200);
                        foreach (DictionaryEntry d in aliases)
                        {
                            foreach (UnicastEndpoint endPoint in endPoints)
                            {
                                MatchFilter mf = (MatchFilter)d.Value;
                                object[] args = { endPoint.UnicastAddress, RequestType.Read, endPoint.ReadCommunity };
                                Request req = (Request)Activator.CreateInstance(mf.RequestType, args);
                                req.Tag = mf;
                                if (!singleSocket)
                                {
                                    req.AdapterIpAddress = uai.Address.ToString();

                                }
                                _sm.QueueQuery(req);
                            }
                        }
                        if (singleSocket)
                        {
                            // This leaves both loops, so no further interface is visited.
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stops the manager and forgets every partial match and Notified flag. A later GetDevices
        /// run can therefore report the same hosts again; DiscoveryCompleted is not raised here.
        /// </summary>
        public void Cancel()
        {
            _sm.Enabled = false;
            _hosts = new HostCol();
        }

        /// <summary>
        /// Evaluates one reply against the conditions in the request's MatchFilter. On success it
        /// records the match per host and device type, queues the chain's next link to the same
        /// address, and raises OnDeviceFound once the required links are passed. All exceptions are
        /// swallowed, so a failing condition never reaches _sm.
        /// </summary>
        private void _sm_OnReplyReceived(object sender, ReplyReceivedEventArgs e)
        {

            // The Tag was set to a MatchFilter by GetDevices or by the follow-up code below. A
            // first-round filter can hold several devices' conditions, and a follow-up filter
            // holds exactly one.
            MatchFilter requestMatchFilter = (MatchFilter)e.Request.Tag;
            DiscoveryCondition nextCondition = null;
            DeviceFoundInfo deviceFoundInfo = null;
            // Set by a successful required link and read by the notification step; it is cleared
            // at the bottom of each loop pass.
            bool anyQualified = false;

            try
            {
                for (int i = 0; i < requestMatchFilter.Conditions.Count; i++)
                {
                    // Per-condition guard: an exception in one condition abandons only that
                    // condition, and the loop goes on with the next one.
                    try
                    {
                        DiscoveryCondition condition = requestMatchFilter.Conditions.Item(i);

                        // Required links decide whether a device matches. Success records it, and
                        // failure removes any match already recorded for this host and device
                        // type.
                        if (condition is RequiredCondition)
                        {
                            IDeviceInfo device = (IDeviceInfo)condition.GetTopOwner();
                            IDiscoveryInfo dd = (IDiscoveryInfo)device;

                            // Evaluation is delegated to the device that owns the chain, found
                            // through the condition's owner delegate.
                            Evaluation evaluation = dd.EvaluateRequest(e.Request);
                            if (evaluation == null)
                            {
                                // Skips the rest of this pass, including the follow-up request,
                                // the notification step and the reset of nextCondition and
                                // anyQualified at the bottom.
                                continue;
                            }

                            bool qualified = false;

                            // A Success evaluation qualifies the device straight away and takes
                            // the firmware check below out of play.
                            if (evaluation.ReturnCode == ReturnLevel.Success)
                            {
                                qualified = true;
                                anyQualified = true;

                                // Matches are keyed by reply address plus the device's runtime
                                // type name, so later links of the same chain add to one shared
                                // entry.
                                if (_hosts.DeviceFoundInfoExists(e.Request.IpAddress, device.GetType().FullName))
                                {
                                    deviceFoundInfo = _hosts[e.Request.IpAddress].DeviceFoundInfoList[device.GetType().FullName];
                                }
                                else
                                {
                                    deviceFoundInfo = new DeviceFoundInfo(e.Request.IpAddress, device);
                                    // A failed add is ignored. The evaluation is still appended to
                                    // the local object, but it is only visible to later links if
                                    // the add succeeded.
                                    try
                                    {
                                        _hosts.AddDeviceFoundInfo(deviceFoundInfo);
                                    }
                                    catch (ArgumentException)
                                    {

                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                                // Appends under a lock on the shared entry object, so overlapping
                                // replies for the same host and device type do not add to
                                // Evaluations at the same time.
                                lock (deviceFoundInfo)
                                {
                                    deviceFoundInfo.Evaluations.Add(evaluation);
                                }
                                try
                                {
                                    // A chain's last link has no next link, so this yields null
                                    // and no follow-up request is queued.
                                    nextCondition = condition.GetNext();
                                }
                                catch (Exception)
                                {
                                }
                            }
                            else if (evaluation.InfoType == InfoType.Firmware)
                            {

                                //check whether match regexp
                                Match m = Regex.Match(condition.RegEx.ToString(), @"\w*");
                                // Fallback for non-Success firmware evaluations: the leading word
                                // characters of the condition's pattern act as a prefix for the
                                // reply value. \w* always matches at position 0, so an empty value
                                // is possible. Example: pattern "FINGERPRINT.*" gives
                                // "FINGERPRINT", and "^V1" gives an empty string.
                                string value = String.Empty;

                                if (m.Success)
                                {
                                    value = m.Value;
                                }

                                string altValue = String.Empty;
                                // The comparison is case-insensitive here, so a pattern starting
                                // with "fingerprint" also accepts reply values beginning with
                                // "FP". Example: value "FP0312" qualifies under pattern
                                // "FINGERPRINT.*".
                                if (value.ToUpper().Equals("FINGERPRINT"))
                                {
                                    altValue = "FP";
                                }
                                // With an empty prefix this fallback can never qualify, so the
                                // pattern must start with a word character for it to apply.
                                if (value.Length != 0)
                                {
                                    // StartsWith compares case-sensitively against the reply
                                    // value's text; only when that fails is the "FP" alternative
                                    // tried.
                                    if ((e.Request.Value.ToString().StartsWith(value) || ((altValue.Length != 0) && (e.Request.Value.ToString().Length != 0) && e.Request.Value.ToString().StartsWith(altValue))))
                                    {
                                        qualified = true;
                                        anyQualified = true;

                                        if (_hosts.DeviceFoundInfoExists(e.Request.IpAddress, device.GetType().FullName))
                                        {
                                            deviceFoundInfo = _hosts[e.Request.IpAddress].DeviceFoundInfoList[device.GetType().FullName];
                                        }
                                        else
                                        {
                                            deviceFoundInfo = new DeviceFoundInfo(e.Request.IpAddress, device);
                                            try
                                            {
                                                _hosts.AddDeviceFoundInfo(deviceFoundInfo);
                                            }
                                            catch (ArgumentException)
                                            {

                                            }
                                            catch (Exception)
                                            {

                                            }
                                        }
                                        lock (deviceFoundInfo)
                                        {
                                            deviceFoundInfo.Evaluations.Add(evaluation);
                                        }
                                        try
                                        {
                                            nextCondition = condition.GetNext();
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }

                            }

                            // A failed required link drops this device type's entry for the host,
                            // discarding evaluations gathered by earlier links of the chain. The
                            // Host object itself stays in the registry.
                            if (!qualified)
                            {
                                try
                                {
                                    if (_hosts.DeviceFoundInfoExists(e.Request.IpAddress, device.GetType().FullName))
                                    {
                                        _hosts.RemoveDeviceFoundInfo(e.Request.IpAddress, device.GetType().FullName);
                                    }
                                }
                                catch (Exception)
                                {

                                }
                            }
                            // Cleared so the evaluated and informational branches of later passes
                            // begin their lookup from null.
                            deviceFoundInfo = null;
                        }
                        else if (condition is EvaluatedCondition)
                        {
                            // Evaluated links do not decide a match. Their result is attached to
                            // an existing entry when there is one and is always reported through
                            // OnAdditionalInfo.
                            IDeviceInfo device = (IDeviceInfo)condition.GetTopOwner();
                            IDiscoveryInfo dd = (IDiscoveryInfo)device;
                            Evaluation evaluation = dd.EvaluateRequest(e.Request);
                            // The lookup only finds an entry if an earlier required link for this
                            // host and device type was recorded and has not been removed.
                            if (_hosts.Exists(e.Request.IpAddress))
                            {
                                Host host = _hosts[e.Request.IpAddress];
                                if (host.DeviceFoundInfoList.Exists(device.GetType().FullName))
                                {
                                    deviceFoundInfo = host.DeviceFoundInfoList[device.GetType().FullName];
                                }
                            }
                            if (deviceFoundInfo != null)
                            {
                                lock (deviceFoundInfo)
                                {
                                    deviceFoundInfo.Evaluations.Add(evaluation);
                                }
                            }
                            // The event carries deviceFoundInfo even when it is null, which
                            // happens when the reply came from a host with no recorded match for
                            // this device.
                            if (OnAdditionalInfo != null)
                            {
                                // The level passed is always Warning, whatever ReturnCode the
                                // evaluation carries.
                                OnAdditionalInfo(this, new AdditionalInfoEventArgs(deviceFoundInfo, Quabedor.Discovery.ReturnLevel.Warning, evaluation.Message, evaluation.InfoType));
                            }
                            // The next link is queued whether or not a match was recorded, so an
                            // evaluated chain continues on its own.
                            nextCondition = condition.GetNext();
                            deviceFoundInfo = null;
                        }
                        else if (condition is InformationalCondition)
                        {
                            // Informational links go through the same steps as evaluated links:
                            // attach to an existing match, report through OnAdditionalInfo,
                            // continue the chain.
                            IDeviceInfo device = (IDeviceInfo)condition.GetTopOwner();
                            IDiscoveryInfo dd = (IDiscoveryInfo)device;
                            Evaluation evaluation = dd.EvaluateRequest(e.Request);
                            if (_hosts.Exists(e.Request.IpAddress))
                            {
                                Host host = _hosts[e.Request.IpAddress];
                                if (host.DeviceFoundInfoList.Exists(device.GetType().FullName))
                                {
                                    deviceFoundInfo = host.DeviceFoundInfoList[device.GetType().FullName];
                                }
                            }
                            if (deviceFoundInfo != null)
                            {
                                lock (deviceFoundInfo)
                                {
                                    deviceFoundInfo.Evaluations.Add(evaluation);
                                }
                            }
                            if (OnAdditionalInfo != null)
                            {
                                OnAdditionalInfo(this, new AdditionalInfoEventArgs(deviceFoundInfo, Quabedor.Discovery.ReturnLevel.Warning, evaluation.Message, evaluation.InfoType));
                            }
                            nextCondition = condition.GetNext();
                            deviceFoundInfo = null;
                        }
                        // Queues the next link as its own Read request to the address that just
                        // replied. Its reply comes back through this handler with a
                        // single-condition filter.
                        if (nextCondition != null)
                        {
                            Type t = nextCondition.RequestType;
                            string ru = (string)nextCondition.RequestType.InvokeMember("OBJECT_ID", BindingFlags.GetField, null, null, new object[] { });
                            // The new filter holds only nextCondition, so the follow-up reply is
                            // evaluated against this chain and not against the other devices in
                            // the first-round filter.
                            MatchFilter mf = new MatchFilter(ru, t);
                            mf.Conditions.Add(nextCondition);
                            // Reuses the replying address and the original request's read
                            // community, so follow-ups reach the same device with the same
                            // credentials.
                            object[] args = { e.Request.IpAddress, RequestType.Read, e.Request.ReadCommunity };
                            Request req = (Request)Activator.CreateInstance(nextCondition.RequestType, args);
                            req.Tag = mf;
                            // Keeps the follow-up on the same local adapter as the request that
                            // got the reply; for single-socket unicast runs this carries over an
                            // unset value.
                            req.AdapterIpAddress = e.Request.AdapterIpAddress;
                            _sm.QueueQuery(req);
                        }

                        try
                        {
                            if (condition is RequiredCondition)
                            {
                                // Notifies only after a successful required link whose next link
                                // is not required. Example: with Required A, then Required B, then
                                // Informational C, A's success only queues B, and B's success
                                // queues C and notifies. A single-link chain notifies right away,
                                // because null is not a RequiredCondition.
                                if (anyQualified && !(nextCondition is RequiredCondition))
                                {
                                    IDeviceInfo device = null;
                                    device = (IDeviceInfo)condition.GetTopOwner();
                                    string ipAddress = e.Request.IpAddress;
                                    if (_hosts.Exists(e.Request.IpAddress))
                                    {
                                        Host host = _hosts[e.Request.IpAddress];
                                        // Once a host has been reported, further successful chains
                                        // for it return here, so each host yields at most one
                                        // OnDeviceFound per registry lifetime.
                                        if (host.Notified)
                                        {
                                            // This return leaves the whole handler, so the
                                            // remaining conditions of this filter are not
                                            // evaluated for this reply.
                                            return;
                                        }
                                        if (host.DeviceFoundInfoList.Exists(device.GetType().FullName))
                                        {
                                            deviceFoundInfo = host.DeviceFoundInfoList[device.GetType().FullName];
                                            // Reports the entry for this device type, including
                                            // every evaluation appended to it so far. An exception
                                            // thrown here is swallowed by the catch below.
                                            OnDeviceFound(this, new DeviceFoundEventArgs(deviceFoundInfo));
                                            host.Notified = true;
                                            // Also leaves the handler, so after a notification no
                                            // later condition in the same filter is processed.
                                            return;
                                        }
                                    }
                                    deviceFoundInfo = null;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // Per-condition reset, so one device's result cannot trigger another
                        // device's follow-up or notification in the next pass.
                        nextCondition = null;
                        anyQualified = false;

                    }
                    catch
                    {

                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #region IDisposable Implementation

        /// <summary>
        /// Releases _sm and skips the finalizer. Calling it again does not dispose _sm a second
        /// time.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only an explicit Dispose (disposing true) disposes _sm; the finalizer path leaves
        /// managed objects alone.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    _sm.Dispose();
                }
            }
            // The flag is set even on the finalizer path, so a later explicit Dispose will not
            // touch _sm.
            disposed = true;
        }

        /// <summary>
        /// Finalizer fallback that calls Dispose(false) and so never disposes _sm.
        /// </summary>
        ~DeviceDiscoverer()
        {
            Dispose(false);
        }

        #endregion


        /// <summary>
        /// Ends a run when the manager reports completion. It disables _sm, replaces the host
        /// registry so the next run starts with no matches or Notified flags, and then raises
        /// DiscoveryCompleted.
        /// </summary>
        private void _sm_SnmpManagerCompleted(object sender, EventArgs e)
        {
            _sm.Enabled = false;
            this._hosts = new HostCol();
            this._deviceFoundInfoList = new Hashlist();
            if (DiscoveryCompleted != null)
            {
                DiscoveryCompleted(this, new EventArgs());
            }
        }


    }


    /// <summary>
    /// Payload for OnDeviceFound; DeviceInfo is the same DeviceFoundInfo instance stored in the
    /// host registry at the time of notification.
    /// </summary>
    public class DeviceFoundEventArgs : EventArgs
    {
        private DeviceFoundInfo _deviceFoundInfo;

        public DeviceFoundEventArgs(DeviceFoundInfo deviceFoundInfo)
        {
            _deviceFoundInfo = deviceFoundInfo;
        }

        public DeviceFoundInfo DeviceInfo
        {
            get
            {
                return _deviceFoundInfo;
            }
        }
    }


    /// <summary>
    /// One device type matched at one address. The reply handler creates it on the first successful
    /// required link and appends each later link's Evaluation to it.
    /// </summary>
    public class DeviceFoundInfo
    {
        private IDeviceInfo _device = null;
        private bool _alias = false;
        /// <summary>
        /// Appended to under a lock on the owning DeviceFoundInfo by the reply handler; the list
        /// grows in reply order.
        /// </summary>
        private EvaluationCol _evaluations = new EvaluationCol();
        private string _ipAddress = "";

        public DeviceFoundInfo(string ipAddress, IDeviceInfo device)
        {
            _device = device;
            _ipAddress = ipAddress;
        }

        /// <summary>
        /// The discoverer only uses the two-argument constructor, so the entries it creates report
        /// Alias as false.
        /// </summary>
        public DeviceFoundInfo(string ipAddress, IDeviceInfo device, bool alias)
            : this(ipAddress, device)
        {
            this._alias = alias;
        }

        public string IpAddress
        {
            get
            {
                return _ipAddress;
            }
        }

        public IDeviceInfo Device
        {
            get
            {
                return this._device;
            }
        }

        public EvaluationCol Evaluations
        {
            get
            {
                return this._evaluations;
            }
        }

        public bool Alias
        {
            get
            {
                return this._alias;
            }
        }
    }

    /// <summary>
    /// Per-host set of matches keyed by the device's runtime type full name, so a host can hold at
    /// most one entry per device class.
    /// </summary>
    public class DeviceFoundInfoCol : IEnumerable
    {
        private Hashlist _list = new Hashlist();

        public DeviceFoundInfoCol()
        {

        }

        public DeviceFoundInfo this[string key]
        {
            get
            {
                return (DeviceFoundInfo)_list[key];
            }
        }

        public DeviceFoundInfo this[int index]
        {
            get
            {
                return (DeviceFoundInfo)_list[index];
            }
        }

        public int Count
        {
            get
            {
                return _list.Count;
            }
        }

        public void Add(DeviceFoundInfo deviceFoundInfo)
        {
            // The key comes from Device, so adding an entry whose Device is null throws a
            // NullReferenceException.
            _list.Add(deviceFoundInfo.Device.GetType().FullName, deviceFoundInfo);
        }

        public void Remove(DeviceFoundInfo deviceFoundInfo)
        {
            // Removes by the type name of the given entry's device, so any entry for the same
            // device class is removed, not only this instance.
            _list.Remove(deviceFoundInfo.Device.GetType().FullName);
        }

        public void Remove(string typeName)
        {
            _list.Remove(typeName);
        }

        public bool Exists(string typeName)
        {
            return _list.ContainsKey(typeName);
        }

        public bool Exists(DeviceFoundInfo deviceFoundInfo)
        {
            // Checks Device for null first, so an entry without a device is reported as absent
            // instead of throwing.
            return deviceFoundInfo.Device != null && Exists(deviceFoundInfo.Device.GetType().FullName);
        }

        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }


    /// <summary>
    /// One link in a device's discovery chain: the request type to send, a pattern, and a delegate
    /// returning the owning device. The concrete subclasses decide how the reply handler treats it.
    /// </summary>
    public class DiscoveryCondition
    {
        private Type _requestType;
        private Regex _regEx;
        /// <summary>
        /// Next link in the chain; set only through SetNext and stays null for the last link.
        /// </summary>
        private DiscoveryCondition _next;
        private string _requestId = "";
        private GetTopOwnerDelegate _ownerDelegate;

        public DiscoveryCondition(Type requestType, Regex regEx, GetTopOwnerDelegate ownerDelegate)
        {
            _requestType = requestType;
            _regEx = regEx;
            _ownerDelegate = ownerDelegate;
        }

        public Type RequestType
        {
            get
            {
                return _requestType;
            }
            set
            {
                _requestType = value;
            }
        }

        /// <summary>
        /// Calls the owner delegate; the reply handler casts the result to IDeviceInfo and
        /// IDiscoveryInfo. A null delegate raises a NullReferenceException, which is rethrown to
        /// the caller.
        /// </summary>
        public object GetTopOwner()
        {
            try
            {
                return _ownerDelegate();
            }
            catch (NullReferenceException)
            {
                throw;
            }
        }

        public string RequestId
        {
            get
            {
                return _requestId;
            }
        }

        public Regex RegEx
        {
            get
            {
                return _regEx;
            }
            set
            {
                _regEx = value;
            }
        }
        /// <summary>
        /// Returns null at the end of a chain; the reply handler uses null to mean no follow-up
        /// request.
        /// </summary>
        public DiscoveryCondition GetNext()
        {
            return _next;
        }

        /// <summary>
        /// Internal so that chains are built inside this assembly, for example by
        /// DiscoveryConditionCol.AddRange.
        /// </summary>
        internal void SetNext(DiscoveryCondition condition)
        {
            _next = condition;
        }
    }


    /// <summary>
    /// Ordered list of conditions; a MatchFilter holds one, and the reply handler walks it by index
    /// with Item and Count.
    /// </summary>
    public class DiscoveryConditionCol : IEnumerable
    {
        private ArrayList _list = new ArrayList();

        public DiscoveryConditionCol()
        {
        }

        public DiscoveryCondition Item(int index)
        {
            return (DiscoveryCondition)_list[index];
        }

        public int Add(DiscoveryCondition item)
        {
            return _list.Add(item);
        }

        /// <summary>
        /// With link true, each item is chained to the one after it before being added. Example: a,
        /// b, c gives a to b and b to c, while c's existing next link is left unchanged.
        /// </summary>
        public void AddRange(DiscoveryCondition[] items, bool link)
        {
            for (int i = 0; i < items.Length; i++)
            {
                if (link)
                {
                    if (i < (items.Length - 1))
                    {
                        items[i].SetNext(items[i + 1]);
                    }
                }
                _list.Add(items[i]);
            }
        }

        public void Remove(DiscoveryCondition item)
        {
            _list.Remove(item);
        }

        public int Count
        {
            get
            {
                return _list.Count;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }

    }

    /// <summary>
    /// Marker subclass; the reply handler attaches its evaluation to an existing match and reports
    /// it through OnAdditionalInfo without deciding a match.
    /// </summary>
    public class EvaluatedCondition : DiscoveryCondition
    {
        public EvaluatedCondition(Type requestType, Regex regEx, GetTopOwnerDelegate ownerDelegate)
            : base(requestType, regEx, ownerDelegate)
        {
        }
    }


    /// <summary>
    /// Result of a device evaluating one reply. ReturnCode Success qualifies a required link, and
    /// InfoType Firmware enables the prefix fallback in the reply handler.
    /// </summary>
    public class Evaluation
    {
        private Request _originator = null;
        private ReturnLevel _level = ReturnLevel.None;
        private string _message = "";
        private InfoType _infoType = InfoType.None;

        public Evaluation(Request originator, ReturnLevel level, string message, InfoType infoType)
        {
            _originator = originator;
            this._level = level;
            this._message = message;
            this._infoType = infoType;
        }

        public string Message
        {
            get
            {
                return _message;
            }
        }

        public InfoType InfoType
        {
            get
            {
                return _infoType;
            }
        }

        public ReturnLevel ReturnCode
        {
            get
            {
                return _level;
            }
        }
    }

    /// <summary>
    /// Ordered list of Evaluation objects; DeviceFoundInfo uses it to gather the results of one
    /// chain for one address.
    /// </summary>
    public class EvaluationCol : IEnumerable
    {
        private ArrayList _list = new ArrayList();

        public EvaluationCol()
        {
        }

        public Evaluation Item(int index)
        {
            return (Evaluation)_list[index];
        }

        public int Add(Evaluation item)
        {
            return _list.Add(item);
        }

        public void Remove(Evaluation item)
        {
            _list.Remove(item);
        }

        public int Count
        {
            get
            {
                return _list.Count;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }

    /// <summary>
    /// One replying address in the registry with its matched device types. Notified records whether
    /// OnDeviceFound has been raised for it.
    /// </summary>
    public class Host
    {
        private string _address = "";
        /// <summary>
        /// Set by the reply handler after raising OnDeviceFound; later chains for this host then
        /// return without notifying again.
        /// </summary>
        private bool _notified = false;
        private DeviceFoundInfoCol _deviceFoundInfoList = new DeviceFoundInfoCol();

        public Host(string address)
        {
            _address = address;
        }

        public string Address
        {
            get
            {
                return _address;
            }
        }

        public DeviceFoundInfoCol DeviceFoundInfoList
        {
            get
            {
                return this._deviceFoundInfoList;
            }
        }

        public bool Notified
        {
            get
            {
                return this._notified;
            }
            set
            {
                _notified = value;
            }
        }
    }

    /// <summary>
    /// Registry of hosts keyed by address string. The reply handler creates, looks up and prunes
    /// its entries, and the discoverer replaces the whole collection between runs.
    /// </summary>
    public class HostCol : IEnumerable
    {
        private Hashlist _hosts = new Hashlist();

        public HostCol()
        {
        }

        public Host this[string key]
        {
            get
            {
                return (Host)_hosts[key];
            }
        }

        public Host this[int index]
        {
            get
            {
                return (Host)_hosts[index];
            }
        }

        public int Count
        {
            get
            {
                return _hosts.Count;
            }
        }

        public void Add(Host host)
        {
            _hosts.Add(host.Address, host);
        }

        public void Remove(string key)
        {
            _hosts.Remove(key);
        }

        public bool Exists(string address)
        {
            return _hosts.ContainsKey(address);
        }

        /// <summary>
        /// Creates the Host on first use, then adds the entry only if that host has no entry for
        /// the device's type name yet.
        /// </summary>
        public void AddDeviceFoundInfo(DeviceFoundInfo deviceFoundInfo)
        {
            Host host = null;
            if (Exists(deviceFoundInfo.IpAddress))
            {
                host = (Host)_hosts[deviceFoundInfo.IpAddress];
            }
            else
            {
                host = new Host(deviceFoundInfo.IpAddress);
                Add(host);
            }
            // A duplicate device type is ignored and the entry already stored is kept, so callers
            // must look up the stored entry to share evaluations.
            if (!host.DeviceFoundInfoList.Exists(deviceFoundInfo.Device.GetType().FullName))
            {
                host.DeviceFoundInfoList.Add(deviceFoundInfo);
            }
        }

        /// <summary>
        /// Any exception during the lookup, such as an unknown address, yields false instead of
        /// propagating.
        /// </summary>
        public bool DeviceFoundInfoExists(string ipAddress, string typeName)
        {
            try
            {
                if (this[ipAddress].DeviceFoundInfoList[typeName] != null)
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Relies on the address being present; the reply handler checks DeviceFoundInfoExists
        /// first and catches anything thrown.
        /// </summary>
        public void RemoveDeviceFoundInfo(string ipAddress, string typeName)
        {
            this[ipAddress].DeviceFoundInfoList.Remove(typeName);
        }

        public IEnumerator GetEnumerator()
        {
            return _hosts.GetEnumerator();
        }
    }


    /// <summary>
    /// Marker subclass handled the same way as EvaluatedCondition by the reply handler: attached to
    /// an existing match if present, reported through OnAdditionalInfo, then chained.
    /// </summary>
    public class InformationalCondition : DiscoveryCondition
    {
        public InformationalCondition(Type requestType, Regex regEx, GetTopOwnerDelegate ownerDelegate)
            : base(requestType, regEx, ownerDelegate)
        {
        }
    }

    /// <summary>
    /// Groups the conditions that share one request id and request type. A request's Tag carries
    /// it, so the reply handler knows which conditions to evaluate.
    /// </summary>
    public class MatchFilter
    {
        
        private string _id = "";
        private Type _requestType = null;
        private object _tag = null;

        private DiscoveryConditionCol _conditions = new DiscoveryConditionCol();
        private DiscoveryCondition _currentCondition = null;

        public MatchFilter(string uniqueId, Type requestType)
        {
            this._id = uniqueId;
            this._requestType = requestType;
        }

        /// <summary>
        /// Produces a new GUID string on every call.
        /// </summary>
        public static string CreateUniqueId()
        {
            return Guid.NewGuid().ToString();
        }

        public DiscoveryConditionCol Conditions
        {
            get
            {
                return this._conditions;
            }
        }

        public DiscoveryCondition CurrentCondition
        {
            get
            {
                return this._currentCondition;
            }
        }

        public Type RequestType
        {
            get
            {
                return this._requestType;
            }
        }

        public object Tag
        {
            get
            {
                return this._tag;
            }
            set
            {
                _tag = value;
            }
        }
    }

    /// <summary>
    /// Marker subclass for links that decide a match. Success records the device for the host, and
    /// failure removes any earlier record for that device type.
    /// </summary>
    public class RequiredCondition : DiscoveryCondition
    {
        public RequiredCondition(Type requestType, Regex regEx, GetTopOwnerDelegate ownerDelegate)
            : base(requestType, regEx, ownerDelegate)
        {
        }
    }


    /// <summary>
    /// Broadcast target for GetDevices. Each constructor chains to the previous one, so unset
    /// values keep the field and base-class defaults.
    /// </summary>
    public class BroadcastEndpoint : DiscoveryEndpoint
    {
        public BroadcastEndpoint()
        {

        }

        public BroadcastEndpoint(string broadcastAddress)
            : this()
        {
            this._broadcastAddress = broadcastAddress;
        }

        public BroadcastEndpoint(string broadcastAddress, string readCommunity)
            : this(broadcastAddress)
        {
            this.ReadCommunity = readCommunity;
        }

        public BroadcastEndpoint(string broadcastAddress, string readCommunity, string writeCommunity)
            : this(broadcastAddress, readCommunity)
        {
            this.WriteCommunity = writeCommunity;
        }

        public BroadcastEndpoint(string broadcastAddress, string readCommunity, string writeCommunity, int port)
            : this(broadcastAddress, readCommunity, writeCommunity)
        {
            this.Port = port;
        }

        /// <summary>
        /// Field initializers run before any constructor body, so this default is overwritten only
        /// by the constructors that take an address.
        /// </summary>
        private string _broadcastAddress = System.Net.IPAddress.Broadcast.ToString();

        public string BroadcastAddress
        {
            get
            {
                return _broadcastAddress;
            }
            set
            {
                _broadcastAddress = value;
            }
        }
    }


    /// <summary>
    /// Single target for unicast discovery; the constructors chain in the same way as
    /// BroadcastEndpoint's.
    /// </summary>
    public class UnicastEndpoint : DiscoveryEndpoint
    {
        public UnicastEndpoint()
        {

        }

        public UnicastEndpoint(string unicastAddress) : this()
        {
            this._unicastAddress = unicastAddress;
        }

        public UnicastEndpoint(string unicastAddress, string readCommunity)
            : this(unicastAddress)
        {
            this.ReadCommunity = readCommunity;
        }

        public UnicastEndpoint(string unicastAddress, string readCommunity, string writeCommunity)
            : this(unicastAddress, readCommunity)
        {
            this.WriteCommunity = writeCommunity;
        }

        public UnicastEndpoint(string unicastAddress, string readCommunity, string writeCommunity, int port)
            : this(unicastAddress, readCommunity, writeCommunity)
        {
            this.Port = port;
        }

        /// <summary>
        /// Empty by default. GetDevices parses the first target's address, so an unset address
        /// there throws a FormatException.
        /// </summary>
        private string _unicastAddress = "";
        public string UnicastAddress
        {
            get
            {
                return _unicastAddress;
            }
            set
            {
                _unicastAddress = value;
            }
        }
    }


    /// <summary>
    /// Shared credentials and port for both endpoint kinds. The defaults are read community
    /// "public", write community "private" and port 161, the usual SNMP agent values.
    /// </summary>
    public abstract class DiscoveryEndpoint
    {
        private string _readCommunity = "public";
        public virtual string ReadCommunity
        {
            get
            {
                return _readCommunity;
            }
            set
            {
                _readCommunity = value;
            }
        }
        private string _writeCommunity = "private";
        public virtual string WriteCommunity
        {
            get
            {
                return _writeCommunity;
            }
            set
            {
                _writeCommunity = value;
            }
        }
        private int _port = 161;
        public virtual int Port
        {
            get
            {
                return _port;
            }
            set
            {
                _port = value;
            }
        }
    }

}
