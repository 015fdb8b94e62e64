// Joined from 033_QuabedorDeltaIPL1060/src/PrinterCore/Message.cs (Quabedor.Delta.IPL1060) for the callers of this family.
using System;

namespace Quabedor.Fensanor.IPL2770.PrinterCore{
	/// <summary>
	/// A Message object is an abstract of a printer command and
	/// its response. RequestText property is where the command is set, 
	/// ResponseText is where you will read the response.
	/// Each message also carries more detailed information 
	/// such as PortNo, VersionStr, etc.
	/// </summary>
	public class Message
	{
		/// <summary>
		/// This counter is shared by every instance and is not locked. Messages created on
		/// different threads can get the same ID.
		/// </summary>
		private static int _nextId = 0;

		private bool _responded;
		
		private int _id = 0;
		private int _verbosityLevel = 0;
        private int _errorMsgType = 0;
		private int _compatibilityMode = 0;
		private int _portNo = 0;
		private int _powerupStatus = 0;
		private int _errorCount = 0;
		
		private bool _rfid = false;
		private bool _network = false;
		private bool _wireless = false;
		
		private string _requestText = "";
		private string _responseText = "";
		private string _leadingGarbage = "";
		private string _tailingGarbage = "";
		private string _lineBreakStr = "";
		private string _versionStr = "";
		private string _whoAmI = "";
		private string _model = "";
		private string _cpu = "";
		private string _mac = "";
        private string _state = "";

		internal Message()
		{
			// IDs run from 1 to 99 and then wrap to 1. Two digits are enough to show any of them.
			_nextId++;
			if(_nextId>99){
				_nextId = 1;
			}
			this._id = _nextId;					
		}

		// Implicit conversion. when a Message is used in a 
		// place of string type, compiler treats it as ResponseString

		public static implicit operator string(Message obj)
		{
			// A null Message throws here instead of converting to a null string.
			return obj.ResponseText;
		}

		#region Public Properties

		public int ID{
			get{return this._id;}
		}

		public string IDStr(){
			// The format pads to two digits, so 7 gives "07" and 42 gives "42".
			return this._id.ToString("0#");
		}
		
		public virtual string RequestText{
			get{return this._requestText;}
			set{
				// The request can be set only while it is empty. A second set throws, but setting
				// an empty string first still allows a later set.
				if(_requestText==null || _requestText.Length==0){
					this._requestText = value;
				}else{
					throw new ArgumentException("Property can be set first time only.");
				}
			}
		}
		
		public virtual string ResponseText{
			get{return this._responseText;}
			set{
				this._responseText = value;
				// Any assignment, even an empty string, marks the message as answered.
				this._responded = true;
			}
		}

		public virtual bool Responded{
			get{return this._responded;}
		}
		
		public virtual string LeadingGarbage{
			get{return this._leadingGarbage;}
			set{this._leadingGarbage = value;}
		}
		
		public virtual string TailingGarbage{
			get{return this._tailingGarbage;}
			set{this._tailingGarbage = value;}
		}
		
		public virtual string LineBreakStr{
			get{return this._lineBreakStr;}
			set{this._lineBreakStr = value;}
		}
		
		public virtual int VerbosityLevel{
			get{return this._verbosityLevel;}
			set{this._verbosityLevel = value;}
		}
		
		public virtual int ErrorMsgType{
			get{return this._errorMsgType;}
			set{this._errorMsgType = value;}
		}

        public virtual int ErrorCount
        {
            get { return this._errorCount; }
            set { this._errorCount = value; }
        }
		
		public virtual int PortNo{
			get{return this._portNo;}
			set{this._portNo = value;}
		}
		
		public virtual int PowerupStatus{
			get{return this._powerupStatus;}
			set{this._powerupStatus = value;}
		}
		
		public virtual int CompatibilityMode{
			get{return this._compatibilityMode;}
			set{this._compatibilityMode = value;}
		}
		
		public virtual string VersionStr{
			get{return this._versionStr;}
			set{this._versionStr = value;}
		}
		
		public virtual string WhoAmI{
			get{return this._whoAmI;}
			set{this._whoAmI = value;}
		}
		
		public virtual bool RFID{
			get{return this._rfid;}
			set{this._rfid = value;}
		}
		
		public virtual string Model{
			get{return this._model;}
			set{this._model = value;}
		}
		
		public virtual bool Network{
			get{return this._network;}
			set{this._network = value;}
		}
		
		public virtual bool Wireless{
			get{return this._wireless;}
			set{this._wireless = value;}
		}
		
		public virtual string CPU{
			get{return this._cpu;}
			set{this._cpu = value;}
		}
		
		public virtual string MAC{
			get{return this._mac;}
			set{this._mac = value;}
		}

        public virtual string State
        {
            get { return this._state; }
            set { this._state = value; }
        }
		
		#endregion
	}
}
