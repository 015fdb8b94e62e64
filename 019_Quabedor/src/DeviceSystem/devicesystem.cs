/*
 * Keeps the device and group tree for one working directory, stores it as devices.xml and passes
 * node, device and progress callbacks on to the host. The constructor connects static hooks on
 * Device, DeviceNodeBase and DeviceNodeCollection back to this instance. The host then sets its
 * delegates and DevicesWorkingDirectory and calls Initialize, which either builds a default root
 * group or loads the file through Deserialize. Devices live in ManagedDevices and groups in
 * _groups, each keyed by the same Id as the tree node that shows it, and the node-added handler
 * uses that Id to attach each node's object and tools. Once loaded, every add, removal and move
 * rewrites the whole file, while the init flag and _movingNodes silence notifications and saves
 * during loading and during a move.
 */
using System; 
using System.IO;
using System.Collections;
using System.Xml;
using Quabedor.DeviceInfoCollector;
using Quabedor;
using Quabedor.Shared;
using Quabedor.Shared.Progress;
using Quabedor.Tools;

namespace Quabedor.DeviceSystem 
{
    #region Event Classes
    /// <summary>
    /// Carries the full node list taken when Initialize finishes loading, for OnDeviceSystemLoaded
    /// listeners.
    /// </summary>
    public class DeviceSystemLoadedEventArgs : EventArgs
    {
        private DeviceNodeBase[] _allNodes;
        public DeviceSystemLoadedEventArgs( DeviceNodeBase[] allNodes ) 
        {
            _allNodes = allNodes;
        }

        public DeviceNodeBase[] AllNodes
        {
            get
            {
                return _allNodes;
            }
        }
    }
    #endregion

    #region Exceptions

    /// <summary>
    /// Thrown by Deserialize when the DeviceSystem element is missing; Initialize wraps it in a
    /// second FileParsingException whose message names the file to remove.
    /// </summary>
    public class FileParsingException : ApplicationException
    {
        public FileParsingException(){}
        public FileParsingException(string message) : base( message ){}
        public FileParsingException( string message, Exception innerException ) : base( message,innerException ){}
    }
    #endregion

    /// <summary>
    /// Dispose releases the node tree and the device collection and unsubscribes from the static
    /// data-path event on Device.
    /// </summary>
    public class DeviceSystem : IDisposable
    {
                
        #region Member Variables

        private MessageHandler _messageDelegate;
        private ShowFormHandler _showFormDelegate;
        private LogMessageHandler _logMessageDelegate;
        private ProgressProviderEventHandler _progressAddTaskDelegate=null;
        private ProgressProviderEventHandler _progressKillTaskDelegate=null;
        /// <summary>
        /// Tree of nodes whose entry 0 is the root group node; Deserialize replaces this instance
        /// when the file has a RootGroup element.
        /// </summary>
        private DeviceNodeCollection _nodes = new DeviceNodeCollection(null);
        private DeviceCollection _managedDevices;
        private GroupCollection _groups;
        /// <summary>
        /// Ids of nodes between the before-move and moved callbacks; the add and remove handlers
        /// return early for these, so a move neither disposes a device, drops a group entry nor
        /// rebuilds tools.
        /// </summary>
        private Hashlist _movingNodes = new Hashlist();
        private string _devicesWorkingDirectory;
        /// <summary>
        /// True only while Initialize runs; most invoke methods check it to hold back listener
        /// calls and saves during loading.
        /// </summary>
        private  bool init = false;  
        private bool _disposed = false;
        #endregion

        #region Events

        public event BeginBulkUpdateHandler OnBeginBulkUpdate;
        public event EndBulkUpdateHandler OnEndBulkUpdate;
        public event BulkUpdateExeptionHandler OnBulkUpdateException;
        public event NodeAddedHandler OnNodeAdded;
        public event NodeRemovedHandler OnNodeRemoved;
        public event BeforeNodeAddedHandler OnBeforeNodeAdded;
        public event DeviceSystemLoadedHandler OnDeviceSystemLoaded;
        public event NodeMovedHandler OnNodeMoved;
        public event Device.DeviceRefreshHandler OnDeviceRefresh;
        public event DeviceCollection.ManagedDeviceAddedHandler OnManagedDeviceAdded;
        public event DeviceCollection.ManagedDeviceRemovedHandler OnManagedDeviceRemoved;
        #endregion

        #region Constructors
        internal DeviceSystem()
        {
            // These members are reached through type names, so they are static and shared by every
            // instance of those types; the handlers send node, device, move and progress callbacks
            // back into this DeviceSystem.
            DeviceNodeCollection.NodeAddedDelegate = new NodeAddedHandler( InvokeOnNodeAdded );
            DeviceNodeCollection.NodeRemovedDelegate = new NodeRemovedHandler( InvokeOnNodeRemoved );
            _managedDevices = new DeviceCollection(new DeviceCollection.ManagedDeviceAddedHandler(InvokeOnManagedDeviceAdded),new DeviceCollection.ManagedDeviceRemovedHandler(InvokeOnManagedDeviceRemoved) );
            _groups = new GroupCollection();
            Device.DeviceRefreshDelegate = new Device.DeviceRefreshHandler( InvokeOnDeviceRefresh );
            // The only hook here subscribed with +=; Dispose removes it again.
            Device.OnDeviceDataPathRequest += new Device.DeviceDataRequestHandler(Device_OnDeviceDataPathRequest);
            DeviceNodeBase.BeforeNodeMove = new BeforeNodeMoveHandler( InvokeOnBeforeNodeRemove );
            DeviceNodeBase.NodeMoved = new NodeMovedHandler( InvokeOnNodeMoved );
            Device.ProgressAddTaskDelegate = new ProgressProviderEventHandler(InvokeAddTask);
            Device.ProgressKillTaskDelegate = new ProgressProviderEventHandler(InvokeKillTask);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Initialize copies this and the next two delegates into Device's static members, so they
        /// must be set before Initialize; later changes do not reach Device until Initialize runs
        /// again.
        /// </summary>
        internal MessageHandler MessageDelegate
        {
            get
            {
                return _messageDelegate;
            }
            set
            {
                _messageDelegate = value;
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

        /// <summary>
        /// Called by InvokeAddTask whenever a Device reports a new progress task; when null the
        /// report is dropped.
        /// </summary>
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
                return _nodes;
            }
        }

        /// <summary>
        /// Order follows the enumeration of ManagedDevices; Import checks a file's ID attribute
        /// against this list.
        /// </summary>
        public string[] GetSignatures()
        {
            ArrayList list = new ArrayList();
            foreach( Device device in ManagedDevices )
                list.Add( device.Signature );
            return (string[])list.ToArray( typeof(string) );
        }

        /// <summary>
        /// Linear search by signature that returns the first match, or null when none matches.
        /// </summary>
        public Device GetDeviceFromSignature( string signature )
        {
            foreach( Device device in ManagedDevices )
            {
                if( device.Signature == signature )
                    return device;
            }
            return null;
        }

        internal DeviceCollection ManagedDevices
        {
            get
            {
                return _managedDevices;
            }
        }

        /// <summary>
        /// Must name an existing directory before Initialize, which otherwise throws
        /// DirectoryNotFoundException; Save, Serialize and new device data folders all resolve
        /// against it.
        /// </summary>
        internal string DevicesWorkingDirectory
        {
            get
            {
                return _devicesWorkingDirectory;
            }
            set
            {
                _devicesWorkingDirectory = value;
            }
        }

        #endregion

        public DeviceNodeBase[] GetAllNodes()
        {
            return _nodes.GetAllNodes();
        }

        /// <summary>
        /// Collects group and root nodes as possible targets for a new device; the conversion to
        /// DeviceGroupNode[] requires each root node to be assignable to DeviceGroupNode.
        /// </summary>
        private DeviceGroupNode[] GetAllGroupNodes()
        {
            DeviceNodeBase[] nodes = GetAllNodes();
            ArrayList sources = new ArrayList();
            foreach( DeviceNodeBase node in nodes )
            {
                if( node is DeviceGroupNode || node is DeviceRootNode )
                    sources.Add( node );
            }
            return (DeviceGroupNode[])sources.ToArray( typeof(DeviceGroupNode) );
        }

        /// <summary>
        /// Linear search over every node in the tree by Id that returns the first match, or null.
        /// </summary>
        public DeviceNodeBase GetNodeByKey( string key )
        {
            foreach( DeviceNodeBase node in _nodes.GetAllNodes() )
            {
                if( node.Id == key )
                    return node;
            }
            return null;
        }

        /// <summary>
        /// The device is registered in ManagedDevices before its node is added, because the
        /// node-added handler looks the device up again by the node's Id.
        /// </summary>
        public void AddDevice( Device device )
        {
            DeviceGroupNode target = null;
            ManagedDevices.Add(device.Id,device);

            // add device at target node specified in the event delegate 
            if( OnBeforeNodeAdded != null )
            {
                // Listeners receive every group and root node and may pick one by setting
                // ParentNode; with no listener, or when none is picked, the device goes under
                // DeviceNodes[0], the root.
                BeforeNodeAddedEventArgs bnae = new BeforeNodeAddedEventArgs( GetAllGroupNodes() );
                OnBeforeNodeAdded(this, bnae);
                if( bnae.ParentNode == null )
                    target = (DeviceGroupNode)DeviceNodes[0];
                else
                    target = bnae.ParentNode;
            }
            else
                target = (DeviceGroupNode)DeviceNodes[0];

            // The node takes the device's Id, which is the key InvokeOnNodeAdded uses to reattach
            // the device from ManagedDevices.
            DeviceNode node = new DeviceNode(device.Id, target);
            node.SetDevice( device );
            // Adding the node reaches InvokeOnNodeAdded, which gives it a removal tool and,
            // outside Initialize, notifies listeners and saves.
            target.Nodes.Add( node );
        }

        public void AddGroup( DeviceGroupNode parentGroup, string name )
        {
            // The new group's name and text are both the given name, its description is empty and
            // its Id is a new GUID; it goes into _groups before the node is added so the
            // node-added handler can find it by that Id.
            Group group = new Group( name, "", name );
            DeviceGroupNode newGroup = new DeviceGroupNode(group.Id, parentGroup);
            _groups.Add(group.Id, group);
            newGroup.SetGroup( group );
            parentGroup.Nodes.Add( newGroup );
        }

        /// <summary>
        /// Works on a snapshot array of the group's nodes, so removing entries does not disturb the
        /// loop; each node is detached from its own parent and the group itself is removed last.
        /// </summary>
        public void RemoveGroup( DeviceGroupNode group )
        {
            if( group.Nodes.Count > 0 )
            {
                DeviceNodeBase[] nodes = group.Nodes.GetAllNodes();
                foreach( DeviceNodeBase node in nodes )
                {
                    if( node != group )
                    {
                        // Only nodes whose parent is a group or root node are detached here,
                        // because removal goes through the parent's Nodes collection; each removal
                        // passes through InvokeOnNodeRemoved, which cleans up device data or group
                        // entries and saves.
                        if( node.ParentNode is DeviceGroupNode || node.ParentNode is DeviceRootNode )
                        {
                            DeviceGroupNode parent = (DeviceGroupNode)node.ParentNode;
                            parent.Nodes.Remove( node.Id );
                        }
                    }
                }
            }

            // Removing the group from its parent drops its Group from _groups through the
            // node-removed handler.
            DeviceGroupNode par = group.ParentNode;
            par.Nodes.Remove( group.Id );
        }

        public void AddGroup( DeviceGroupNode parentGroup )
        {
            AddGroup( parentGroup, "New group" );
        }

        /// <summary>
        /// Removing the node from its parent triggers InvokeOnNodeRemoved, which drops the device
        /// from ManagedDevices, deletes its data directory and saves.
        /// </summary>
        public void RemoveDevice( DeviceNode device )
        {
            DeviceGroupNode parent = device.ParentNode;
            parent.Nodes.Remove( device.Id );
        }

        public void Save()
        {
            // The document is built before the old file is deleted, so a failure in Serialize or
            // LoadXml leaves the existing devices.xml in place.
            string fileName = Path.Combine(_devicesWorkingDirectory, "devices.xml");

            XmlDocument doc = new XmlDocument();
            // The Serialize output is parsed back into a document so that XmlDocument.Save can
            // write it.
            doc.LoadXml(Serialize());
            if (File.Exists(fileName))
                File.Delete(fileName);
            doc.Save( fileName );
        }

        /// <summary>
        /// A move is allowed only when the source reports it can move and the target accepts that
        /// source.
        /// </summary>
        public bool EvaluateMove( DeviceNodeBase source, DeviceNodeBase target )
        {
            if( source.IsMovable() && target.EvaluateMove( source ) )
                return true;
            else
                return false;
        }

        public void Initialize()
        {
            // Set first so that node-added callbacks fired while the tree is built or loaded still
            // attach objects and tools but neither notify listeners nor save; the finally block
            // clears the flag even when loading throws.
            init = true;
            Device.MessageDelegate = _messageDelegate;
            Device.ShowFormDelegate =_showFormDelegate;
            Device.LogMessageDelegate = _logMessageDelegate;
            string fileName ="";
            // A null or missing directory both end in DirectoryNotFoundException before any file
            // is touched.
            if(Directory.Exists(_devicesWorkingDirectory))
            {
                fileName = Path.Combine(_devicesWorkingDirectory, "devices.xml");
            }
            else
                throw new DirectoryNotFoundException(_devicesWorkingDirectory);
            try
            {
                if( !File.Exists( fileName ) )
                {
                    // The root node is created with this group's Id, which is how
                    // InvokeOnNodeAdded later finds the Group in _groups, so the group is added
                    // first.
                    Group g = new Group("My Printers", "A collection of printers", "My Printers");
                    _groups.Add(g.Id ,g);            
                    DeviceRootNode root = new DeviceRootNode( g.Id, null );
                    DeviceNodes.AddRoot(root);
                }
                else
                {
                    XmlDocument doc = new XmlDocument();         
                    // With a null resolver the document does not fetch external resources, such as
                    // a DTD, while loading.
                    doc.XmlResolver = null;
                    try
                    { 
                        doc.Load(fileName);
                        // The loaded file is handed to Deserialize as text; only a
                        // FileParsingException gets the wrapping message, and any other exception
                        // propagates unchanged.
                        Deserialize( doc.OuterXml );
                    }
                    catch (FileParsingException fpe)
                    {
                        string msg = String.Format( "Error when parsing file.\nRestart the application after removing\n{0}.", fileName );
                        throw new FileParsingException( msg, fpe );
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
                // Raised while init is still true, because this invoker does not check the flag.
                InvokeOnDevicesSystemLoaded( this, new DeviceSystemLoadedEventArgs(GetAllNodes()) );
            }
            finally
            {
                init = false; 
            }
        }

        /// <summary>
        /// Builds one DeviceSystem element holding the root node's RootGroup element, the Devices
        /// element and the Groups element, which is the shape Deserialize reads back.
        /// </summary>
        public string Serialize()
        {
            string fileName = Path.Combine( _devicesWorkingDirectory, "devices.xml" );
            XmlDocument doc = new XmlDocument();
            XmlElement devicesElement = doc.CreateElement( "DeviceSystem" );
            doc.AppendChild( devicesElement );

            // Relies on DeviceNodes[0] being the root node, as Initialize and Deserialize set it
            // up.
            DeviceRootNode root = (DeviceRootNode)_nodes[0];
            string data = root.GetObjectData();
            XmlDocument d = new XmlDocument();
            d.LoadXml( data );
            // ImportNode is needed because a node from one XmlDocument cannot be appended to
            // another; each part's XML must have the named element as its top element.
            devicesElement.AppendChild( doc.ImportNode( d["RootGroup"], true ) );
            d = new XmlDocument();
            data = ManagedDevices.Serialize();
            d.LoadXml( data );
            devicesElement.AppendChild( doc.ImportNode( d["Devices"], true ) );
            d = new XmlDocument();
            data = _groups.Serialize();
            d.LoadXml( data );
            devicesElement.AppendChild( doc.ImportNode( d["Groups"], true ) );

            return doc.OuterXml;
        }

        public void Deserialize(string data)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml( data );
            // The first DeviceSystem element anywhere in the document is used; without one the
            // method throws FileParsingException.
            XmlNodeList nodeList = doc.GetElementsByTagName( "DeviceSystem" );
            if( nodeList.Count == 0 )
                throw new FileParsingException( "Could not find the DeviceSystem tag" );

            XmlNode deviceSystemNode = nodeList[0];

            XmlNode groupsNode = null;
            XmlNode devicesNode = null;
            XmlNode rootGroupNode = null;

            // Child elements with other names are ignored, a repeated name leaves the last one
            // found, and each of the three parts is optional.
            foreach( XmlNode node in deviceSystemNode.ChildNodes )
            {
                if( node.Name == "Groups" )
                    groupsNode = node;
                else if( node.Name == "Devices" )
                    devicesNode = node;
                else if( node.Name == "RootGroup" )
                    rootGroupNode = node;
            }

            // Devices and groups are loaded before the root node is built so that node Ids can be
            // matched against both collections.
            if( devicesNode != null )
                ManagedDevices.Deserialize( devicesNode.OuterXml );

            // Groups are added to the existing _groups, where Hashtable.Add throws on an Id that
            // is already present.
            if( groupsNode != null )
                _groups.Deserialize( groupsNode.OuterXml );

            if( rootGroupNode != null )
            {
                DeviceRootNode rootGroup = new DeviceRootNode( rootGroupNode.OuterXml );
                // A fresh collection replaces the previous tree before the loaded root is added.
                _nodes = new DeviceNodeCollection(null);
                DeviceNodes.AddRoot( rootGroup );
            }
        }

        /// <summary>
        /// Files are checked, read and added one at a time; an exception stops the loop, and
        /// devices from earlier files stay added.
        /// </summary>
        public void Import( string[] files )
        {
            foreach( string file in files )
            {
                string data = "";
                string formatVersion = "";
                string type = "";
                string id = "";
                XmlTextReader xmlTR = null;
                try
                {
                    try
                    {
                        // Reads forward to the first node named PrintSet or to the end of the
                        // file; any read error is reported as invalid data tags.
                        xmlTR = new XmlTextReader( new FileStream( file, FileMode.Open ) );
                        xmlTR.XmlResolver = null;
                        do
                        {
                        } while( xmlTR.Read() && xmlTR.Name != "PrintSet" );
                        
                    }
                    catch
                    {
                        throw new ApplicationException( "Invalid data tags. The file cannot be imported" );
                    }
         
                    if( xmlTR.Name == "PrintSet" )
                    {
                        // GetAttribute returns null for a missing attribute, so a PrintSet without
                        // FileFormat or Type is rejected below.
                        if( xmlTR.AttributeCount > 0 )
                        {
                            formatVersion = xmlTR.GetAttribute( "FileFormat" );
                            type = xmlTR.GetAttribute( "Type" );
                            id = xmlTR.GetAttribute( "ID" );
                        }
                    }
                    else
                        throw new ApplicationException( "Invalid data tags. The file cannot be imported" );

                    if( formatVersion == null || type == null )
                        throw new ApplicationException( "Invalid data tags. The file cannot be imported" );

                    // A non-empty ID must not match the signature of any device already managed.
                    if( id != null && id.Length > 0 )
                    {
                        ArrayList printerIds = new ArrayList( this.GetSignatures() );
                        
                        foreach( string printerId in printerIds )
                        {
                            if( id == printerId )
                                throw new ApplicationException( "A device with same id already exists." );
                        }
                    }
                }
                finally
                {
                    // The reader is closed here, before the same file is opened again as text
                    // below.
                    if( xmlTR != null )
                    {
                        xmlTR.Close();
                        xmlTR = null;
                    }
                }

                using ( StreamReader sr = File.OpenText( file ) )
                {
                    data = sr.ReadToEnd();
                }
                // A file the alias factory cannot turn into a device is skipped without an error.
                if( AliasFactory.CanCreateAlias( data, SupportedDeviceCollection.CachedSupportedDevices ) )
                {
                    IDeviceInfo deviceInfo = AliasFactory.CreateAlias( data, SupportedDeviceCollection.CachedSupportedDevices );
                    // The device starts with a DisconnectedInfo and must accept the file through
                    // CanImport; it is then placed through AddDevice like any other new device.
                    Device device = Device.CreateDevice( deviceInfo, new DisconnectedInfo() );
                    if( device.CanImport( file ) )
                        device.Import( file );
                    else
                        throw new ApplicationException( String.Format( "The file {0} cannot be imported", file ) );
                    AddDevice( device );
                }
            }
        }

        #region Event Code

        /// <summary>
        /// Fills in a newly added node's object and tools according to its type; the root is tested
        /// before DeviceGroupNode and gets only the add-group tool, so its tool set offers no way
        /// to remove it.
        /// </summary>
        private void InvokeOnNodeAdded(object sender, NodeAddedEventArgs e )
        {
            // A node re-added as part of a move keeps what it already has and raises nothing here;
            // InvokeOnNodeMoved reports the move and saves instead.
            if (_movingNodes.ContainsKey(e.Node.Id))
                return;
            if( e.Node is DeviceRootNode )
            {
                DeviceRootNode root = (DeviceRootNode)e.Node;
                root.SetGroup( _groups[root.Id] );
                ToolCollection tools = new ToolCollection();
                AddGroupTool addGroupTool = new AddGroupTool("AddGroup","Add Group","", new AddGroupTool.AddGroupHandler( AddGroup ) );
                tools.Add(addGroupTool.Id ,addGroupTool);
                root.SetTools( tools );
            }
            else if( e.Node is DeviceNode )
            {
                DeviceNode dnode = (DeviceNode)e.Node;
                // The node's Id is the key of its device in ManagedDevices.
                dnode.SetDevice( ManagedDevices[dnode.Id] );
                ToolCollection tools = new ToolCollection();
                // The tool is bound to this node, so invoking it calls RemoveDevice with exactly
                // this node.
                DeviceRemovalTool removalTool = new DeviceRemovalTool("RemoveDevice", "Remove", "Removes device", new DeviceRemovalTool.DeviceRemovalHandler( RemoveDevice ), (DeviceNode)e.Node );
                tools.Add(removalTool.Id, removalTool);
                dnode.SetTools(tools);
            }
            else if( e.Node is DeviceGroupNode )
            {
                DeviceGroupNode gnode = (DeviceGroupNode)e.Node;
                gnode.SetGroup( _groups[gnode.Id] );
                ToolCollection tools = new ToolCollection();
                AddGroupTool addGroupTool = new AddGroupTool("AddGroup","Add Group","", new AddGroupTool.AddGroupHandler( AddGroup ) );
                RemoveGroupTool removeGroupTool = new RemoveGroupTool("RemoveGroup", "Remove Group", "", new RemoveGroupTool.RemoveGroupHandler( RemoveGroup ) );
                tools.Add(addGroupTool.Id ,addGroupTool);
                tools.Add(removeGroupTool.Id ,removeGroupTool);
                gnode.SetTools( tools );
            }
            // During Initialize the tree is being built or loaded, so listeners are not told and
            // the file is not rewritten once per node.
            if (init)
                return;

            if (OnNodeAdded != null )
                OnNodeAdded(sender, e);
            // Every add outside loading and moving rewrites the whole devices.xml.
            Save();
        }
  
        private void InvokeOnNodeRemoved(object sender, NodeRemovedEventArgs e)
        {
            if (init)
                return;
            // The removal half of a move is ignored, so the device and its data directory survive
            // the move.
            if (_movingNodes.ContainsKey(e.Node.Id))
                return;
            // Device data and group entries are cleaned up on every removal; listeners are then
            // notified and the file is saved.
            {                
                if( e.Node is DeviceNode )
                {
                    // The working directory is read before the node is disposed, and is then
                    // deleted together with its contents.
                    string deviceDataPath = ((DeviceNode)e.Node).Device.WorkingDirectory ;
                    // Removing the device here can also reach InvokeOnManagedDeviceAdded's
                    // counterpart for removal, which saves and notifies its own listeners.
                    ManagedDevices.Remove( e.Node.Id );
                    ((DeviceNode)e.Node).Dispose();
                    try
                    {
                        Directory.Delete(deviceDataPath,true);
                    }
                    catch(Exception)
                    {
                        //exception is there if some process accessing directory.
                    }
                }
                else if( e.Node is DeviceGroupNode )
                    _groups.Remove( e.Node.Id );
                if( OnNodeRemoved != null )
                    OnNodeRemoved( sender, e );
            }
            Save();
        }

        /// <summary>
        /// Each of the three bulk-update invokers raises its event only outside Initialize.
        /// </summary>
        private void InvokeOnBeginBulkUpdate()
        {
            if (init)
                return;
            if(OnBeginBulkUpdate!=null)
                OnBeginBulkUpdate(this,new EventArgs());
        }

        private void InvokeOnEndBulkUpdate()
        {
            if (init)
                return;
            if(OnEndBulkUpdate!=null)
                OnEndBulkUpdate(this,new EventArgs());
        }

        private void InvokeOnBulkUpdateException()
        {
            if (init)
                return;
            if(OnBulkUpdateException!=null)
                OnBulkUpdateException(this, new EventArgs());
        }

        /// <summary>
        /// Save runs before listeners are told, so they are notified after the file has been
        /// updated.
        /// </summary>
        internal void InvokeOnManagedDeviceAdded( object sender, ManagedDeviceAddedEventArgs e )
        {
            if (init)
                return;
            Save();
            if(OnManagedDeviceAdded != null)
                OnManagedDeviceAdded( sender, e );
        }

        internal void InvokeOnManagedDeviceRemoved( object sender, ManagedDeviceRemovedEventArgs e )
        {
            if (init)
                return;
            Save();
            if(OnManagedDeviceRemoved!=null)
                OnManagedDeviceRemoved( sender, e );
        }


        /// <summary>
        /// Answers a Device's request for storage: a new GUID becomes the device Id and names a
        /// subfolder of the working directory, for example &lt;working directory&gt;/&lt;new
        /// GUID&gt;, and DataPath is set only when that folder is newly created.
        /// </summary>
        private void Device_OnDeviceDataPathRequest(object sender, DeviceDataRequestEventArgs e)
        {
            DirectoryInfo devicesDirectoryInfo = new DirectoryInfo( _devicesWorkingDirectory );
            string id = System.Guid.NewGuid().ToString();
            e.Id = id;
            string devicePath = Path.Combine( devicesDirectoryInfo.FullName, id );
            //Stores the data specific to the device.
            if(!Directory.Exists( devicePath ) )
            {
                DirectoryInfo deviceDirectoryInfo = Directory.CreateDirectory( devicePath );
                e.DataPath = deviceDirectoryInfo.FullName;
            }
        }
                
        /// <summary>
        /// Listeners get the refreshed device's tree node as sender, found by the Device's Id, so
        /// sender must be a Device; when no node has that Id, null is passed.
        /// </summary>
        internal void InvokeOnDeviceRefresh( object sender, EventArgs e )
        {
            if (init)
                return;
            if(OnDeviceRefresh!=null)
            {
                DeviceNode node = (DeviceNode)GetNodeByKey(((Device)sender).Id );
                OnDeviceRefresh( node, e );
            }
        }

        private void InvokeOnDevicesSystemLoaded( object sender, DeviceSystemLoadedEventArgs e )
        {
            if(OnDeviceSystemLoaded!=null)
                OnDeviceSystemLoaded(sender,e);
        }

        /// <summary>
        /// Marks the node as moving so that the remove and re-add steps of the move skip their
        /// handlers; InvokeOnNodeMoved clears the mark.
        /// </summary>
        private void InvokeOnBeforeNodeRemove( object sender, BeforeNodeMoveEventArgs e )
        {
            _movingNodes.Add(e.Node.Id,e.Node);
        }

        private void InvokeOnNodeMoved( object sender, NodeMovedEventArgs e )
        {
            // The mark is cleared before listeners run and before saving, so later adds and
            // removals of this node are handled normally.
            _movingNodes.Remove(e.Node.Id);
            if(OnNodeMoved!=null)
                OnNodeMoved(sender,e);
            Save();
        }
        #endregion

        /// <summary>
        /// Passes progress tasks reported by any Device on to the host's delegate, if one is set.
        /// </summary>
        private void InvokeAddTask(object sender, ProgressProviderEventArgs e)
        {
            if(_progressAddTaskDelegate!=null)
                _progressAddTaskDelegate(sender,e);
        }

        private void InvokeKillTask(object sender, ProgressProviderEventArgs e)
        {
            if(_progressKillTaskDelegate!=null)
                _progressKillTaskDelegate(sender,e);
        }

        #region IDisposable Members

        /// <summary>
        /// Releases the resources held by the device system.
        /// </summary>
        public void Dispose()
        {
             // Only this path disposes the nodes and devices and unsubscribes from Device; the
             // finalizer passes false, which skips all managed cleanup.
             Dispose(true); //Dispose from outside
             GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose managed resourses.
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            if(!_disposed) 
            {		                              
                // If disposing equals true, dispose all managed resources.
                if(disposing) 
                {
                    if(_nodes != null )
                    {
                         _nodes.Dispose();
                        _nodes = null;
                    }

                    if( _managedDevices != null)
                    {
                        _managedDevices.Dispose();
                        _managedDevices = null;
                    }

                    // A new delegate for the same instance and method compares equal, so this
                    // removes the subscription made in the constructor.
                    Device.OnDeviceDataPathRequest -= new Device.DeviceDataRequestHandler(Device_OnDeviceDataPathRequest);
                    _groups = null;
                    _movingNodes = null;
                    _messageDelegate=null;
                    _showFormDelegate=null;
                    _logMessageDelegate=null;
                    _progressAddTaskDelegate=null;
                    _progressKillTaskDelegate=null;
                    
                }
            }
            // Set on both paths, so a later Dispose call does nothing.
            _disposed=true;
        }

        ~DeviceSystem() 
        { 
            Dispose( false );
        }
        #endregion
    }
}
