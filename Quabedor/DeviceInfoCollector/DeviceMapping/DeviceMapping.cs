/*
 * Describes four device models to the discovery framework, one class per model, and all four are
 * built the same way. Each constructor fills a condition collection. It names the request types to
 * answer for that model (system description, interpreter version, port, status and name) and the
 * pattern each reply must fit. Every condition gets GetObject as its owner callback, which returns
 * the info object itself. EvaluateRequest picks a branch by the request's runtime type and turns
 * the reply text into an Evaluation with a success or error level and an InfoType tag. The classes
 * differ only in model text, device id and description pattern.
 */
using System.Drawing;

using System.Text.RegularExpressions;

using Quabedor.Shared;

using Quabedor.Shared.Identification;

using Quabedor.Discovery;
using Quabedor.Communication.Discovery;

using Quabedor.DeviceInfoCollector.Fingerprint;

namespace Quabedor.DeviceInfoCollector.DeviceMapping
{
 /// <summary>
 /// Discovery and identity description for one model. Both the alias check and the
 /// interpreter-version evaluation pass this class's Model string to AliasFactory, so changing
 /// Model changes which firmware replies are accepted.
 /// </summary>
 public class PD41Info : IDeviceInfoAlias, Quabedor.Discovery.IDiscoveryInfo
 {
  /// <summary>
  /// Holds the conditions in the order the constructor adds them; GetFirstCondition relies on index
  /// 0 being the system-description requirement.
  /// </summary>
  private DiscoveryConditionCol _conditions;

  public PD41Info()
  {
   _conditions = new DiscoveryConditionCol();

   // Required conditions: the description must contain the model pattern and the interpreter
   // version must contain either alternative, compared without regard to case. The owner callback
   // lets each condition reach this instance through GetObject.
   DiscoveryCondition preReqCondition1 = new RequiredCondition(typeof(SysDescRequest), new Regex("TALRETOR",RegexOptions.IgnoreCase),new GetTopOwnerDelegate(GetObject));
   
   DiscoveryCondition preReqCondition2 = new RequiredCondition(typeof(InterpreterVersionRequest), new Regex("Fingerprint|IPL",RegexOptions.IgnoreCase),new GetTopOwnerDelegate(GetObject));
   
   // Evaluated conditions for port and status. EvaluateRequest has a branch for each of these
   // request types; it judges the port by its integer value and the status by a code table.
   DiscoveryCondition decReqCondition3 = new EvaluatedCondition(typeof(RTelnetPortRequest), new Regex("9100",RegexOptions.IgnoreCase),new GetTopOwnerDelegate(GetObject));
   
   DiscoveryCondition decReqCondition4 = new EvaluatedCondition(typeof(SysStatusRequest), new Regex("[0-9]",RegexOptions.IgnoreCase),new GetTopOwnerDelegate(GetObject));
   
   // The name condition has no pattern, which matches the NameRequest branch of EvaluateRequest:
   // that branch accepts any reply.
   DiscoveryCondition infoCondition = new InformationalCondition(typeof(NameRequest),null,new GetTopOwnerDelegate(GetObject));
   
   // The array order fixes the collection order, which puts the system-description requirement at
   // index 0 for GetFirstCondition.
   _conditions.AddRange( new DiscoveryCondition[] { preReqCondition1, preReqCondition2, decReqCondition3, decReqCondition4, infoCondition },true);
  }

  #region IDeviceInfo Members
  public System.Drawing.Image Image
  {
   get { return null; } 
  } 

  public string description
  {
   get { return ""; }
  }

  public string GetPlatform()
  {
   return "Generic";
  }

  /// <summary>
  /// Virtual, so a derived class can supply an alias; this base version gives an empty string.
  /// </summary>
  public virtual string GetAlias()
  {
   return "";
  } 
   
  /// <summary>
  /// The Firmware property reads through this virtual method, so an override changes both.
  /// </summary>
  public virtual string GetFirmware()
  {
   return "Generic Firmware 1.0";
  }

  public string Firmware
  {
   get { return this.GetFirmware(); }
  }

  public IDevice CreateDevice(string dataPath,IDeviceInfo deviceInfo)
  {
   return null;
  }

  public IDevice CreateDevice(string dataPath,IDeviceInfo deviceInfo,IConnectionInfo connectionInfo)
  {
   return null;
  }
  #endregion

  #region IDiscovery Members

  /// <summary>
  /// This text is returned on both the success and the error path of the description check, and it
  /// is passed to AliasFactory to judge firmware replies.
  /// </summary>
  public string Model
  {
   get { return "EasyCoder TALRETOR"; }
  }

  public string DeviceId
  {
   get { return "ECPD41A"; }
  }

  /// <summary>
  /// Dispatches on the request's runtime type; the first matching is-test wins, and a request of
  /// any other type gets null, which callers must handle. Every branch casts Value to string, so a
  /// non-string value throws InvalidCastException.
  /// </summary>
  public Evaluation EvaluateRequest(Request request)
  {
   // RTelnetPortRequest.Value must parse as an integer; int.Parse throws on null, empty or
   // non-numeric text and on values outside the Int32 range, so a bad reply aborts evaluation
   // instead of yielding Error. Any positive port counts as a match, so the "9100" pattern in
   // the constructor is not what decides this branch.
   if ( request is RTelnetPortRequest )
   {
    if (  int.Parse((string)request.Value) > 0 )
    {
     // Example: a reply of 9100 gives Success carrying 9100 and InfoType.TCPPort; 0 or -1 gives
     // Error carrying the same text.
     return new Evaluation(request,ReturnLevel.Success,(string)request.Value,InfoType.TCPPort);
    }
    else
    {
     return new Evaluation(request,ReturnLevel.Error,(string)request.Value,InfoType.TCPPort);
    }
   } 
   else if ( request is SysStatusRequest )
   {
    // int.Parse throws on non-numeric status text, even though the "[0-9]" condition pattern would
    // accept a reply such as "3a". The status branch always returns Success; only the text changes,
    // so an unexpected code still reports as identified.
    int value = int.Parse((string)request.Value);
    string status = "";

    // Codes 1 to 8 map to status words. Code 1 and every code outside that range both read
    // Unknown. Example: 3 gives Running and 9 gives Unknown.
    switch(value)
    {
     case 1:
      status = "Unknown";
      break;
     case 2:
      status = "Other";
      break;
     case 3: 
      status = "Running";
      break;
     case 4:
      status = "Idle";
      break;
     case 5:
      status = "Warning";
      break;
     case 6:
      status = "Testing";
      break;
     case 7:
      status = "Down";
      break;
     case 8:
      status = "Setup";
      break;
     default:
      status = "Unknown";
      break;
    }

    return new Evaluation(request,ReturnLevel.Success,status,InfoType.Status);
   }
   else if ( request is SysDescRequest )
   {
    // The description test repeats the constructor's "TALRETOR" pattern; change both together or the
    // required condition and the evaluation will disagree. It is a substring match ignoring case,
    // so any description containing "talretor" matches. The value returned is the model name, not the
    // raw description.
    if ( new Regex("TALRETOR",RegexOptions.IgnoreCase).IsMatch((string)request.Value) )
    {
     return new Evaluation(request,ReturnLevel.Success,this.Model,InfoType.Model);
    }
    else
    {
     // On a mismatch the Evaluation still carries the model text, so only the level tells a failed
     // description from a match.
     return new Evaluation(request,ReturnLevel.Error,this.Model,InfoType.Model); 
    }
   }
   else if ( request is InterpreterVersionRequest )
   {
    // Uses the same test as CanCreateAlias: the reply text and this Model go to AliasFactory, and
    // the raw reply is returned at either level.
    if ( AliasFactory.CanCreateAlias((string)request.Value,this.Model) )
    {
     return new Evaluation(request,ReturnLevel.Success,(string)request.Value,InfoType.Firmware);
    }
    else 
    {
     return new Evaluation(request,ReturnLevel.Error,(string)request.Value,InfoType.Firmware);
    }
   } 
   else if ( request is NameRequest )
   {
    // Names are informational, so any reply, including an empty one, is accepted as Success.
    return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Name );
   }

  return null;  
  }

  #endregion

  #region IObjectCollection Members

  /// <summary>
  /// Target of every condition's owner callback; returning this ties each condition to the info
  /// instance that built it.
  /// </summary>
  public object GetObject()
  {
   return this;
  }

  #endregion

  #region DiscoveryItem Members

  /// <summary>
  /// Returns the system-description requirement, because of the array order used in the
  /// constructor.
  /// </summary>
  public DiscoveryCondition GetFirstCondition()
  {
   return _conditions.Item(0);
  }

  public DiscoveryConditionCol Conditions
  {
   get { return _conditions; }
  }

  #endregion

  #region IDeviceInfoAlias Members

  /// <summary>
  /// Delegates to AliasFactory with this Model, the same check the interpreter-version branch of
  /// EvaluateRequest makes.
  /// </summary>
  public bool CanCreateAlias(string firmware)
  {
   return AliasFactory.CanCreateAlias(firmware, this.Model);
  }

  #endregion

  #region IIdentification Members

  public IdentificationQuerySet QuerySet
  {
   get
   {
    return null;
   }
  }

  /// <summary>
  /// The object serves as its own device info.
  /// </summary>
  public IDeviceInfo DeviceInfo
  {
   get 
   {
    return this;
   }
  }


  /// <summary>
  /// A new query object is built on each read, so callers never share one instance.
  /// </summary>
  public HelloQuery HelloQuery
  {
  get { return new HelloFPQuery(); }
  }
  #endregion
 }

 /// <summary>
 /// Has the same structure as PD41Info. Only the model text, device id and description pattern
 /// differ, and that pattern appears both in the constructor and in EvaluateRequest.
 /// </summary>
 public class PD42Info : IDeviceInfoAlias, Quabedor.Discovery.IDiscoveryInfo
 {
  private DiscoveryConditionCol _conditions;

  public PD42Info()
  {
   _conditions = new DiscoveryConditionCol();

   // Substring pattern that ignores case; keep it in step with the description branch of
   // EvaluateRequest.
   DiscoveryCondition preReqCondition1 = new RequiredCondition(typeof(SysDescRequest), new Regex("PD42",RegexOptions.IgnoreCase),new GetTopOwnerDelegate(GetObject));
   
   DiscoveryCondition preReqCondition2 = new RequiredCondition(typeof(InterpreterVersionRequest), new Regex("Fingerprint|IPL",RegexOptions.IgnoreCase),new GetTopOwnerDelegate(GetObject));
   
   DiscoveryCondition decReqCondition3 = new EvaluatedCondition(typeof(RTelnetPortRequest), new Regex("9100",RegexOptions.IgnoreCase),new GetTopOwnerDelegate(GetObject));
   
   DiscoveryCondition decReqCondition4 = new EvaluatedCondition(typeof(SysStatusRequest), new Regex("[0-9]",RegexOptions.IgnoreCase),new GetTopOwnerDelegate(GetObject));
   
   DiscoveryCondition infoCondition = new InformationalCondition(typeof(NameRequest),null,new GetTopOwnerDelegate(GetObject));
   
   // The order matters, because GetFirstCondition reads index 0.
   _conditions.AddRange( new DiscoveryCondition[] { preReqCondition1, preReqCondition2, decReqCondition3, decReqCondition4, infoCondition },true);
  }

  #region IDeviceInfo Members
  public System.Drawing.Image Image
  {
   get { return null; } 
  } 

  public string description
  {
   get { return ""; }
  }

  public string GetPlatform()
  {
   return "Generic";
  }

  public virtual string GetAlias()
  {
   return "";
  } 
   
  /// <summary>
  /// The Firmware property reads through this virtual method, so an override changes both.
  /// </summary>
  public virtual string GetFirmware()
  {
   return "Generic Firmware 1.0";
  }

  public string Firmware
  {
   get { return this.GetFirmware(); }
  }

  public IDevice CreateDevice(string dataPath,IDeviceInfo deviceInfo)
  {
   return null;
  }

  public IDevice CreateDevice(string dataPath,IDeviceInfo deviceInfo,IConnectionInfo connectionInfo)
  {
   return null;
  }
  #endregion

  #region IDiscovery Members

  public string Model
  {
   get { return "EasyCoder PD42"; }
  }

  public string DeviceId
  {
   get { return "ECPD42A"; }
  }

  /// <summary>
  /// Uses the same branch logic as PD41Info.EvaluateRequest. int.Parse on port and status replies
  /// throws on non-numeric or out-of-range text instead of giving Error, and an unhandled request
  /// type gets null.
  /// </summary>
  public Evaluation EvaluateRequest(Request request)
  {
   if ( request is RTelnetPortRequest )
   {
    if (  int.Parse((string)request.Value) > 0 )
    {
     return new Evaluation(request,ReturnLevel.Success,(string)request.Value,InfoType.TCPPort);
    }
    else
    {
     return new Evaluation(request,ReturnLevel.Error,(string)request.Value,InfoType.TCPPort);
    }
   } 
   else if ( request is SysStatusRequest )
   {
    int value = int.Parse((string)request.Value);
    string status = "";

    // Codes 1 to 8 map to words; 1 and any other code read Unknown, and the level is Success in
    // every case. Example: 7 gives Down.
    switch(value)
    {
     case 1:
      status = "Unknown";
      break;
     case 2:
      status = "Other";
      break;
     case 3: 
      status = "Running";
      break;
     case 4:
      status = "Idle";
      break;
     case 5:
      status = "Warning";
      break;
     case 6:
      status = "Testing";
      break;
     case 7:
      status = "Down";
      break;
     case 8:
      status = "Setup";
      break;
     default:
      status = "Unknown";
      break;
    }

    return new Evaluation(request,ReturnLevel.Success,status,InfoType.Status);
   }
   else if ( request is SysDescRequest )
   {
    // Example: a description containing pd42 in any case gives Success with the model text; a
    // description without it gives Error with the same model text.
    if ( new Regex("PD42",RegexOptions.IgnoreCase).IsMatch((string)request.Value) )
    {
     return new Evaluation(request,ReturnLevel.Success,this.Model,InfoType.Model);
    }
    else
    {
     return new Evaluation(request,ReturnLevel.Error,this.Model,InfoType.Model); 
    }
   }
   else if ( request is InterpreterVersionRequest )
   {
    // AliasFactory decides using the reply and this Model; the raw reply is carried at either
    // level.
    if ( AliasFactory.CanCreateAlias((string)request.Value,this.Model) )
    {
     return new Evaluation(request,ReturnLevel.Success,(string)request.Value,InfoType.Firmware);
    }
    else 
    {
     return new Evaluation(request,ReturnLevel.Error,(string)request.Value,InfoType.Firmware);
    }
   } 
   else if ( request is NameRequest )
   {
    return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Name );
   }

   return null;  
  }

  #endregion

  #region IObjectCollection Members

  /// <summary>
  /// Every condition calls back here to reach this instance.
  /// </summary>
  public object GetObject()
  {
   return this;
  }

  #endregion

  #region DiscoveryItem Members

  /// <summary>
  /// Returns the system-description requirement, given the constructor's array order.
  /// </summary>
  public DiscoveryCondition GetFirstCondition()
  {
   return _conditions.Item(0);
  }

  public DiscoveryConditionCol Conditions
  {
   get { return _conditions; }
  }

  #endregion

  #region IDeviceInfoAlias Members

  /// <summary>
  /// Shares its decision with the interpreter-version branch of EvaluateRequest.
  /// </summary>
  public bool CanCreateAlias(string firmware)
  {
   return AliasFactory.CanCreateAlias(firmware, this.Model);
  }

  #endregion

  #region IIdentification Members

  public IdentificationQuerySet QuerySet
  {
   get
   {
    return null;
   }
  }

  public IDeviceInfo DeviceInfo
  {
   get 
   {
    return this;
   }
  }

  /// <summary>
  /// Builds a fresh query object on each read.
  /// </summary>
  public HelloQuery HelloQuery
  {
   get { return new HelloFPQuery(); }
  }
  #endregion
 }

 /// <summary>
 /// Has the same structure as the other model classes; its description pattern appears both in the
 /// constructor and in EvaluateRequest.
 /// </summary>
 public class PF2iInfo : IDeviceInfoAlias, Quabedor.Discovery.IDiscoveryInfo
 {
  private DiscoveryConditionCol _conditions;

  public PF2iInfo()
  {
   _conditions = new DiscoveryConditionCol();

   // The description must contain PF2i, ignoring case; the description branch of EvaluateRequest
   // repeats this pattern.
   DiscoveryCondition preReqCondition1 = new RequiredCondition(typeof(SysDescRequest), new Regex("PF2i",RegexOptions.IgnoreCase),new GetTopOwnerDelegate(GetObject));
   
   DiscoveryCondition preReqCondition2 = new RequiredCondition(typeof(InterpreterVersionRequest), new Regex("Fingerprint|IPL",RegexOptions.IgnoreCase),new GetTopOwnerDelegate(GetObject));
   
   DiscoveryCondition decReqCondition3 = new EvaluatedCondition(typeof(RTelnetPortRequest), new Regex("9100",RegexOptions.IgnoreCase),new GetTopOwnerDelegate(GetObject));
   
   DiscoveryCondition decReqCondition4 = new EvaluatedCondition(typeof(SysStatusRequest), new Regex("[0-9]",RegexOptions.IgnoreCase),new GetTopOwnerDelegate(GetObject));
   
   DiscoveryCondition infoCondition = new InformationalCondition(typeof(NameRequest),null,new GetTopOwnerDelegate(GetObject));
   
   // The array order puts the description requirement at index 0 for GetFirstCondition.
   _conditions.AddRange( new DiscoveryCondition[] { preReqCondition1, preReqCondition2, decReqCondition3, decReqCondition4, infoCondition },true);
  }

  #region IDeviceInfo Members
  public System.Drawing.Image Image
  {
   get { return null; } 
  } 

  public string description
  {
   get { return ""; }
  }

  public string GetPlatform()
  {
   return "Generic";
  }

  public virtual string GetAlias()
  {
   return "";
  } 
   
  /// <summary>
  /// The Firmware property reads through this virtual method, so an override changes both.
  /// </summary>
  public virtual string GetFirmware()
  {
   return "Generic Firmware 1.0";
  }

  public string Firmware
  {
   get { return this.GetFirmware(); }
  }

  public IDevice CreateDevice(string dataPath,IDeviceInfo deviceInfo)
  {
   return null;
  }

  public IDevice CreateDevice(string dataPath,IDeviceInfo deviceInfo,IConnectionInfo connectionInfo)
  {
   return null;
  }
  #endregion

  #region IDiscovery Members

  public string Model
  {
   get 
   { 
    return "EasyCoder PF2i";
   }
  }

  public string DeviceId
  {
   get 
   {
    return "ECPF2A";
   }
  }

  /// <summary>
  /// Dispatches on the request's runtime type. The port and status branches parse with int.Parse,
  /// which throws on non-numeric or out-of-range text, and a request of any other type gets null.
  /// </summary>
  public Evaluation EvaluateRequest(Request request)
  {
   if ( request is RTelnetPortRequest )
   {
    if (  int.Parse((string)request.Value) > 0 )
    {
     // Any positive port gives Success; zero or a negative value gives Error, carrying the reply
     // text in both cases.
     return new Evaluation(request,ReturnLevel.Success,(string)request.Value,InfoType.TCPPort);
    }
    else
    {
     return new Evaluation(request,ReturnLevel.Error,(string)request.Value,InfoType.TCPPort);
    }
   } 
   else if ( request is SysStatusRequest )
   {
    int value = int.Parse((string)request.Value);
    string status = "";

    // Example: 4 gives Idle, 8 gives Setup, and 0 falls to the default Unknown; the level stays
    // Success.
    switch(value)
    {
     case 1:
      status = "Unknown";
      break;
     case 2:
      status = "Other";
      break;
     case 3: 
      status = "Running";
      break;
     case 4:
      status = "Idle";
      break;
     case 5:
      status = "Warning";
      break;
     case 6:
      status = "Testing";
      break;
     case 7:
      status = "Down";
      break;
     case 8:
      status = "Setup";
      break;
     default:
      status = "Unknown";
      break;
    }

    return new Evaluation(request,ReturnLevel.Success,status,InfoType.Status);
   }
   else if ( request is SysDescRequest )
   {
    // The description decides the level only; both results carry the model text.
    if ( new Regex("PF2i",RegexOptions.IgnoreCase).IsMatch((string)request.Value) )
    {
     return new Evaluation(request,ReturnLevel.Success,this.Model,InfoType.Model);
    }
    else
    {
     return new Evaluation(request,ReturnLevel.Error,this.Model,InfoType.Model); 
    }
   }
   else if ( request is InterpreterVersionRequest )
   {
    // The firmware reply is accepted if AliasFactory accepts it for this Model.
    if ( AliasFactory.CanCreateAlias((string)request.Value,this.Model) )
    {
     return new Evaluation(request,ReturnLevel.Success,(string)request.Value,InfoType.Firmware);
    }
    else 
    {
     return new Evaluation(request,ReturnLevel.Error,(string)request.Value,InfoType.Firmware);
    }
   } 
   else if ( request is NameRequest )
   {
    return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Name );
   }

   return null;  
  }

  #endregion

  #region IObjectCollection Members

  /// <summary>
  /// Every condition calls back here to reach this instance.
  /// </summary>
  public object GetObject()
  {
   return this;
  }

  #endregion

  #region DiscoveryItem Members

  /// <summary>
  /// Returns the description requirement, given the constructor's array order.
  /// </summary>
  public DiscoveryCondition GetFirstCondition()
  {
   return _conditions.Item(0);
  }

  public DiscoveryConditionCol Conditions
  {
   get { return _conditions; }
  }

  #endregion

  #region IDeviceInfoAlias Members

  /// <summary>
  /// Makes the same AliasFactory check that the interpreter-version branch makes.
  /// </summary>
  public bool CanCreateAlias(string firmware)
  {
   return AliasFactory.CanCreateAlias(firmware, this.Model);
  }

  #endregion

  #region IIdentification Members

  public IdentificationQuerySet QuerySet
  {
   get
   {
    return null;
   }
  }

  public IDeviceInfo DeviceInfo
  {
   get 
   {
    return this;
   }
  }

  /// <summary>
  /// Builds a fresh query object on each read.
  /// </summary>
  public HelloQuery HelloQuery
  {
   get { return new HelloFPQuery(); }
  }
  #endregion
 }

 /// <summary>
 /// Has the same structure as the other model classes; its description pattern appears both in the
 /// constructor and in EvaluateRequest.
 /// </summary>
 public class PF4iInfo : IDeviceInfoAlias, Quabedor.Discovery.IDiscoveryInfo
 {
  private DiscoveryConditionCol _conditions;

  public PF4iInfo()
  {
   _conditions = new DiscoveryConditionCol();

   // The description must contain PF4i, ignoring case; the description branch of EvaluateRequest
   // repeats this pattern.
   DiscoveryCondition preReqCondition1 = new RequiredCondition(typeof(SysDescRequest), new Regex("PF4i",RegexOptions.IgnoreCase),new GetTopOwnerDelegate(GetObject));
   
   DiscoveryCondition preReqCondition2 = new RequiredCondition(typeof(InterpreterVersionRequest), new Regex("Fingerprint|IPL",RegexOptions.IgnoreCase),new GetTopOwnerDelegate(GetObject));
   
   DiscoveryCondition decReqCondition3 = new EvaluatedCondition(typeof(RTelnetPortRequest), new Regex("9100",RegexOptions.IgnoreCase),new GetTopOwnerDelegate(GetObject));
   
   DiscoveryCondition decReqCondition4 = new EvaluatedCondition(typeof(SysStatusRequest), new Regex("[0-9]",RegexOptions.IgnoreCase),new GetTopOwnerDelegate(GetObject));
   
   DiscoveryCondition infoCondition = new InformationalCondition(typeof(NameRequest),null,new GetTopOwnerDelegate(GetObject));
   
   // The array order puts the description requirement at index 0 for GetFirstCondition.
   _conditions.AddRange( new DiscoveryCondition[] { preReqCondition1, preReqCondition2, decReqCondition3, decReqCondition4, infoCondition },true);
  }

  #region IDeviceInfo Members
  public System.Drawing.Image Image
  {
   get { return null; } 
  } 

  public string description
  {
   get { return ""; }
  }

  public string GetPlatform()
  {
   return "Generic";
  }

  public virtual string GetAlias()
  {
   return "";
  } 
   
  /// <summary>
  /// The Firmware property reads through this virtual method, so an override changes both.
  /// </summary>
  public virtual string GetFirmware()
  {
   return "Generic Firmware 1.0";
  }

  public string Firmware
  {
   get { return this.GetFirmware(); }
  }

  public IDevice CreateDevice(string dataPath,IDeviceInfo deviceInfo)
  {
   return null;
  }

  public IDevice CreateDevice(string dataPath,IDeviceInfo deviceInfo,IConnectionInfo connectionInfo)
  {
   return null;
  }
  #endregion

  #region IDiscovery Members

  public string Model
  {
   get 
   { 

    return "EasyCoder PF4i";
   }
  }

  public string DeviceId
  {
   get 
   {
    return "ECPF4A";
   }
  }

  /// <summary>
  /// Dispatches on the request's runtime type. The port and status branches parse with int.Parse,
  /// which throws on non-numeric or out-of-range text, and a request of any other type gets null.
  /// </summary>
  public Evaluation EvaluateRequest(Request request)
  {
   if ( request is RTelnetPortRequest )
   {
    if (  int.Parse((string)request.Value) > 0 )
    {
     // Any positive port gives Success; zero or a negative value gives Error, carrying the reply
     // text in both cases.
     return new Evaluation(request,ReturnLevel.Success,(string)request.Value,InfoType.TCPPort);
    }
    else
    {
     return new Evaluation(request,ReturnLevel.Error,(string)request.Value,InfoType.TCPPort);
    }
   } 
   else if ( request is SysStatusRequest )
   {
    int value = int.Parse((string)request.Value);
    string status = "";

    // Example: 5 gives Warning, 6 gives Testing, and 12 falls to the default Unknown; the level
    // stays Success.
    switch(value)
    {
     case 1:
      status = "Unknown";
      break;
     case 2:
      status = "Other";
      break;
     case 3: 
      status = "Running";
      break;
     case 4:
      status = "Idle";
      break;
     case 5:
      status = "Warning";
      break;
     case 6:
      status = "Testing";
      break;
     case 7:
      status = "Down";
      break;
     case 8:
      status = "Setup";
      break;
     default:
      status = "Unknown";
      break;
    }

    return new Evaluation(request,ReturnLevel.Success,status,InfoType.Status);
   }
   else if ( request is SysDescRequest )
   {
    // The description decides the level only; both results carry the model text.
    if ( new Regex("PF4i",RegexOptions.IgnoreCase).IsMatch((string)request.Value) )
    {
     return new Evaluation(request,ReturnLevel.Success,this.Model,InfoType.Model);
    }
    else
    {
     return new Evaluation(request,ReturnLevel.Error,this.Model,InfoType.Model); 
    }
   }
   else if ( request is InterpreterVersionRequest )
   {
    // The firmware reply is accepted if AliasFactory accepts it for this Model.
    if ( AliasFactory.CanCreateAlias((string)request.Value,this.Model) )
    {
     return new Evaluation(request,ReturnLevel.Success,(string)request.Value,InfoType.Firmware);
    }
    else 
    {
     return new Evaluation(request,ReturnLevel.Error,(string)request.Value,InfoType.Firmware);
    }
   } 
   else if ( request is NameRequest )
   {
    return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Name );
   }

   // Reached by any request type without a branch here; callers receive null.
   return null;  
  }

  #endregion

  #region IObjectCollection Members

  /// <summary>
  /// Every condition calls back here to reach this instance.
  /// </summary>
  public object GetObject()
  {
   return this;
  }

  #endregion

  #region DiscoveryItem Members

  /// <summary>
  /// Returns the description requirement, given the constructor's array order.
  /// </summary>
  public DiscoveryCondition GetFirstCondition()
  {
   return _conditions.Item(0);
  }

  public DiscoveryConditionCol Conditions
  {
   get { return _conditions; }
  }

  #endregion

  #region IDeviceInfoAlias Members

  /// <summary>
  /// Makes the same AliasFactory check that the interpreter-version branch makes.
  /// </summary>
  public bool CanCreateAlias(string firmware)
  {
   return AliasFactory.CanCreateAlias(firmware, this.Model);
  }

  #endregion

  #region IIdentification Members

  public IdentificationQuerySet QuerySet
  {
   get
   {
    return null;
   }
  }

  public IDeviceInfo DeviceInfo
  {
   get 
   {
    return this;
   }
  }

  /// <summary>
  /// Builds a fresh query object on each read.
  /// </summary>
  public HelloQuery HelloQuery
  {
   get { return new HelloFPQuery(); }
  }
  #endregion
 }
}
