/*
 * Holds the single process-wide application object that owns the settings, the supported-device
 * list, the tool collection, the device system and the progress manager, and wires them together.
 * The instance is built on first access to Instance. Init must then be called to load settings,
 * set the UI language and connect the device system's message, form and progress callbacks.
 * Messages and form requests from the device system go to the external message manager, which is
 * given InvokeMessage and InvokeShowForm as its delegates so they can reach subscribers of Message
 * and ShowForm. Save persists both settings and devices, and Dispose releases the device system.
 */
namespace Quabedor
{
	using Quabedor.DeviceInfoCollector;
	using Quabedor.DeviceSystem;
	using Quabedor.Shared;
	using Quabedor.Shared.Progress;
	using System;
	using System.Globalization;
	using System.Runtime.CompilerServices;
	using System.Threading;

	public sealed class Application : IDisposable
	{
		/// <summary>
		/// Static fields initialize in textual order, so this instance is constructed before
		/// _loader attaches its AppDomain handlers.
		/// </summary>
		private static readonly Application _application = new Application();
		/// <summary>
		/// Its constructor subscribes to the AppDomain assembly and type events when the type is
		/// first used.
		/// </summary>
		private static readonly ApplicationLoader _loader = new ApplicationLoader();
		private MessageHandler _message;
		private ShowFormHandler _showForm;
		private Settings _settings = new Settings("a");
		private ToolCollection _tools = new ToolCollection();
		private Quabedor.DeviceInfoCollector.SupportedDeviceCollection _supportedDevices;
		private ExternalEventsManager _externalEvents = new ExternalEventsManager();
		private Quabedor.DeviceSystem.DeviceSystem _deviceSystem = new Quabedor.DeviceSystem.DeviceSystem();
		private ExternalMessageManager _externalMessages = new ExternalMessageManager();
		private MessageHandler _messageHandler;
		private ShowFormHandler _showFormHandler;
		private LogMessageHandler _logMessageHandler;
		private Quabedor.Shared.Progress.ProgressManager _progressManager;
		private bool _disposed = false;

		/// <summary>
		/// Runs once, from the static initializer. It attaches external events, builds the
		/// delegates that route into the external message manager, registers the add-printer wizard
		/// under its own Id and takes the shared progress manager. Settings are not loaded yet;
		/// that happens in Init.
		/// </summary>
		private Application()
		{
			this._externalEvents.AttachEvents();
			this._messageHandler = new MessageHandler(this._externalMessages.ProcessMessage);
			this._showFormHandler = new ShowFormHandler(this._externalMessages.ProcessShowForm);
			this._logMessageHandler = new LogMessageHandler(this._externalMessages.ProcessLogMessage);
			Tool tool = new AddPrinterWizardTool();
			this.Tools.Add(tool.Id, tool);
			this._progressManager = Quabedor.Shared.Progress.ProgressManager.GetInstance();
		}

		/// <summary>
		/// An explicit static constructor keeps the type from being marked beforefieldinit, so the
		/// static fields are initialized on first use of the type rather than at an earlier moment
		/// chosen by the runtime.
		/// </summary>
		static Application()
		{
		}

		/// <summary>
		/// Settings are loaded before their language and working directory are read. The device
		/// system gets its message, form and working-directory settings before Initialize runs,
		/// while the progress delegates are assigned only after it.
		/// </summary>
		public void Init()
		{
			this.UpdateSupportedDevices();
			this.Settings.LoadSettings();
			this.Settings.EnsureDirectoriesExist();
			this.SetLanguage(this.Settings.Language);
			// These become the external message manager's delegates; they forward to Message and
			// ShowForm subscribers, or do nothing when there are none.
			this._externalMessages.MessageDelegate = new MessageHandler(this.InvokeMessage);
			this._externalMessages.ShowFormDelegate = new ShowFormHandler(this.InvokeShowForm);
			this.DeviceSystem.MessageDelegate = this._messageHandler;
			this.DeviceSystem.ShowFormDelegate = this._showFormHandler;
			this.DeviceSystem.DevicesWorkingDirectory = this.Settings.DevicesWorkingDirectory;
			this.DeviceSystem.Initialize();
			this.DeviceSystem.ProgressAddTaskDelegate = new ProgressProviderEventHandler(this.ProgressProvider_AddTask);
			this.DeviceSystem.ProgressKillTaskDelegate = new ProgressProviderEventHandler(this.ProgressProvider_KillTask);
		}

		public void Save()
		{
			this.Settings.SaveSettings();
			this.DeviceSystem.Save();
		}

		/// <summary>
		/// Rescans the directory the application was loaded from and replaces the cached
		/// collection; Init calls it first, and it can be called again later.
		/// </summary>
		public void UpdateSupportedDevices()
		{
			this._supportedDevices = Quabedor.DeviceInfoCollector.SupportedDeviceCollection.GetSupportedDevices(AppDomain.CurrentDomain.SetupInformation.ApplicationBase);
		}

		/// <summary>
		/// Changes only the current thread's UI culture: Swedish uses sv-SE, English uses the
		/// neutral en culture, and any other value leaves the culture as it was.
		/// </summary>
		private void SetLanguage(Settings.Languages language)
		{
			switch (language)
			{
				case Settings.Languages.Swedish:
					Thread.CurrentThread.CurrentUICulture = new CultureInfo("sv-SE");
					break;

				case Settings.Languages.English:
					Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
					break;

				default:
					break;
			}
		}

		public static Application Instance
		{
			get
			{
				return _application;
			}
		}

		public Quabedor.DeviceSystem.DeviceSystem DeviceSystem
		{
			get
			{
				return this._deviceSystem;
			}
		}

		public Quabedor.DeviceInfoCollector.SupportedDeviceCollection SupportedDevices
		{
			get
			{
				return this._supportedDevices;
			}
		}

		public Settings Settings
		{
			get
			{
				return this._settings;
			}
		}

		public ToolCollection Tools
		{
			get
			{
				return this._tools;
			}
		}

		/// <summary>
		/// Does nothing when no handler is subscribed; handlers run on the caller's thread with the
		/// original sender.
		/// </summary>
		internal void InvokeMessage(object sender, MessageEventArgs e)
		{
			if (this._message != null)
			{
				this._message(sender, e);
			}
		}

		internal void InvokeShowForm(object sender, ShowFormEventArgs e)
		{
			if (this._showForm != null)
			{
				this._showForm(sender, e);
			}
		}

		public event MessageHandler Message
		{
			// Synchronized accessors lock on this instance, so concurrent subscriptions do not
			// overwrite each other's handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this._message = (MessageHandler) Delegate.Combine(this._message, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this._message = (MessageHandler) Delegate.Remove(this._message, value);
			}
		}

		public event ShowFormHandler ShowForm
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this._showForm = (ShowFormHandler) Delegate.Combine(this._showForm, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this._showForm = (ShowFormHandler) Delegate.Remove(this._showForm, value);
			}
		}

		public Quabedor.Shared.Progress.ProgressManager ProgressManager
		{
			get
			{
				return this._progressManager;
			}
		}

		/// <summary>
		/// Bridges device-system progress notifications into the shared progress manager, adding or
		/// removing the task carried in the event args.
		/// </summary>
		private void ProgressProvider_AddTask(object sender, ProgressProviderEventArgs e)
		{
			this._progressManager.AddTask(e.Task);
		}

		private void ProgressProvider_KillTask(object sender, ProgressProviderEventArgs e)
		{
			this._progressManager.RemoveTask(e.Task);
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The device system is disposed only on an explicit Dispose call and only the first time;
		/// a finalizer call just marks the object disposed.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed && disposing && (this._deviceSystem != null))
			{
				this._deviceSystem.Dispose();
			}
			this._disposed = true;
		}

		~Application()
		{
			this.Dispose(false);
		}
	}
}
