/*
 * The WPF command behind a ribbon item or gallery item: it stands for one spreadsheet command id,
 * on its control or, for the shared instances below, on the control it is executed for. CanExecute
 * follows the engine command's UI state, and UpdateItem shows that whole state on a bar item; Execute
 * runs the engine command with the parameter as its value.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using DevExpress.Garsator.Bars;
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.Internal;
using DevExpress.Utils.Commands;

namespace DevExpress.Garsator.Spreadsheet {
	/// <summary>
	/// There are two kinds of instance: one bound to a control at construction, and a shared one
	/// with no control that takes its control from the parameter of each call. Neither keeps an
	/// engine command. CanExecute, UpdateItem and ExecuteCommand each ask the control's
	/// CreateCommand for one when they run.
	/// </summary>
	public class SpreadsheetUICommand : ICommand, INotifyPropertyChanged {
		#region Shared instances
		/// <summary>
		/// The shared instances carry no control, so one instance can serve every control. A bar
		/// item binds it with its control as CommandParameter, the way CreateListItem passes the
		/// control as the item's parameter. For example, InsertChartPie2D executed with control A
		/// as parameter runs InsertChartPie2D on A.
		/// </summary>
		public static readonly SpreadsheetUICommand InsertChartColumnCommandGroup = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartColumnCommandGroup);
		public static readonly SpreadsheetUICommand InsertChartColumnClustered2D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartColumnClustered2D);
		public static readonly SpreadsheetUICommand InsertChartColumnStacked2D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartColumnStacked2D);
		public static readonly SpreadsheetUICommand InsertChartColumnPercentStacked2D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartColumnPercentStacked2D);
		public static readonly SpreadsheetUICommand InsertChartColumnClustered3D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartColumnClustered3D);
		public static readonly SpreadsheetUICommand InsertChartColumnStacked3D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartColumnStacked3D);
		public static readonly SpreadsheetUICommand InsertChartColumnPercentStacked3D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartColumnPercentStacked3D);
		public static readonly SpreadsheetUICommand InsertChartColumn3D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartColumn3D);
		public static readonly SpreadsheetUICommand InsertChartCylinderClustered = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartCylinderClustered);
		public static readonly SpreadsheetUICommand InsertChartCylinderStacked = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartCylinderStacked);
		public static readonly SpreadsheetUICommand InsertChartCylinderPercentStacked = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartCylinderPercentStacked);
		public static readonly SpreadsheetUICommand InsertChartCylinder = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartCylinder);
		public static readonly SpreadsheetUICommand InsertChartConeClustered = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartConeClustered);
		public static readonly SpreadsheetUICommand InsertChartConeStacked = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartConeStacked);
		public static readonly SpreadsheetUICommand InsertChartConePercentStacked = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartConePercentStacked);
		public static readonly SpreadsheetUICommand InsertChartCone = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartCone);
		public static readonly SpreadsheetUICommand InsertChartPyramidClustered = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartPyramidClustered);
		public static readonly SpreadsheetUICommand InsertChartPyramidStacked = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartPyramidStacked);
		public static readonly SpreadsheetUICommand InsertChartPyramidPercentStacked = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartPyramidPercentStacked);
		public static readonly SpreadsheetUICommand InsertChartPyramid = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartPyramid);
		public static readonly SpreadsheetUICommand InsertChartLineCommandGroup = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartLineCommandGroup);
		public static readonly SpreadsheetUICommand InsertChartLine = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartLine);
		public static readonly SpreadsheetUICommand InsertChartStackedLine = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartStackedLine);
		public static readonly SpreadsheetUICommand InsertChartPercentStackedLine = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartPercentStackedLine);
		public static readonly SpreadsheetUICommand InsertChartLineWithMarkers = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartLineWithMarkers);
		public static readonly SpreadsheetUICommand InsertChartStackedLineWithMarkers = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartStackedLineWithMarkers);
		public static readonly SpreadsheetUICommand InsertChartPercentStackedLineWithMarkers = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartPercentStackedLineWithMarkers);
		public static readonly SpreadsheetUICommand InsertChartLine3D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartLine3D);
		public static readonly SpreadsheetUICommand InsertChartPieCommandGroup = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartPieCommandGroup);
		public static readonly SpreadsheetUICommand InsertChartPie2D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartPie2D);
		public static readonly SpreadsheetUICommand InsertChartPieExploded2D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartPieExploded2D);
		public static readonly SpreadsheetUICommand InsertChartPie3D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartPie3D);
		public static readonly SpreadsheetUICommand InsertChartPieExploded3D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartPieExploded3D);
		public static readonly SpreadsheetUICommand InsertChartBarCommandGroup = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartBarCommandGroup);
		public static readonly SpreadsheetUICommand InsertChartBarClustered2D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartBarClustered2D);
		public static readonly SpreadsheetUICommand InsertChartBarStacked2D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartBarStacked2D);
		public static readonly SpreadsheetUICommand InsertChartBarPercentStacked2D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartBarPercentStacked2D);
		public static readonly SpreadsheetUICommand InsertChartBarClustered3D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartBarClustered3D);
		public static readonly SpreadsheetUICommand InsertChartBarStacked3D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartBarStacked3D);
		public static readonly SpreadsheetUICommand InsertChartBarPercentStacked3D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartBarPercentStacked3D);
		public static readonly SpreadsheetUICommand InsertChartHorizontalCylinderClustered = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartHorizontalCylinderClustered);
		public static readonly SpreadsheetUICommand InsertChartHorizontalCylinderStacked = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartHorizontalCylinderStacked);
		public static readonly SpreadsheetUICommand InsertChartHorizontalCylinderPercentStacked = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartHorizontalCylinderPercentStacked);
		public static readonly SpreadsheetUICommand InsertChartHorizontalConeClustered = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartHorizontalConeClustered);
		public static readonly SpreadsheetUICommand InsertChartHorizontalConeStacked = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartHorizontalConeStacked);
		public static readonly SpreadsheetUICommand InsertChartHorizontalConePercentStacked = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartHorizontalConePercentStacked);
		public static readonly SpreadsheetUICommand InsertChartHorizontalPyramidClustered = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartHorizontalPyramidClustered);
		public static readonly SpreadsheetUICommand InsertChartHorizontalPyramidStacked = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartHorizontalPyramidStacked);
		public static readonly SpreadsheetUICommand InsertChartHorizontalPyramidPercentStacked = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartHorizontalPyramidPercentStacked);
		public static readonly SpreadsheetUICommand InsertChartAreaCommandGroup = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartAreaCommandGroup);
		public static readonly SpreadsheetUICommand InsertChartArea = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartArea);
		public static readonly SpreadsheetUICommand InsertChartStackedArea = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartStackedArea);
		public static readonly SpreadsheetUICommand InsertChartPercentStackedArea = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartPercentStackedArea);
		public static readonly SpreadsheetUICommand InsertChartArea3D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartArea3D);
		public static readonly SpreadsheetUICommand InsertChartStackedArea3D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartStackedArea3D);
		public static readonly SpreadsheetUICommand InsertChartPercentStackedArea3D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartPercentStackedArea3D);
		public static readonly SpreadsheetUICommand InsertChartScatterCommandGroup = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartScatterCommandGroup);
		public static readonly SpreadsheetUICommand InsertChartScatterMarkers = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartScatterMarkers);
		public static readonly SpreadsheetUICommand InsertChartScatterSmoothLinesAndMarkers = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartScatterSmoothLinesAndMarkers);
		public static readonly SpreadsheetUICommand InsertChartScatterSmoothLines = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartScatterSmoothLines);
		public static readonly SpreadsheetUICommand InsertChartScatterLinesAndMarkers = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartScatterLinesAndMarkers);
		public static readonly SpreadsheetUICommand InsertChartScatterLines = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartScatterLines);
		public static readonly SpreadsheetUICommand InsertChartStockCommandGroup = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartStockCommandGroup);
		public static readonly SpreadsheetUICommand InsertChartStockHighLowClose = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartStockHighLowClose);
		public static readonly SpreadsheetUICommand InsertChartStockOpenHighLowClose = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartStockOpenHighLowClose);
		public static readonly SpreadsheetUICommand InsertChartDoughnut2DCommandGroup = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartDoughnut2DCommandGroup);
		public static readonly SpreadsheetUICommand InsertChartDoughnut2D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartDoughnut2D);
		public static readonly SpreadsheetUICommand InsertChartDoughnutExploded2D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartDoughnutExploded2D);
		public static readonly SpreadsheetUICommand InsertChartBubbleCommandGroup = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartBubbleCommandGroup);
		public static readonly SpreadsheetUICommand InsertChartBubble = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartBubble);
		public static readonly SpreadsheetUICommand InsertChartBubble3D = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartBubble3D);
		public static readonly SpreadsheetUICommand InsertChartRadarCommandGroup = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartRadarCommandGroup);
		public static readonly SpreadsheetUICommand InsertChartRadar = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartRadar);
		public static readonly SpreadsheetUICommand InsertChartRadarWithMarkers = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartRadarWithMarkers);
		public static readonly SpreadsheetUICommand InsertChartRadarFilled = new SpreadsheetUICommand(SpreadsheetCommandId.InsertChartRadarFilled);
		/// <summary>
		/// The number format commands are shared instances like the chart ones above. When run with
		/// the control as parameter, that control also becomes the EditValue of the state passed to
		/// the engine command.
		/// </summary>
		public static readonly SpreadsheetUICommand FormatNumberGeneral = new SpreadsheetUICommand(SpreadsheetCommandId.FormatNumberGeneral);
		public static readonly SpreadsheetUICommand FormatNumberDecimal = new SpreadsheetUICommand(SpreadsheetCommandId.FormatNumberDecimal);
		public static readonly SpreadsheetUICommand FormatNumberAccountingCurrency = new SpreadsheetUICommand(SpreadsheetCommandId.FormatNumberAccountingCurrency);
		public static readonly SpreadsheetUICommand FormatNumberAccountingRegular = new SpreadsheetUICommand(SpreadsheetCommandId.FormatNumberAccountingRegular);
		public static readonly SpreadsheetUICommand FormatNumberShortDate = new SpreadsheetUICommand(SpreadsheetCommandId.FormatNumberShortDate);
		public static readonly SpreadsheetUICommand FormatNumberLongDate = new SpreadsheetUICommand(SpreadsheetCommandId.FormatNumberLongDate);
		public static readonly SpreadsheetUICommand FormatNumberTime = new SpreadsheetUICommand(SpreadsheetCommandId.FormatNumberTime);
		public static readonly SpreadsheetUICommand FormatNumberPercentage = new SpreadsheetUICommand(SpreadsheetCommandId.FormatNumberPercentage);
		public static readonly SpreadsheetUICommand FormatNumberFraction = new SpreadsheetUICommand(SpreadsheetCommandId.FormatNumberFraction);
		public static readonly SpreadsheetUICommand FormatNumberScientific = new SpreadsheetUICommand(SpreadsheetCommandId.FormatNumberScientific);
		public static readonly SpreadsheetUICommand FormatNumberText = new SpreadsheetUICommand(SpreadsheetCommandId.FormatNumberText);
		#endregion
		/// <summary>
		/// Null for shared instances. When set, GetControl returns it ahead of any parameter, so a
		/// bound instance always acts on its own control, even if an item passes another one.
		/// </summary>
		readonly SpreadsheetControl spreadsheet;
		/// <summary>
		/// Fixed at construction. This id is what CanExecute, UpdateItem and ExecuteCommand pass to
		/// CreateCommand.
		/// </summary>
		readonly SpreadsheetCommandId commandId;
		/// <summary>
		/// A nesting depth. Every IncCanExecuteCount needs a matching DecCanExecuteCount, because
		/// any value other than zero keeps RaiseCanExecuteChanged silent. For example, Inc, Inc,
		/// Dec leaves 1 and notifications stay off; one more Dec brings it back to 0.
		/// </summary>
		int canExecuteCount;
		/// <summary>
		/// Starts true and can change only through the protected setter, that is, from a derived
		/// class. CanExecute in this class does not read it.
		/// </summary>
		bool isVisible = true;
		/// <summary>
		/// Passing a null control gives the same behaviour as the shared-instance constructor: the
		/// control is then taken from each call's parameter.
		/// </summary>
		public SpreadsheetUICommand(SpreadsheetControl control, SpreadsheetCommandId commandId) {
			this.spreadsheet = control;
			this.commandId = commandId;
		}
		public SpreadsheetUICommand(SpreadsheetCommandId commandId)
			: this(null, commandId) {
		}
		public SpreadsheetCommandId CommandId { get { return commandId; } }
		/// <summary>
		/// Null for shared instances. The control they act on is known only per call, from the
		/// parameter.
		/// </summary>
		public SpreadsheetControl Spreadsheet { get { return spreadsheet; } }
		/// <summary>
		/// PropertyChanged("IsVisible") is raised only when the value actually changes. Setting
		/// true while it is already true raises nothing.
		/// </summary>
		public bool IsVisible {
			get { return isVisible; }
			protected set {
				if (isVisible == value)
					return;
				isVisible = value;
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs("IsVisible"));
			}
		}
		/// <summary>
		/// In this class, only IsVisible raises PropertyChanged.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		public event EventHandler CanExecuteChanged;
		/// <summary>
		/// Callable only from derived classes. Each call must later be matched by
		/// DecCanExecuteCount.
		/// </summary>
		protected void IncCanExecuteCount() {
			canExecuteCount++;
		}
		protected void DecCanExecuteCount() {
			canExecuteCount--;
		}
		/// <summary>
		/// CanExecuteChanged is a plain event, not tied to WPF's command manager. Bound sources
		/// therefore re-query CanExecute only when this method raises it.
		/// </summary>
		public void RaiseCanExecuteChanged() {
			// While a state update runs, its changes raise no notification of their own.
			if (canExecuteCount == 0 && CanExecuteChanged != null)
				CanExecuteChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// For example, a shared instance (spreadsheet null) called with a SpreadsheetControl as
		/// parameter returns that control. Any other parameter, or null, gives null; CanExecute
		/// then returns false and Execute does nothing.
		/// </summary>
		SpreadsheetControl GetControl(object parameter) {
			return spreadsheet ?? parameter as SpreadsheetControl;
		}
		/// <summary>
		/// The engine command and its UI state are built anew on each call, so the answer reflects
		/// the document at the moment of asking. A missing control, a missing command, or a state
		/// that is disabled or hidden each give false.
		/// </summary>
		public bool CanExecute(object parameter) {
			SpreadsheetControl control = GetControl(parameter);
			if (control == null)
				return false;
			SpreadsheetCommand command = control.CreateCommand(commandId);
			if (command == null)
				return false;
			// A fresh default state is filled in by the command itself, so nothing from an earlier
			// query carries over.
			ICommandUIState state = command.CreateDefaultCommandUIState();
			command.UpdateUIState(state);
			return state.Enabled && state.Visible;
		}
		// Shows the command's state on its bar item through the item's command UI state: enabled, visible,
		// checked and value.
		public void UpdateItem(BarItem item) {
			// The item's CommandParameter supplies the control only for a shared instance. A bound
			// instance ignores it.
			SpreadsheetControl control = GetControl(item.CommandParameter);
			// With no control or no command, the item is left as it was; none of its state is
			// reset.
			SpreadsheetCommand command = control != null ? control.CreateCommand(commandId) : null;
			if (command != null)
				command.UpdateUIState(new SpreadsheetBarItemCommandUIState(item));
		}
		/// <summary>
		/// Does nothing without a control. Otherwise it goes through the virtual ExecuteCommand,
		/// which a derived class can override.
		/// </summary>
		public void Execute(object parameter) {
			SpreadsheetControl control = GetControl(parameter);
			if (control != null)
				ExecuteCommand(control, commandId, parameter);
		}
		/// <summary>
		/// The state is checked again right before running. If the document changed after
		/// CanExecute was last asked, a command that is now disabled or hidden does not run.
		/// </summary>
		protected internal virtual void ExecuteCommand(SpreadsheetControl control, SpreadsheetCommandId commandId, object parameter) {
			SpreadsheetCommand command = control.CreateCommand(commandId);
			if (command == null)
				return;
			ICommandUIState state = command.CreateDefaultCommandUIState();
			command.UpdateUIState(state);
			if (!state.Enabled || !state.Visible)
				return;
			// The Execute parameter becomes the state's EditValue. For a shared instance bound
			// with its control as CommandParameter, that value is the control itself.
			state.EditValue = parameter;
			// Runs the command with the state that carries the value. The enabled and visible
			// check above is the only check this class makes before running.
			command.ForceExecute(state);
		}
	}
}
