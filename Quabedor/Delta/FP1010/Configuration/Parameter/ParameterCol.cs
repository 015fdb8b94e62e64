/*
 * Collects this printer model's own settings on top of the shared collection type it extends. Each
 * setting is created once with its default value when the collection is constructed. Each is
 * exposed through a read-only property that always returns that same instance. Code that reads a
 * setting and then changes it through the returned object changes the value held by this
 * collection. Replacing a setting object is not possible from outside.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.Delta.FP1010.Configuration.Parameter
{
    /// <summary>
    /// Printer specific parameter collection.
    /// </summary>
    public class ParameterCol : Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol
    {
        /// <summary>
        /// Each field is initialised by its parameterless constructor before the base constructor
        /// runs. Every setting therefore exists, at its default, as soon as the collection does.
        /// </summary>
        private ClipDefaultParameter _clipDefault = new ClipDefaultParameter();
        private EmulationParameter _emulation = new EmulationParameter();
        private EmulationAdjustBaseParameter _emulationAdjustBase = new EmulationAdjustBaseParameter();
        private EmulationAdjustStopParameter _emulationAdjustStop = new EmulationAdjustStopParameter();
        private ComInterfaceParameter _comInterface = new ComInterfaceParameter();
        private UsbKeyboardParameter _usbKeyboard = new UsbKeyboardParameter();

        /// <summary>
        /// Initializes a new instance of the ParameterCol class.
        /// </summary>
        public ParameterCol() : base()
        {
        }

        /// <summary>
        /// An instance of the ClipDefaultParameter class.
        /// </summary>
        public ClipDefaultParameter ClipDefault
        {
            // No setter is provided, so the instance made at construction is the only one. The
            // other properties below follow the same rule.
            get { return _clipDefault; }
        }

        /// <summary>
        /// An instance of the EmulationParameter class.
        /// </summary>
        public EmulationParameter Emulation
        {
            get { return _emulation; }
        }

        /// <summary>
        /// An instance of the EmulationAdjustBaseParameter class.
        /// </summary>
        public EmulationAdjustBaseParameter EmulationAdjustBase
        {
            get { return _emulationAdjustBase; }
        }

        /// <summary>
        /// An instance of the EmulationAdjustStopParameter class.
        /// </summary>
        public EmulationAdjustStopParameter EmulationAdjustStop
        {
            get { return _emulationAdjustStop; }
        }

        /// <summary>
        /// An instance of the ComInterfaceParameter class.
        /// </summary>
        public ComInterfaceParameter ComInterface
        {
            get { return _comInterface; }
        }

        /// <summary>
        /// An instance of the UsbKeyboardParameter class.
        /// </summary>
        public UsbKeyboardParameter UsbKeyboard
        {
            get { return _usbKeyboard; }
        }
    }
}
