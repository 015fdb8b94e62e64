/*
 * Carries scan progress as a Value out of MaxValue, plus the setting string last tried in Params,
 * and declares the handler delegate used by both the scan engine and AutoConnect.
 */
using System;

namespace Quabedor.SerialAutoConnect
{
  public class ProgressEventArgs : EventArgs 
  {
    private int _value = 0;
    private int _maxValue = 0;
    private string _params = "";

    public ProgressEventArgs()
    {
    }

    /// <summary>
    /// AutoConnect uses this to take a snapshot of the single instance that Scan keeps updating.
    /// </summary>
    public ProgressEventArgs(ProgressEventArgs args)
    {
      _value = args.Value;
      _maxValue = args.MaxValue;
      _params = args.Params;
    }

    public int Value
    {
      set {_value = value;}
      get {return _value;}
    }

    public int MaxValue
    {
      set {_maxValue = value;}
      get {return _maxValue;}
    }

    public string Params 
    {
      set {_params = value;}
      get {return _params;}
    }

  }


  public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);
}
