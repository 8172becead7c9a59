/*
 * The spreadsheet control. It creates and owns the engine's inner control, hands the engine the
 * services that tie it to this control, creates commands through the command factory service, and
 * raises the engine's notifications as its own events. Its CommandProvider holds the commands that
 * the command bar binds to.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Office.Services.Implementation;
using DevExpress.Spreadsheet;
using DevExpress.SyvoRia;
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.Internal;
using DevExpress.SyvoRia.Model;
using DevExpress.SyvoRia.Services;
using DevExpress.Utils.Commands;

[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
namespace DevExpress.Garsator.Spreadsheet {
	public partial class SpreadsheetControl : Control, ISpreadsheetControl, ICommandAwareControl<SpreadsheetCommandId> {
		/// <summary>
		/// CommandBarStyle defaults to Empty. When it changes, the ribbon part re-applies the
		/// command bar template and raises UpdateUI. ShowPrintPreview opens the ribbon print
		/// preview only when the style is Ribbon.
		/// </summary>
		public static readonly DependencyProperty CommandBarStyleProperty = DependencyProperty.Register("CommandBarStyle", typeof(CommandBarStyle), typeof(SpreadsheetControl), new FrameworkPropertyMetadata(CommandBarStyle.Empty));
		readonly InnerSpreadsheetControl innerControl;
		readonly CommandProvider commandProvider;
		/// <summary>
		/// Points the default style key at this type, so the control takes its default style and
		/// template from this assembly's theme resources, as the ThemeInfo attribute above
		/// declares. GetTemplateChild("PART_CommandBar") then looks for that part in the applied
		/// template.
		/// </summary>
		static SpreadsheetControl() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(SpreadsheetControl), new FrameworkPropertyMetadata(typeof(SpreadsheetControl)));
		}
		/// <summary>
		/// Order matters here. The inner control's events are hooked before Initialize, so any of
		/// them raised during Initialize already reach this control's events. Everything after
		/// Initialize reads DocumentModel through the inner control. AddServices runs before
		/// InitializeView, CommandProvider and InitializeRibbon, so the command factory is
		/// registered before ribbon items are built on it.
		/// </summary>
		public SpreadsheetControl() {
			// Lets the control take keyboard focus. OnGotKeyboardFocus (in the view part) then
			// hands that focus on to the ViewControl.
			Focusable = true;
			innerControl = new InnerSpreadsheetControl(this);
			innerControl.UpdateUI += OnInnerControlUpdateUI;
			innerControl.DocumentLoaded += OnInnerControlDocumentLoaded;
			innerControl.EmptyDocumentCreated += OnInnerControlEmptyDocumentCreated;
			innerControl.Initialize();
			AddServices();
			CreateOptions();
			InitializeView();
			commandProvider = new CommandProvider(this);
			InitializeRibbon();
		}
		#region Properties
		public CommandBarStyle CommandBarStyle {
			get { return (CommandBarStyle)GetValue(CommandBarStyleProperty); }
			set { SetValue(CommandBarStyleProperty, value); }
		}
		public CommandProvider CommandProvider { get { return commandProvider; } }
		public InnerSpreadsheetControl InnerControl { get { return innerControl; } }
		/// <summary>
		/// Read through the inner control on every access, never cached, so it always gives the
		/// model the inner control holds at that moment. SubscribeModel depends on this when a
		/// document is created or loaded.
		/// </summary>
		public DocumentModel DocumentModel { get { return innerControl.DocumentModel; } }
		public ISpreadsheetComponent Document { get { return innerControl; } }
		public bool IsInnerControlInitialized { get { return innerControl.IsInitialized; } }
		public KeyboardHandler<SpreadsheetCommandId> KeyboardHandler { get { return innerControl.KeyboardHandler; } }
		#endregion
		#region Events
		public event EventHandler UpdateUI;
		public event EventHandler DocumentLoaded;
		public event EventHandler EmptyDocumentCreated;
		/// <summary>
		/// Engine notifications are re-raised with this control as sender and EventArgs.Empty, so
		/// handlers never see the inner control or the original arguments.
		/// </summary>
		void OnInnerControlUpdateUI(object sender, EventArgs e) {
			RaiseEvent(UpdateUI);
		}
		void OnInnerControlDocumentLoaded(object sender, EventArgs e) {
			RaiseEvent(DocumentLoaded);
		}
		void OnInnerControlEmptyDocumentCreated(object sender, EventArgs e) {
			RaiseEvent(EmptyDocumentCreated);
		}
		/// <summary>
		/// The event's delegate is passed in as a value. It is null when no handler is attached,
		/// and then nothing is raised.
		/// </summary>
		void RaiseEvent(EventHandler handler) {
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
		#endregion
		/// <summary>
		/// Services are registered on the DocumentModel under their interface type. GetService and
		/// CreateCommand look them up there. AddPlatformServices (in the services part) adds the
		/// WPF-only services after these.
		/// </summary>
		void AddServices() {
			DocumentModel.AddService(typeof(ISpreadsheetCommandFactoryService), new GarsatorSpreadsheetCommandFactoryService(this));
			DocumentModel.AddService(typeof(IThreadSyncService), new ControlThreadSyncService(this));
			DocumentModel.AddService(typeof(SpreadsheetControlAccessor), new SpreadsheetControlAccessor(this));
			AddPlatformServices();
		}
		/// <summary>
		/// Returns null when no command factory service is registered. OnKeyDown and
		/// SpreadsheetUICommand both check for that null.
		/// </summary>
		public SpreadsheetCommand CreateCommand(SpreadsheetCommandId id) {
			ISpreadsheetCommandFactoryService factory = DocumentModel.GetService<ISpreadsheetCommandFactoryService>();
			return factory != null ? factory.CreateCommand(id) : null;
		}
		public object GetService(Type serviceType) {
			return DocumentModel.GetService(serviceType);
		}
		/// <summary>
		/// Queues the action on this control's dispatcher, so it runs later on the UI thread, not
		/// inside this call.
		/// </summary>
		public void BeginInvoke(Action action) {
			Dispatcher.BeginInvoke(action);
		}
		public void SetFocus() {
			Focus();
		}
		public void Redraw() {
			InvalidateVisual();
		}
		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			// Alt combinations arrive as Key.System with the real key in SystemKey, so SystemKey
			// is used for them. KeyInterop turns the WPF key into a virtual-key code that matches
			// the WinForms Keys values. The held modifiers are then OR'd in; for example,
			// Ctrl+Shift+S becomes Keys.S | Keys.Control | Keys.Shift, the form
			// KeyboardHandler.TryGetCommand looks up.
			System.Windows.Forms.Keys keys = (System.Windows.Forms.Keys)KeyInterop.VirtualKeyFromKey(e.Key == Key.System ? e.SystemKey : e.Key);
			if ((Keyboard.Modifiers & ModifierKeys.Control) != 0)
				keys |= System.Windows.Forms.Keys.Control;
			if ((Keyboard.Modifiers & ModifierKeys.Shift) != 0)
				keys |= System.Windows.Forms.Keys.Shift;
			if ((Keyboard.Modifiers & ModifierKeys.Alt) != 0)
				keys |= System.Windows.Forms.Keys.Alt;
			SpreadsheetCommandId commandId;
			// Keys that an earlier handler already marked handled are skipped. A key bound to a
			// command is marked handled even when CreateCommand returns null, so it stops routing
			// in either case.
			if (!e.Handled && KeyboardHandler.TryGetCommand(keys, out commandId)) {
				SpreadsheetCommand command = CreateCommand(commandId);
				if (command != null)
					command.Execute();
				e.Handled = true;
			}
		}
	}
}
