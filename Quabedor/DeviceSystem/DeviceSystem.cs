/*
 * Keeps a device tree, the list of managed devices and the group records in step, and persists all
 * three as one devices.xml file in a working directory. The constructor hooks this instance into
 * static delegates of the node, node-collection and device types, so adding, removing or moving a
 * tree node calls back here. There the node is matched to its device or group by id, given its
 * tools, reported to listeners and saved. Initialize must run after the working directory and
 * message delegates are set; it either builds a default root group or loads the file through
 * Deserialize, with the init flag suppressing saves and most events meanwhile. Import screens
 * printer files, creates a device from each and places it in the tree through AddDevice.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;

using Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using Quabedor.DeviceInfoCollector;
using Quabedor.Shared.Progress;
using Quabedor.Tools;

namespace Quabedor.DeviceSystem
{
    /// <summary>
    /// Abstracts all devices. Also, provides the access to the device working directory.
    /// device working directory is structured as a hierachy of device groups and supports
    /// import/export functions.
    /// </summary>
    public class DeviceSystem : IDisposable
    {
        #region Constructor & destructor

        internal DeviceSystem()
        {
            // These node delegates are static and assigned with "=", so whichever DeviceSystem was
            // constructed last receives every node add and remove; the same holds for the refresh,
            // move and progress delegates below.
            DeviceNodeCollection.NodeAddedDelegate = new NodeAddedHandler(this.InvokeOnNodeAdded);
            DeviceNodeCollection.NodeRemovedDelegate = new NodeRemovedHandler(this.InvokeOnNodeRemoved);

            _managedDevices = new DeviceCollection(new DeviceCollection.ManagedDeviceAddedHandler(this.InvokeOnManagedDeviceAdded),
                                                    new DeviceCollection.ManagedDeviceRemovedHandler(this.InvokeOnManagedDeviceRemoved));
            _groups = new GroupCollection();

            Device.DeviceRefreshDelegate = new Device.DeviceRefreshHandler(this.InvokeOnDeviceRefresh);
            // Unlike the assignments around it, this is an event subscription, so each instance
            // adds its own handler, and Dispose removes it again.
            Device.OnDeviceDataPathRequest += new Device.DeviceDataRequestHandler(this.Device_OnDeviceDataPathRequest);
            DeviceNodeBase.BeforeNodeMove = new BeforeNodeMoveHandler(this.InvokeOnBeforeNodeRemove);
            DeviceNodeBase.NodeMoved = new NodeMovedHandler(this.InvokeOnNodeMoved);

            // Device progress goes through InvokeAddTask and InvokeKillTask, which read the
            // progress delegate fields at call time, so ProgressAddTaskDelegate and
            // ProgressKillTaskDelegate can be set or changed at any point after construction.
            Device.ProgressAddTaskDelegate = new ProgressProviderEventHandler(this.InvokeAddTask);
            Device.ProgressKillTaskDelegate = new ProgressProviderEventHandler(this.InvokeKillTask);
        }

        #endregion

        #region Public properties

        internal MessageHandler MessageDelegate
        {
            set
            {
                // The value is only stored here; Initialize copies it, with ShowFormDelegate and
                // LogMessageDelegate, into the static Device delegates, so it must be set before
                // Initialize, and later changes do not reach Device until Initialize runs again.
                _messageDelegate = value;
            }
            get
            {
                return _messageDelegate;
            }
        }

        internal ShowFormHandler ShowFormDelegate
        {
            get
            {
                return _showFormDelegate;
            }
            set
            {
                _showFormDelegate = value;
            }
        }

        internal LogMessageHandler LogMessageDelegate
        {
            get
            {
                return _logMessageDelegate;
            }
            set
            {
                _logMessageDelegate = value;
            }
        }

        internal ProgressProviderEventHandler ProgressAddTaskDelegate
        {
            get
            {
                return _progressAddTaskDelegate;
            }
            set
            {
                _progressAddTaskDelegate = value;
            }
        }

        internal ProgressProviderEventHandler ProgressKillTaskDelegate
        {
            get
            {
                return _progressKillTaskDelegate;
            }
            set
            {
                _progressKillTaskDelegate = value;
            }
        }

        public DeviceNodeCollection DeviceNodes
        {
            get
            {
                // Deserialize swaps in a new collection when a RootGroup is loaded, so take this
                // reference after Initialize rather than before.
                return _nodes;
            }
        }

        /// <summary>
        /// Returns all stored signatures.
        /// </summary>
        public string[] GetSignatures()
        {
            // Lists the Signature of each managed device in collection order; duplicates are kept
            // and an empty collection gives an empty array. Import compares a file's ID attribute
            // against this list.
            ArrayList list = new ArrayList();
            foreach (Device d in ManagedDevices)
            {
                list.Add(d.Signature);
            }
            return (string[])list.ToArray(typeof (string));
        }

        /// <summary>
        /// Returns the <see cref="Device"/> with the specified signature.
        /// </summary>
        public Device GetDeviceFromSignature(string signature)
        {
            // Linear scan returning the first device whose signature equals the argument by
            // ordinal string comparison, or null when none does.
            foreach (Device d in ManagedDevices)
            {
                if (d.Signature == signature)
                    return d;
            }
            return null;
        }

        /// <summary>
        /// Gets the <see cref="DeviceCollection"/>, which represents the collection
        /// of all <see cref="Device"/> objects.
        /// </summary>
        public DeviceCollection ManagedDevices
        {
            get
            {
                return _managedDevices;
            }
        }

        /// <summary>
        /// Gets or sets the devices' working directory. This folder is used to store
        /// device files.
        /// </summary>
        internal string DevicesWorkingDirectory
        {
            get
            {
                return _devicesWorkingDirectory;
            }
            // Must name an existing directory before Initialize, which throws
            // DirectoryNotFoundException otherwise; Save, Serialize and the data path handler
            // combine it with file or folder names.
            set
            {
                _devicesWorkingDirectory = value;
            }
        }

        /// <summary>
        /// Returns all current <see cref="DeviceNodeCollection"/> nodes.
        /// </summary>
        public DeviceNodeBase[] GetAllNodes()
        {
            return _nodes.GetAllNodes();
        }

        private DeviceGroupNode[] GetAllGroupNodes()
        {
            DeviceNodeBase[] allNodes = GetAllNodes();
            ArrayList arr = new ArrayList();
            foreach (DeviceNodeBase n in allNodes)
            {
                // Root nodes are collected too and the array is typed DeviceGroupNode, so this
                // relies on the root being castable to DeviceGroupNode, as AddDevice's cast of
                // DeviceNodes[0] also does. The result is the choice list offered to
                // OnBeforeNodeAdded listeners.
                if ((n is DeviceGroupNode) || (n is DeviceRootNode))
                    arr.Add(n);
            }

            return (DeviceGroupNode[])arr.ToArray(typeof(DeviceGroupNode));
        }

        public DeviceNodeBase GetNodeByKey(string key)
        {
            // Linear scan over every node the collection reports; an unknown key gives null, which
            // InvokeOnDeviceRefresh then passes on to its listeners as the sender.
            DeviceNodeBase[] nodes = _nodes.GetAllNodes();
            foreach (DeviceNodeBase d in nodes)
            {
                if (d.Id == key)
                    return d;
            }

            return null;
        }

        /// <summary>
        /// Adds the specified <see cref="Device"/> object. The new node should appear to selected parent group.
        /// </summary>
        public void AddDevice(Device device)
        {
            DeviceGroupNode destinationGroup = null;
            // The device is registered before its node exists because the node-added handler looks
            // the device up with ManagedDevices[node.Id]; the node is built with device.Id so the
            // two ids match. The collection was given InvokeOnManagedDeviceAdded as its added
            // handler, which saves outside Initialize, so the file can briefly hold the device
            // before its tree node is added and saved again.
            ManagedDevices.Add(device.Id, device);

            //	ask about the parent node
            if (_beforeNodeAdded != null)
            {
                // Listeners get every group node, root included, and may set ParentNode; leaving
                // it null, or having no listener at all, puts the device under the root,
                // DeviceNodes[0].
                BeforeNodeAddedEventArgs e = new BeforeNodeAddedEventArgs(GetAllGroupNodes());

                _beforeNodeAdded(this, e);
                if (e.ParentNode == null)
                    destinationGroup = (DeviceGroupNode)(DeviceNodes[0]);
                else
                    destinationGroup = e.ParentNode;
            }
            else
                destinationGroup = (DeviceGroupNode)(DeviceNodes[0]);

            DeviceNode node = new DeviceNode(device.Id, destinationGroup);
            node.SetDevice(device);
            // Adding to the group's collection is the step that reaches InvokeOnNodeAdded through
            // the static NodeAddedDelegate, where the removal tool is attached, listeners are told
            // and the file is saved.
            destinationGroup.Nodes.Add(node);
        }

        /// <summary>
        /// Adds the specified <see cref="Group"/> object.
        /// </summary>
        public void AddGroup(DeviceGroupNode parentGroup, string name)
        {
            // The group record gets its own Id, the node is built with that same Id, and the
            // record is stored in _groups before the node is added, because InvokeOnNodeAdded
            // resolves the group with _groups[node.Id].
            Group newGroup = new Group(name, "", name);
            DeviceGroupNode newGroupNode = new DeviceGroupNode(newGroup.Id, parentGroup);
            _groups.Add(newGroup.Id, newGroup);
            newGroupNode.SetGroup(newGroup);
            parentGroup.Nodes.Add(newGroupNode);
        }

        public void RemoveGroup(DeviceGroupNode group)
        {
            // Children are removed one by one from their own parent group before the group itself,
            // so each child passes through InvokeOnNodeRemoved and its device or group record is
            // dropped. The group is skipped in case its collection lists it, and only nodes whose
            // parent is a group or the root are removed.
            if (group.Nodes.Count > 0)
            {
                DeviceNodeBase[] nodeCol = group.Nodes.GetAllNodes();
                DeviceGroupNode parent;

                foreach (DeviceNodeBase n in nodeCol)
                {
                    if (n != group)
                    {
                        if ((n.ParentNode is DeviceGroupNode) || (n.ParentNode is DeviceRootNode))
                        {
                            parent = (DeviceGroupNode)n.ParentNode;
                            parent.Nodes.Remove(n.Id);
                        }
                    }
                }
            }
            DeviceGroupNode parentNode = group.ParentNode;
            // Removing the group from its parent drops its record from _groups in
            // InvokeOnNodeRemoved; a group with no children comes straight here.
            parentNode.Nodes.Remove(group.Id);
        }

        /// <summary>
        /// Adds a group.
        /// </summary>
        public void AddGroup(DeviceGroupNode parentGroup)
        {
            AddGroup(parentGroup, "New group");
        }

        /// <summary>
        /// Removes the specified <see cref="Device"/> object.
        /// </summary>
        public void RemoveDevice(DeviceNode device)
        {
            DeviceGroupNode group = device.ParentNode;
            // Only detaches the node from its parent; dropping the device record, deleting its
            // data directory and saving happen in InvokeOnNodeRemoved.
            group.Nodes.Remove(device.Id);
        }

        /// <summary>
        /// Persists the current data.
        /// </summary>
        public void Save()
        {
            //	save devices file
            string file = Path.Combine(_devicesWorkingDirectory, "devices.xml");

            XmlDocument doc = new XmlDocument();
            // Passing the string through XmlDocument rejects malformed output before it is
            // written, and before the old file is deleted.
            doc.LoadXml(Serialize());
            if (File.Exists(file))
                File.Delete(file);
            doc.Save(file);
        }

        /// <summary>
        /// Evaluates if an <see cref="DeviceNodeBase"/> object can be moved from
        /// a source node to a target node.
        /// </summary>
        public bool EvaluateMove(DeviceNodeBase source, DeviceNodeBase target)
        {
            // The target is asked only when the source reports itself movable; both must agree for
            // a move to be allowed.
            if (source.IsMovable() && target.EvaluateMove(source))
                return true;
            
            return false;
        }

        public void Initialize()
        {
            // Set for the whole load so the node, device and bulk handlers skip saving and
            // listener calls while the tree is rebuilt; the finally below clears it even when
            // loading throws.
            init = true;
            // Copied at this moment, so these three delegates must be set before Initialize is
            // called.
            Device.MessageDelegate = _messageDelegate;
            Device.ShowFormDelegate = _showFormDelegate;
            Device.LogMessageDelegate = _logMessageDelegate;

            string file = "";

            if (Directory.Exists(_devicesWorkingDirectory))
                file = Path.Combine(_devicesWorkingDirectory, "devices.xml");
            else
                throw new DirectoryNotFoundException(_devicesWorkingDirectory);

            try
            {
                //	check for devices file
                if (!File.Exists(file))
                {
                    //	creates a default Printer node, the only one I am aware of
                    Group g = new Group("Printers", "A collection of printers", Globals.GetString("MainPage_Tree_Printers"));
                    // The group is stored before its root node is added, because the node-added
                    // handler sets the root's group from _groups by the same id. With init set,
                    // that handler attaches the AddGroup tool but does not save, so no devices.xml
                    // is written until the first later change.
                    _groups.Add(g.Id, g);

                    DeviceRootNode node = new DeviceRootNode(g.Id, null);
                    DeviceNodes.AddRoot(node);
                }
                else //	loads the devices file
                {
                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(file);
                        Deserialize(doc.OuterXml);
                    }
                    catch (FileParsingException ex)
                    {
                        // Only a FileParsingException, as Deserialize throws when the DeviceSystem
                        // element is missing, is rewrapped with the file path; XML syntax errors
                        // from doc.Load and other failures pass up unchanged.
                        string message = string.Format("Error when parsing file.\nRestart the application after removing\n{0}.", file);
                        throw new FileParsingException(message, ex);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

                //	if everything so far is ok, fire an appropriate event
                InvokeOnDevicesSystemLoaded(this, new DeviceSystemLoadedEventArgs(GetAllNodes()));
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                init = false;
            }
        }

        public string Serialize()
        {
            string file = Path.Combine(_devicesWorkingDirectory, "devices.xml");
            XmlDocument doc = new XmlDocument();

            // Layout written: a DeviceSystem element holding RootGroup, then Devices, then Groups.
            // Each part is produced as a string by its owner, parsed, and copied in with
            // ImportNode, since an XmlNode from another XmlDocument cannot be appended directly.
            XmlElement xdevicesystem = doc.CreateElement("DeviceSystem");
            doc.AppendChild(xdevicesystem);

            //	serialize the root group
            DeviceRootNode root = (DeviceRootNode)(_nodes[0]);
            // The indexer ["RootGroup"] returns the first child element of that name, so the
            // string from GetObjectData must have RootGroup as its top element; the same holds for
            // Devices and Groups below.
            string data = root.GetObjectData();
            XmlDocument xmlnodes = new XmlDocument();
            xmlnodes.LoadXml(data);
            xdevicesystem.AppendChild(doc.ImportNode(xmlnodes["RootGroup"], true));

            //	serialize the device collection
            XmlDocument xmldevices = new XmlDocument();
            data = ManagedDevices.Serialize();
            xmldevices.LoadXml(data);
            xdevicesystem.AppendChild(doc.ImportNode(xmldevices["Devices"], true));

            XmlDocument xmlgroups = new XmlDocument();
            data = _groups.Serialize();
            xmlgroups.LoadXml(data);
            xdevicesystem.AppendChild(doc.ImportNode(xmlgroups["Groups"], true));

            return doc.OuterXml;
        }

        public void Deserialize(string data)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(data);
            // GetElementsByTagName searches the whole document, so the first DeviceSystem element
            // is used wherever it sits; only its direct children are read.
            XmlNodeList xnodes = doc.GetElementsByTagName("DeviceSystem");

            if (xnodes.Count == 0)
                throw new FileParsingException("Could not find the DeviceSystem tag");

            XmlNode xdevicesystem = xnodes[0];

            XmlNode xgroups = null;
            XmlNode xdevices = null;
            XmlNode xrootGroup = null;

            foreach (XmlNode child in xdevicesystem.ChildNodes)
            {
                // Names are matched exactly and case-sensitively; unknown children are ignored, a
                // missing one skips that part, and if a name repeats, the last occurrence wins.
                if (child.Name == "Groups")
                    xgroups = child;
                else if (child.Name == "Devices")
                    xdevices = child;
                else if (child.Name == "RootGroup")
                    xrootGroup = child;
            }

            //	deserialize the device collection first
            if (xdevices != null)
                ManagedDevices.Deserialize(xdevices.OuterXml);

            //	then the group collection
            if (xgroups != null)
                _groups.Deserialize(xgroups.OuterXml);

            //	then the root node
            if (xrootGroup != null)
            {
                // Order matters: adding the root reaches InvokeOnNodeAdded, which resolves groups
                // and devices by id, so both collections are filled first. The tree is replaced
                // only when a RootGroup exists; otherwise the previous _nodes stays.
                DeviceRootNode root = new DeviceRootNode(xrootGroup.OuterXml);
                _nodes = new DeviceNodeCollection(null);
                DeviceNodes.AddRoot(root);
            }
        }

        /// <summary>
        /// Imports a printer file.
        /// </summary>
        public void Import(string[] files)
        {
            // Files are handled in order and the first failure throws out of the loop; devices
            // imported from earlier files stay added and saved.
            foreach (string s in files)
            {
                string fileFormat = "";
                string fileType = "";
                string deviceId = "";
                //	check for a valid file
                XmlTextReader reader = null;
                try
                {
                    try
                    {
                        reader = new XmlTextReader(new FileStream(s, FileMode.Open));
                        // With no resolver, the reader does not fetch external entities or DTDs
                        // that the file references.
                        reader.XmlResolver = null;
                        while (reader.Read() && reader.Name != "PrintSet") ;
                    }
                    catch
                    {
                        // Any failure while opening or reading, including a missing or locked file
                        // or malformed XML before PrintSet, is reported with this same message. If
                        // reading reaches the end without a PrintSet element, reader.Name is empty
                        // and the else branch below throws instead.
                        throw new ApplicationException("Invalid data tags. The file cannot be imported");
                    }

                    if (reader.Name == "PrintSet")
                    {
                        if (reader.AttributeCount > 0)
                        {
                            // GetAttribute returns null for an absent attribute; FileFormat and
                            // Type are required below, while ID is optional.
                            fileFormat = reader.GetAttribute("FileFormat");
                            fileType = reader.GetAttribute("Type");
                            deviceId = reader.GetAttribute("ID");
                        }
                    }
                    else
                        throw new ApplicationException("Invalid data tags. The file cannot be imported");

                    if (fileFormat == null || fileType == null)
                        throw new ApplicationException("Invalid data tags. The file cannot be imported");

                    //	verify if we already have a signature with such an id
                    if (deviceId != null && deviceId.Length > 0)
                    {
                        // A non-empty ID must not equal the Signature of any managed device; a
                        // match aborts this file and the ones after it.
                        string[] sigs = GetSignatures();
                        foreach (string sig in sigs)
                        {
                            if (deviceId == sig)
                                throw new ApplicationException("A device with same id already exists.");
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    if (reader != null)
                    {
                        // Closing an XmlTextReader built over a stream also closes that
                        // FileStream, so the file is released before Device.Import opens it again.
                        reader.Close();
                        reader = null;
                    }
                }

                SupportedDeviceCollection supportedDevices = SupportedDeviceCollection.CachedSupportedDevices;
                IDeviceInfo deviceInfo = new HCD.Core.Device.DeviceInfo();

                // The header check above only screens the file; the new device decides with
                // CanImport whether it can read it, and a refusal aborts the import with the
                // file's path in the message. AddDevice then registers the device and asks
                // listeners for the destination group.
                Device dev = Device.CreateDevice(deviceInfo, new DisconnectedInfo());
                if (dev.CanImport(s))
                    dev.Import(s);
                else
                    throw new ApplicationException(string.Format("The file {0} cannot be imported", s));
                AddDevice(dev);
            }
        }
       
        #endregion

        #region Internal Event invocators

        private void InvokeOnNodeAdded(Object sender, NodeAddedEventArgs e)
        {
            // Nodes between BeforeNodeMove and NodeMoved are held in _movingNodes, so adds during
            // a move are skipped entirely here, without tools, listeners or a save;
            // InvokeOnNodeMoved saves instead.
            if (_movingNodes.ContainsKey(e.Node.Id))
                return;

            // The root is tested before DeviceGroupNode because the code treats it as a group node
            // too; this order gives the root only the AddGroup tool, never a RemoveGroup tool.
            if (e.Node is DeviceRootNode)
            {
                DeviceRootNode node = (DeviceRootNode)(e.Node);
                node.SetGroup(_groups[node.Id]);
                ToolCollection nodeToolCollection = new ToolCollection();
                AddGroupTool tool = new AddGroupTool("AddGroup", Globals.GetString("MainPage_Menu_AddGroup"), "", new AddGroupTool.AddGroupHandler(AddGroup));
                nodeToolCollection.Add(tool.Id, tool);
                node.SetTools(nodeToolCollection);
            }
            else if (e.Node is DeviceNode)
            {
                DeviceNode node = (DeviceNode)(e.Node);
                // The lookup needs the device already in ManagedDevices under the node's id, which
                // AddDevice and Deserialize arrange by adding devices before nodes.
                node.SetDevice(ManagedDevices[node.Id]);

                ToolCollection nodeToolCollection = new ToolCollection();
                // The tool is bound to this node, so its handler RemoveDevice detaches exactly
                // that node from its parent.
                DeviceRemovalTool tool = new DeviceRemovalTool("RemoveDevice", "Remove", "Removes device", new DeviceRemovalTool.DeviceRemovalHandler(RemoveDevice), (DeviceNode)e.Node);
                nodeToolCollection.Add(tool.Id, tool);
                node.SetTools(nodeToolCollection);
            }
            else if (e.Node is DeviceGroupNode)
            {
                DeviceGroupNode node = (DeviceGroupNode)(e.Node);
                node.SetGroup(_groups[node.Id]);

                ToolCollection nodeToolCollection = new ToolCollection();
                AddGroupTool tool = new AddGroupTool("AddGroup", Globals.GetString("MainPage_Menu_AddGroup"), "", new AddGroupTool.AddGroupHandler(AddGroup));
                RemoveGroupTool toolRemove = new RemoveGroupTool("RemoveGroup", Globals.GetString("MainPage_Menu_RemoveGroup"), "", new RemoveGroupTool.RemoveGroupHandler(this.RemoveGroup));
                nodeToolCollection.Add(tool.Id, tool);
                nodeToolCollection.Add(toolRemove.Id, toolRemove);
                node.SetTools(nodeToolCollection);
            }

            // During Initialize the node is still wired to its group or device and given tools,
            // but listeners are not told and nothing is saved.
            if (init)
                return;

            //	propagate the event
            if (_nodeAdded != null)
                _nodeAdded(sender, e);

            Save();
        }

        /// <summary>
        /// Device cleanup and group removal below happen on every removal, listeners or not. Each
        /// removal ends in a Save, so removing a group with n descendants writes the file about n +
        /// 1 times.
        /// </summary>
        private void InvokeOnNodeRemoved(Object sender, NodeRemovedEventArgs e)
        {
            // A removal during load does nothing at all, not even record cleanup.
            if (init)
                return;

            if (_movingNodes.ContainsKey(e.Node.Id))
                return;

            {
                if (e.Node is DeviceNode)
                {
                    // The data path is read before the device is removed and disposed, then
                    // deleted recursively; a failed delete is swallowed so the node removal,
                    // notification and save still complete.
                    string deviceDataPath = ((DeviceNode)e.Node).Device.WorkingDirectory;

                    // The collection was given InvokeOnManagedDeviceRemoved as its removed
                    // handler, which also saves outside Initialize, before the Save at the end of
                    // this method.
                    ManagedDevices.Remove(e.Node.Id);
                    ((DeviceNode)e.Node).Dispose();

                    //	Attempt to delete the specific device's data path
                    try
                    {
                        Directory.Delete(deviceDataPath, true);
                    }
                    catch (Exception)
                    {
                        //	as it is not so important, just ignore it if it cannot be deleted
                    }
                }
                else if (e.Node is DeviceGroupNode)
                {
                    // Only the group record is dropped here; RemoveGroup removes the group's child
                    // nodes before the group itself.
                    _groups.Remove(e.Node.Id);
                }
                //	propagate the event
                if (_nodeRemoved != null)
                    _nodeRemoved(sender, e);
            }

            Save();
        }

        private void InvokeOnBeginBulkUpdate()
        {
            // The three bulk-update invokers only forward to listeners and stay silent during
            // Initialize.
            if (init)
                return;

            if (_beginBulkUpdate != null)
                _beginBulkUpdate(this, new EventArgs());
        }

        private void InvokeOnEndBulkUpdate()
        {
            if (init)
                return;

            if (_endBulkUpdate != null)
                _endBulkUpdate(this, new EventArgs());
        }

        private void InvokeOnBulkUpdateException()
        {
            if (init)
                return;

            if (_bulkUpdateException != null)
                _bulkUpdateException(this, new EventArgs());
        }

        internal void InvokeOnManagedDeviceAdded(object sender, ManagedDeviceAddedEventArgs e)
        {
            if (init)
                return;

            // Saved before listeners are told, so they see the device already in the file.
            Save();

            if (_managedDeviceAdded != null)
                _managedDeviceAdded(sender, e);
        }

        internal void InvokeOnManagedDeviceRemoved(object sender, ManagedDeviceRemovedEventArgs e)
        {
            if (init)
                return;

            Save();

            if (_managedDeviceRemoved != null)
                _managedDeviceRemoved(sender, e);
        }

        private void Device_OnDeviceDataPathRequest(object sender, DeviceDataRequestEventArgs e)
        {
            // Each request gets a new GUID as both the device id and the folder name under the
            // working directory, and the folder's full path is returned in e.DataPath. If a folder
            // of that name already existed, Id is still set but DataPath is left untouched.
            DirectoryInfo di = new DirectoryInfo(_devicesWorkingDirectory);
            string id = Guid.NewGuid().ToString();

            e.Id = id;

            string idName = Path.Combine(di.FullName, id);
            if (!Directory.Exists(idName))
            {
                DirectoryInfo newDir = Directory.CreateDirectory(idName);
                e.DataPath = newDir.FullName;
            }
        }

        internal void InvokeOnDeviceRefresh(object sender, EventArgs e)
        {
            if (init)
                return;

            if (_deviceRefresh != null)
            {
                // The node is looked up only when someone listens; the sender must be a Device,
                // and listeners receive the tree node with its id as sender, or null when no node
                // has that id.
                DeviceNode node = (DeviceNode)(GetNodeByKey(((Device)sender).Id));
                _deviceRefresh(node, e);
            }
        }

        private void InvokeOnDevicesSystemLoaded(object sender, DeviceSystemLoadedEventArgs e)
        {
            // No init check, so this fires from inside Initialize while init is still set.
            if (_deviceSystemLoaded != null)
                _deviceSystemLoaded(sender, e);
        }

        private void InvokeOnBeforeNodeRemove(object sender, BeforeNodeMoveEventArgs e)
        {
            // Wired to DeviceNodeBase.BeforeNodeMove; the id stays in _movingNodes until
            // InvokeOnNodeMoved removes it, and while it is there the add and remove handlers
            // ignore the node.
            _movingNodes.Add(e.Node.Id, e.Node);
        }

        private void InvokeOnNodeMoved(object sender, NodeMovedEventArgs e)
        {
            // Clearing the id first lets later adds and removes of this node be handled normally;
            // one Save follows the whole move.
            _movingNodes.Remove(e.Node.Id);
            if (_nodeMoved != null)
                _nodeMoved(sender, e);

            Save();
        }

        private void InvokeAddTask(object sender, ProgressProviderEventArgs e)
        {
            // Forwarded to whatever delegate is set at call time; with none set, progress from
            // devices is dropped.
            if (_progressAddTaskDelegate != null)
                _progressAddTaskDelegate(sender, e);
        }

        private void InvokeKillTask(object sender, ProgressProviderEventArgs e)
        {
            if (_progressKillTaskDelegate != null)
                _progressKillTaskDelegate(sender, e);
        }
       
        #endregion

        #region Implementation of IDisposable

        public void Dispose()
        {
            // Call the private Dispose(bool) helper and indicate 
            // that we are explicitly disposing
            Dispose(true);

            // Tell the garbage collector that the object doesn't require any
            // cleanup when collected since Dispose was called explicitly.
            GC.SuppressFinalize(this);
        }

        // The Dispose(bool) helper does the actual
        // work of the Dispose method
        private void Dispose(bool disposing)
        {
            // If disposing equals true, dispose all managed 
            // and unmanaged resources.
            if (!this._disposed)
            {
                // Only the disposing path releases the node tree and device collection, unhooks
                // the data path request and drops the delegates; the finalizer path just marks the
                // object disposed. A second call finds _disposed set and does nothing.
                if (disposing)
                {
                    if (_nodes != null)
                    {
                        _nodes.Dispose();
                        _nodes = null;
                    }

                    if (_managedDevices != null)
                    {
                        _managedDevices.Dispose();
                        _managedDevices = null;
                    }

                    // A new delegate for the same target and method compares equal, so this
                    // removes the subscription made in the constructor.
                    Device.OnDeviceDataPathRequest -= new Device.DeviceDataRequestHandler(this.Device_OnDeviceDataPathRequest);
                    _groups = null;
                    _movingNodes = null;

                    _messageDelegate = null;
                    _showFormDelegate = null;
                    _logMessageDelegate = null;
                    _progressAddTaskDelegate = null;
                    _progressKillTaskDelegate = null;
                }
            }

            _disposed = true;
        }

        // use C# destructor syntax for finalization code.
        ~DeviceSystem()
        {
            // simply call Dispose(false).
            Dispose(false);
        }

        #endregion

        #region Event handling

        public event BeginBulkUpdateHandler OnBeginBulkUpdate
        {
            add
            {
                // These accessors store handlers in private fields, which the Invoke methods call
                // after a null check.
                _beginBulkUpdate += value;
            }
            remove
            {
                _beginBulkUpdate -= value;
            }
        }

        public event EndBulkUpdateHandler OnEndBulkUpdate
        {
            add
            {
                _endBulkUpdate += value;
            }
            remove
            {
                _endBulkUpdate -= value;
            }
        }

        public event BulkUpdateExeptionHandler OnBulkUpdateException
        {
            add
            {
                _bulkUpdateException += value;
            }
            remove
            {
                _bulkUpdateException -= value;
            }
        }

        public event NodeAddedHandler OnNodeAdded
        {
            add
            {
                _nodeAdded += value;
            }
            remove
            {
                _nodeAdded -= value;
            }
        }

        public event NodeRemovedHandler OnNodeRemoved
        {
            add
            {
                _nodeRemoved += value;
            }
            remove
            {
                _nodeRemoved -= value;
            }
        }
            
        public event BeforeNodeAddedHandler OnBeforeNodeAdded
        {
            add
            {
                // Every listener gets the same argument object, so when several set ParentNode,
                // the last one called decides AddDevice's destination group.
                _beforeNodeAdded += value;
            }
            remove
            {
                _beforeNodeAdded -= value;
            }
        }

        public event DeviceSystemLoadedHandler OnDeviceSystemLoaded
        {
            add
            {
                _deviceSystemLoaded += value;
            }
            remove
            {
                _deviceSystemLoaded -= value;
            }
        }

        public event NodeMovedHandler OnNodeMoved
        {
            add
            {
                _nodeMoved += value;
            }
            remove
            {
                _nodeMoved -= value;
            }
        }

        public event Device.DeviceRefreshHandler OnDeviceRefresh
        {
            add
            {
                // Listeners receive the tree node, not the device, as sender.
                _deviceRefresh += value;
            }
            remove
            {
                _deviceRefresh -= value;
            }
        }

        public event DeviceCollection.ManagedDeviceAddedHandler OnManagedDeviceAdded
        {
            add
            {
                _managedDeviceAdded += value;
            }
            remove
            {
                _managedDeviceAdded -= value;
            }
        }

        public event DeviceCollection.ManagedDeviceRemovedHandler OnManagedDeviceRemoved
        {
            add
            {
                _managedDeviceRemoved += value;
            }
            remove
            {
                _managedDeviceRemoved -= value;
            }
        }
        #endregion

        #region Private fields
        private MessageHandler _messageDelegate;
        private ShowFormHandler _showFormDelegate;
        private LogMessageHandler _logMessageDelegate;

        private ProgressProviderEventHandler _progressAddTaskDelegate;
        private ProgressProviderEventHandler _progressKillTaskDelegate;

        private BeginBulkUpdateHandler _beginBulkUpdate;
        private EndBulkUpdateHandler _endBulkUpdate;
        private BulkUpdateExeptionHandler _bulkUpdateException;
        private NodeAddedHandler _nodeAdded;
        private NodeRemovedHandler _nodeRemoved;
        private BeforeNodeAddedHandler _beforeNodeAdded;
        private DeviceSystemLoadedHandler _deviceSystemLoaded;
        private NodeMovedHandler _nodeMoved;
        private Device.DeviceRefreshHandler _deviceRefresh;
        private DeviceCollection.ManagedDeviceAddedHandler _managedDeviceAdded;
        private DeviceCollection.ManagedDeviceRemovedHandler _managedDeviceRemoved;

        //	used to hold the device data items
        private DeviceNodeCollection _nodes = new DeviceNodeCollection(null);
        private DeviceCollection _managedDevices;

        // tree nodes
        private GroupCollection _groups;
        /// <summary>
        /// Keys are ids of nodes being moved; filled by the BeforeNodeMove handler and emptied by
        /// the NodeMoved handler.
        /// </summary>
        private Hashlist _movingNodes = new Hashlist();
        private string _devicesWorkingDirectory;
        /// <summary>
        /// True only while Initialize runs; the node, device and bulk handlers check it to skip
        /// saves and notifications.
        /// </summary>
        private bool init = false;
        private bool _disposed = false;
        #endregion
    }

    #region Support classes

    #region DeviceSystemLoadedEventArgs

    public class DeviceSystemLoadedEventArgs : EventArgs
    {
        //	construction
        public DeviceSystemLoadedEventArgs(DeviceNodeBase[] allNodes)
        {
            // Stores the array as given; Initialize passes the result of GetAllNodes once loading
            // has finished.
            _allNodes = allNodes;
        }

        //	public interface
        public DeviceNodeBase[] AllNodes
        {
            get
            {
                return _allNodes;
            }
        }

        //	private data
        private DeviceNodeBase[] _allNodes;
    }

    #endregion

    #region FileParsingException

    /// <summary>
    /// Thrown by Deserialize when no DeviceSystem element exists; Initialize catches it and throws
    /// a new one whose message names the file to remove, with the original as inner exception.
    /// </summary>
    public class FileParsingException : ApplicationException
    {
        public FileParsingException() : base()
        {
        }

        public FileParsingException(string message) : base(message)
        {
        }

        public FileParsingException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    #endregion

    #endregion
}
