/*
 * Exposes a spreadsheet control's actions to XAML as a long list of read-only ICommand properties
 * and keeps their state in step with the control. The constructor rejects a null control, stores
 * it, calls CreateCommands and only then attaches OnUpdateUI to the control's UpdateUI event. Each
 * time that event fires, the handler does nothing while the control's CommandBarStyle is Empty;
 * otherwise it calls RaiseCommandsCanExecuteChanged and then UpdateRibbonPageCategoriesState, in
 * that order. Dispose detaches that handler again, and that is the only teardown the class does.
 * Each property getter returns its own field unchanged, so the fields are the state shared between
 * construction and the bindings that read them.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Windows.Markup;
using DevExpress.Utils;
using DevExpress.Garsator.Ribbon;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Printing;
using DevExpress.Garsator.NavBar;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Docking;
using DevExpress.Garsator.Utils;
using DevExpress.Mvvm;
using DevExpress.Spreadsheet;
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Utils.Serializing;
namespace DevExpress.Garsator.Spreadsheet {
    public partial class CommandProvider : DevExpress.Mvvm.ViewModelBase, IDisposable {
        /// <summary>
        /// Binds the provider to one control for its whole life. The control is checked, stored,
        /// given its commands and then observed, in that order, and there is no way to swap the
        /// control afterwards.
        /// </summary>
        public CommandProvider(SpreadsheetControl control)
            : base() {
             // A null control is rejected here, before any field is set or any event is hooked.
             // After this line the control field is never null, and the null test in Dispose(bool)
             // relies on that.
             DevExpress.Utils.Guard.ArgumentNotNull(control, "control");
            this.control = control;
            // The commands are set up before the UpdateUI handler is attached. The first UpdateUI
            // this provider reacts to therefore comes after CreateCommands has returned, so the
            // refresh never runs against commands that are still being built.
            CreateCommands();
            // From here on, the control's UpdateUI event holds a delegate that points at this
            // provider. The provider stays reachable through the control until Dispose removes it,
            // even if nothing else refers to the provider.
            SubscribeControlEvents();
        }
        #region Control Events
        /// <summary>
        /// Hooks exactly one event. Any event added here needs a matching removal in
        /// UnsubscribeControlEvents, or it will outlive Dispose.
        /// </summary>
        void SubscribeControlEvents() {
            control.UpdateUI += OnUpdateUI;
        }
        /// <summary>
        /// Removes the same method group that SubscribeControlEvents added. Delegates compare equal
        /// by target and method, so this detaches the handler that was attached for this instance.
        /// </summary>
        void UnsubscribeControlEvents() {
            control.UpdateUI -= OnUpdateUI;
        }
        /// <summary>
        /// Runs every time the control raises UpdateUI. The sender and event arguments are ignored,
        /// and the provider always reads its own stored control.
        /// </summary>
        void OnUpdateUI(object sender, EventArgs e) {
            // With the Empty command bar style, both refresh steps are skipped. For example,
            // raising UpdateUI ten times in that style leaves command state and ribbon categories
            // exactly as they were. Any other style runs both steps on every raise.
            if(control.CommandBarStyle == CommandBarStyle.Empty)
                return;
            // Command state is refreshed first and the ribbon page categories second. Reordering
            // these two calls changes which state the category update sees.
            RaiseCommandsCanExecuteChanged();
            UpdateRibbonPageCategoriesState();
        }
        #endregion
        #region IDisposable
        /// <summary>
        /// The public teardown path. Calling it is the only way the class detaches itself from the
        /// control.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            // Tells the runtime that no finalizer run is needed for this object once it has been
            // disposed explicitly.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Follows the disposing-flag pattern. With disposing false, nothing happens at all, so a
        /// finalizer path would leave the event subscription in place.
        /// </summary>
        void Dispose(bool disposing) {
            // Dispose never clears the control field, so this condition stays true after the first
            // call. A second Dispose reaches UnsubscribeControlEvents again.
            if(disposing && control != null) {
                UnsubscribeControlEvents();
            }
        }
        #endregion
        #region ChartToolsCommandGroup
        /// <summary>
        /// Like every property below, this is a getter with no setter that returns its field as it
        /// currently is. Nothing here creates the command lazily or raises PropertyChanged, so the
        /// field must already hold its final command before a view reads the binding.
        /// </summary>
        public ICommand ChartToolsCommandGroup {
            get { return chartToolsCommandGroup; }
        }
        #endregion
        #region PictureToolsCommandGroup
        /// <summary>
        /// This field is separate from the chart group's field, so what one of these getters
        /// returns never depends on the other.
        /// </summary>
        public ICommand PictureToolsCommandGroup {
            get { return pictureToolsCommandGroup; }
        }
        #endregion
        #region DrawingToolsCommandGroup
        /// <summary>
        /// Because the property is typed as ICommand, a binding can reach only Execute, CanExecute
        /// and CanExecuteChanged. Anything more specific that the field holds is hidden without a
        /// cast.
        /// </summary>
        public ICommand DrawingToolsCommandGroup {
            get { return drawingToolsCommandGroup; }
        }
        #endregion
        #region TableToolsCommandGroup
        /// <summary>
        /// The getter runs every time a binding reads it and does no work beyond returning the
        /// field, so repeated reads are cheap and always give the same object until the field
        /// changes.
        /// </summary>
        public ICommand TableToolsCommandGroup {
            get { return tableToolsCommandGroup; }
        }
        #endregion
        #region PivotTableToolsCommandGroup
        /// <summary>
        /// If the field were reassigned after construction, views that are already bound would keep
        /// the old command, because no change notification is raised from here.
        /// </summary>
        public ICommand PivotTableToolsCommandGroup {
            get { return pivotTableToolsCommandGroup; }
        }
        #endregion
        #region CellsFont
        /// <summary>
        /// Bound sources re-query CanExecute only when CanExecuteChanged fires. In this class that
        /// refresh is started from OnUpdateUI and is skipped while the command bar style is Empty.
        /// </summary>
        public ICommand CellsFont {
            get { return cellsFont; }
        }
        #endregion
        #region CellsAlignment
        /// <summary>
        /// Has no parameters and no side effects. Reading it cannot fail, even after Dispose, since
        /// disposal leaves the fields untouched.
        /// </summary>
        public ICommand CellsAlignment {
            get { return cellsAlignment; }
        }
        #endregion
        #region CellsNumber
        /// <summary>
        /// Returns whatever the field holds at call time. When the field is null, the binding
        /// receives null.
        /// </summary>
        public ICommand CellsNumber {
            get { return cellsNumber; }
        }
        #endregion
        #region PageLayoutPage
        /// <summary>
        /// The property name doubles as the binding path in XAML. Renaming it breaks every binding
        /// that refers to it by that string, with no compile-time error.
        /// </summary>
        public ICommand PageLayoutPage {
            get { return pageLayoutPage; }
        }
        #endregion
        #region PageLayoutSheet
        /// <summary>
        /// This getter and the one above use different fields, so each page-layout binding is
        /// served by its own command object.
        /// </summary>
        public ICommand PageLayoutSheet {
            get { return pageLayoutSheet; }
        }
        #endregion
        #region DataOutlineSetting
        /// <summary>
        /// The same read-only shape as the rest. A new entry added to this list needs both a field
        /// and a getter that returns it.
        /// </summary>
        public ICommand DataOutlineSetting {
            get { return dataOutlineSetting; }
        }
        #endregion
        #region FileNew
        /// <summary>
        /// The file commands sit behind the same UpdateUI-driven refresh as the formatting
        /// commands. No separate event path updates them here.
        /// </summary>
        public ICommand FileNew {
            get { return fileNew; }
        }
        #endregion
        #region FileOpen
        /// <summary>
        /// Whether this command can run is decided by the command object itself. The getter passes
        /// it through without checking anything.
        /// </summary>
        public ICommand FileOpen {
            get { return fileOpen; }
        }
        #endregion
        #region FileSave
        /// <summary>
        /// The provider keeps no record of which commands ran. It only hands the objects out, so
        /// any saving state lives outside this class.
        /// </summary>
        public ICommand FileSave {
            get { return fileSave; }
        }
        #endregion
        #region FileSaveAs
        /// <summary>
        /// Separate from FileSave's field. Binding both to one button would still hand out two
        /// distinct objects.
        /// </summary>
        public ICommand FileSaveAs {
            get { return fileSaveAs; }
        }
        #endregion
        #region QuickPrint
        /// <summary>
        /// QuickPrint, Print and PrintPreview each have their own field. The getters never share or
        /// substitute one for another.
        /// </summary>
        public ICommand QuickPrint {
            get { return quickPrint; }
        }
        #endregion
        #region Print
        /// <summary>
        /// Returns the field without wrapping it, so the object a button holds is the very object
        /// this provider stores.
        /// </summary>
        public ICommand Print {
            get { return print; }
        }
        #endregion
        #region PrintPreview
        /// <summary>
        /// As with the others, no setter exists, so XAML must bind one-way. A two-way binding to
        /// this path has nowhere to write back.
        /// </summary>
        public ICommand PrintPreview {
            get { return printPreview; }
        }
        #endregion
        #region Undo
        /// <summary>
        /// Undo and Redo depend on the control's state. Their enabled look changes only after
        /// UpdateUI fires and OnUpdateUI runs the refresh.
        /// </summary>
        public ICommand Undo {
            get { return undo; }
        }
        #endregion
        #region Redo
        /// <summary>
        /// Holds no reference to Undo's command. Each getter reads only its own field.
        /// </summary>
        public ICommand Redo {
            get { return redo; }
        }
        #endregion
        #region Encrypt
        /// <summary>
        /// Reading this property has no effect on the document. Only Execute on the returned
        /// command can do anything.
        /// </summary>
        public ICommand Encrypt {
            get { return encrypt; }
        }
        #endregion
        #region DocumentProperties
        /// <summary>
        /// Works the same way as every other getter. The field is read, never computed or cached
        /// anew.
        /// </summary>
        public ICommand DocumentProperties {
            get { return documentProperties; }
        }
        #endregion
        #region Paste
        /// <summary>
        /// Paste, Cut, Copy and PasteSpecial each have their own field, so binding one clipboard
        /// action never changes what the others return.
        /// </summary>
        public ICommand Paste {
            get { return paste; }
        }
        #endregion
        #region Cut
        /// <summary>
        /// The returned reference is the stored one. Replacing the field would not update existing
        /// bindings, because nothing here notifies them.
        /// </summary>
        public ICommand Cut {
            get { return cut; }
        }
        #endregion
        #region Copy
        /// <summary>
        /// Copy's availability is reported through CanExecute on the command. This getter does not
        /// look at the selection.
        /// </summary>
        public ICommand Copy {
            get { return copy; }
        }
        #endregion
        #region PasteSpecial
        /// <summary>
        /// Kept apart from Paste. A source bound to this path gets a different object from one
        /// bound to Paste.
        /// </summary>
        public ICommand PasteSpecial {
            get { return pasteSpecial; }
        }
        #endregion
        #region FontName
        /// <summary>
        /// FontName and FontSize are exposed as plain ICommand too. Any value a caller passes
        /// travels through Execute's parameter, not through this property.
        /// </summary>
        public ICommand FontName {
            get { return fontName; }
        }
        #endregion
        #region FontSize
        /// <summary>
        /// A getter only. Reading it passes no size and changes nothing.
        /// </summary>
        public ICommand FontSize {
            get { return fontSize; }
        }
        #endregion
        #region IncreaseFontSize
        /// <summary>
        /// Increase and decrease have their own fields. The getters keep no shared counter or step
        /// value.
        /// </summary>
        public ICommand IncreaseFontSize {
            get { return increaseFontSize; }
        }
        #endregion
        #region DecreaseFontSize
        /// <summary>
        /// Mirrors IncreaseFontSize's getter exactly, apart from the field it returns.
        /// </summary>
        public ICommand DecreaseFontSize {
            get { return decreaseFontSize; }
        }
        #endregion
        #region FontBold
        /// <summary>
        /// Bold, Italic, Underline and Strikeout are four independent getters. Each returns its own
        /// command object.
        /// </summary>
        public ICommand FontBold {
            get { return fontBold; }
        }
        #endregion
        #region FontItalic
        /// <summary>
        /// Like the others here, it raises no PropertyChanged, so the command object is expected to
        /// stay fixed for the provider's lifetime.
        /// </summary>
        public ICommand FontItalic {
            get { return fontItalic; }
        }
        #endregion
        #region FontUnderline
        /// <summary>
        /// Returns the field unchanged. Any checked or toggled state comes from the command, not
        /// from this class.
        /// </summary>
        public ICommand FontUnderline {
            get { return fontUnderline; }
        }
        #endregion
        #region FontStrikeout
        /// <summary>
        /// Has the same shape as the other font getters and nothing extra.
        /// </summary>
        public ICommand FontStrikeout {
            get { return fontStrikeout; }
        }
        #endregion
        #region FontColor
        /// <summary>
        /// FontColor and FillColor are separate fields. A colour value, if any, goes through
        /// Execute's parameter.
        /// </summary>
        public ICommand FontColor {
            get { return fontColor; }
        }
        #endregion
        #region FillColor
        /// <summary>
        /// Reading this property does not touch the current selection or its formatting.
        /// </summary>
        public ICommand FillColor {
            get { return fillColor; }
        }
        #endregion
        #region BordersCommandGroup
        /// <summary>
        /// The group command is a field of its own. It is not built from, and does not refer to,
        /// the individual border commands that follow.
        /// </summary>
        public ICommand BordersCommandGroup {
            get { return bordersCommandGroup; }
        }
        #endregion
        #region BottomBorder
        /// <summary>
        /// The single-edge border commands have one field each. Bottom, Top, Left and Right never
        /// share an instance here.
        /// </summary>
        public ICommand BottomBorder {
            get { return bottomBorder; }
        }
        #endregion
        #region TopBorder
        /// <summary>
        /// The same pattern as BottomBorder, returning its own field.
        /// </summary>
        public ICommand TopBorder {
            get { return topBorder; }
        }
        #endregion
        #region LeftBorder
        /// <summary>
        /// A getter only. Any change to the cell borders happens inside the command, not here.
        /// </summary>
        public ICommand LeftBorder {
            get { return leftBorder; }
        }
        #endregion
        #region RightBorder
        /// <summary>
        /// It is read the same way whether or not the provider has been disposed, because Dispose
        /// leaves the fields in place.
        /// </summary>
        public ICommand RightBorder {
            get { return rightBorder; }
        }
        #endregion
        #region NoBorders
        /// <summary>
        /// NoBorders, AllBorders and OutsideBorders are distinct fields. Their getters do not
        /// depend on one another.
        /// </summary>
        public ICommand NoBorders {
            get { return noBorders; }
        }
        #endregion
        #region AllBorders
        /// <summary>
        /// Returns the stored command. Reading it does not fire CanExecuteChanged.
        /// </summary>
        public ICommand AllBorders {
            get { return allBorders; }
        }
        #endregion
        #region OutsideBorders
        /// <summary>
        /// It has the same read-only shape as the rest. Bindings must treat this path as one-way.
        /// </summary>
        public ICommand OutsideBorders {
            get { return outsideBorders; }
        }
        #endregion
        #region ThickBorder
        /// <summary>
        /// ThickBorder is separate from BottomThickBorder further down. Each returns its own field.
        /// </summary>
        public ICommand ThickBorder {
            get { return thickBorder; }
        }
        #endregion
        #region BottomDoubleBorder
        /// <summary>
        /// One of the combined bottom-edge variants. The getter itself sees no difference between
        /// variants, beyond which field it reads.
        /// </summary>
        public ICommand BottomDoubleBorder {
            get { return bottomDoubleBorder; }
        }
        #endregion
        #region BottomThickBorder
        /// <summary>
        /// Independent of ThickBorder's field, despite the similar names.
        /// </summary>
        public ICommand BottomThickBorder {
            get { return bottomThickBorder; }
        }
        #endregion
        #region TopAndBottomBorder
        /// <summary>
        /// TopAndBottomBorder and its thick and double forms are three fields. Each getter reads
        /// only its own.
        /// </summary>
        public ICommand TopAndBottomBorder {
            get { return topAndBottomBorder; }
        }
        #endregion
        #region TopAndThickBottomBorder
        /// <summary>
        /// The same pattern, with nothing computed at read time.
        /// </summary>
        public ICommand TopAndThickBottomBorder {
            get { return topAndThickBottomBorder; }
        }
        #endregion
        #region TopAndDoubleBottomBorder
        /// <summary>
        /// The last of the combined-border getters. Its behaviour lies entirely in the object it
        /// returns.
        /// </summary>
        public ICommand TopAndDoubleBottomBorder {
            get { return topAndDoubleBottomBorder; }
        }
        #endregion
        #region ChangeBorderLineColor
        /// <summary>
        /// The line colour and line style commands are separate from the border commands. Choosing
        /// a colour here does not, through this class, reach any other command.
        /// </summary>
        public ICommand ChangeBorderLineColor {
            get { return changeBorderLineColor; }
        }
        #endregion
        #region ChangeBorderLineStyle
        /// <summary>
        /// Returns the field unchanged, and carries no style value of its own.
        /// </summary>
        public ICommand ChangeBorderLineStyle {
            get { return changeBorderLineStyle; }
        }
        #endregion
        #region AlignmentTop
        /// <summary>
        /// The vertical alignments Top, Middle and Bottom are three independent getters.
        /// </summary>
        public ICommand AlignmentTop {
            get { return alignmentTop; }
        }
        #endregion
        #region AlignmentMiddle
        /// <summary>
        /// A read-only pass-through. Any enabled state comes from the command object.
        /// </summary>
        public ICommand AlignmentMiddle {
            get { return alignmentMiddle; }
        }
        #endregion
        #region AlignmentBottom
        /// <summary>
        /// The last vertical alignment, with the same shape as the two before it.
        /// </summary>
        public ICommand AlignmentBottom {
            get { return alignmentBottom; }
        }
        #endregion
        #region AlignmentLeft
        /// <summary>
        /// The horizontal alignments Left, Center and Right follow the same one-field-per-command
        /// rule.
        /// </summary>
        public ICommand AlignmentLeft {
            get { return alignmentLeft; }
        }
        #endregion
        #region AlignmentCenter
        /// <summary>
        /// Returns its own field. It does not refer to the Left or Right commands.
        /// </summary>
        public ICommand AlignmentCenter {
            get { return alignmentCenter; }
        }
        #endregion
        #region AlignmentRight
        /// <summary>
        /// Same pattern as the other horizontal alignment getters.
        /// </summary>
        public ICommand AlignmentRight {
            get { return alignmentRight; }
        }
        #endregion
        #region DecreaseIndent
        /// <summary>
        /// Decrease and increase indent are separate fields. No indent amount is stored in this
        /// class.
        /// </summary>
        public ICommand DecreaseIndent {
            get { return decreaseIndent; }
        }
        #endregion
        #region IncreaseIndent
        /// <summary>
        /// Mirrors DecreaseIndent, differing only in the field it reads.
        /// </summary>
        public ICommand IncreaseIndent {
            get { return increaseIndent; }
        }
        #endregion
        #region WrapText
        /// <summary>
        /// A getter over one field. Any toggled state belongs to the command.
        /// </summary>
        public ICommand WrapText {
            get { return wrapText; }
        }
        #endregion
        #region MergeCellsCommandGroup
        /// <summary>
        /// The merge group is a command in its own right, separate from the four merge commands
        /// that follow.
        /// </summary>
        public ICommand MergeCellsCommandGroup {
            get { return mergeCellsCommandGroup; }
        }
        #endregion
        #region MergeAndCenterCells
        /// <summary>
        /// Each merge variant has its own field. Binding one has no effect on what the others
        /// return.
        /// </summary>
        public ICommand MergeAndCenterCells {
            get { return mergeAndCenterCells; }
        }
        #endregion
        #region MergeCellsAcross
        public ICommand MergeCellsAcross {
            get { return mergeCellsAcross; }
        }
        #endregion
        #region MergeCells
        public ICommand MergeCells {
            get { return mergeCells; }
        }
        #endregion
        #region UnmergeCells
        /// <summary>
        /// The unmerge command sits beside the merge commands but is a separate object.
        /// </summary>
        public ICommand UnmergeCells {
            get { return unmergeCells; }
        }
        #endregion
        #region SelectNumberFormat
        /// <summary>
        /// The number-format commands use the same pass-through getter shape as the rest of the
        /// class.
        /// </summary>
        public ICommand SelectNumberFormat {
            get { return selectNumberFormat; }
        }
        #endregion
        #region NumberAccountingCommandGroup
        /// <summary>
        /// The accounting group has its own field, apart from the regional accounting commands
        /// listed under it.
        /// </summary>
        public ICommand NumberAccountingCommandGroup {
            get { return numberAccountingCommandGroup; }
        }
        #endregion
        #region NumberAccountingDefault
        /// <summary>
        /// The default and regional accounting commands are six separate fields, one per getter.
        /// </summary>
        public ICommand NumberAccountingDefault {
            get { return numberAccountingDefault; }
        }
        #endregion
        #region NumberAccountingUS
        public ICommand NumberAccountingUS {
            get { return numberAccountingUS; }
        }
        #endregion
        #region NumberAccountingUK
        public ICommand NumberAccountingUK {
            get { return numberAccountingUK; }
        }
        #endregion
        #region NumberAccountingEuro
        public ICommand NumberAccountingEuro {
            get { return numberAccountingEuro; }
        }
        #endregion
        #region NumberAccountingPRC
        /// <summary>
        /// Like its neighbours, this returns only its own field and takes no region argument.
        /// </summary>
        public ICommand NumberAccountingPRC {
            get { return numberAccountingPRC; }
        }
        #endregion
        #region NumberAccountingSwiss
        public ICommand NumberAccountingSwiss {
            get { return numberAccountingSwiss; }
        }
        #endregion
        #region NumberPercent
        /// <summary>
        /// NumberPercent and NumberAccounting are independent of the accounting group and its
        /// regional variants.
        /// </summary>
        public ICommand NumberPercent {
            get { return numberPercent; }
        }
        #endregion
        #region NumberAccounting
        public ICommand NumberAccounting {
            get { return numberAccounting; }
        }
        #endregion
        #region NumberIncreaseDecimal
        /// <summary>
        /// Increase and decrease decimal are separate fields. No decimal count is tracked here.
        /// </summary>
        public ICommand NumberIncreaseDecimal {
            get { return numberIncreaseDecimal; }
        }
        #endregion
        #region NumberDecreaseDecimal
        public ICommand NumberDecreaseDecimal {
            get { return numberDecreaseDecimal; }
        }
        #endregion
        #region ConditionalFormattingCommandGroup
        /// <summary>
        /// The conditional formatting commands are nested as groups and leaves. Each group and each
        /// leaf has its own field, and these getters add no link between them.
        /// </summary>
        public ICommand ConditionalFormattingCommandGroup {
            get { return conditionalFormattingCommandGroup; }
        }
        #endregion
        #region ConditionalFormattingHighlightCellsCommandGroup
        public ICommand ConditionalFormattingHighlightCellsCommandGroup {
            get { return conditionalFormattingHighlightCellsCommandGroup; }
        }
        #endregion
        #region ConditionalFormattingGreaterThan
        /// <summary>
        /// The highlight-cells rules (greater than, less than, between, equal, text, date,
        /// duplicates) each return a distinct field.
        /// </summary>
        public ICommand ConditionalFormattingGreaterThan {
            get { return conditionalFormattingGreaterThan; }
        }
        #endregion
        #region ConditionalFormattingLessThan
        public ICommand ConditionalFormattingLessThan {
            get { return conditionalFormattingLessThan; }
        }
        #endregion
        #region ConditionalFormattingBetween
        public ICommand ConditionalFormattingBetween {
            get { return conditionalFormattingBetween; }
        }
        #endregion
        #region ConditionalFormattingEqual
        public ICommand ConditionalFormattingEqual {
            get { return conditionalFormattingEqual; }
        }
        #endregion
        #region ConditionalFormattingTextContains
        public ICommand ConditionalFormattingTextContains {
            get { return conditionalFormattingTextContains; }
        }
        #endregion
        #region ConditionalFormattingDateOccurring
        public ICommand ConditionalFormattingDateOccurring {
            get { return conditionalFormattingDateOccurring; }
        }
        #endregion
        #region ConditionalFormattingDuplicateValues
        public ICommand ConditionalFormattingDuplicateValues {
            get { return conditionalFormattingDuplicateValues; }
        }
        #endregion
        #region ConditionalFormattingTopBottomCommandGroup
        public ICommand ConditionalFormattingTopBottomCommandGroup {
            get { return conditionalFormattingTopBottomCommandGroup; }
        }
        #endregion
        #region ConditionalFormattingTop10Items
        /// <summary>
        /// The top/bottom commands are four independent getters. The numbers in their names are
        /// part of the names only, and nothing here reads them.
        /// </summary>
        public ICommand ConditionalFormattingTop10Items {
            get { return conditionalFormattingTop10Items; }
        }
        #endregion
        #region ConditionalFormattingTop10Percent
        public ICommand ConditionalFormattingTop10Percent {
            get { return conditionalFormattingTop10Percent; }
        }
        #endregion
        #region ConditionalFormattingBottom10Items
        public ICommand ConditionalFormattingBottom10Items {
            get { return conditionalFormattingBottom10Items; }
        }
        #endregion
        #region ConditionalFormattingBottom10Percent
        public ICommand ConditionalFormattingBottom10Percent {
            get { return conditionalFormattingBottom10Percent; }
        }
        #endregion
        #region ConditionalFormattingAboveAverage
        /// <summary>
        /// Above average and below average are separate fields, with the same read-only shape.
        /// </summary>
        public ICommand ConditionalFormattingAboveAverage {
            get { return conditionalFormattingAboveAverage; }
        }
        #endregion
        #region ConditionalFormattingBelowAverage
        public ICommand ConditionalFormattingBelowAverage {
            get { return conditionalFormattingBelowAverage; }
        }
        #endregion
        #region ConditionalFormattingDataBarsCommandGroup
        public ICommand ConditionalFormattingDataBarsCommandGroup {
            get { return conditionalFormattingDataBarsCommandGroup; }
        }
        #endregion
        #region ConditionalFormattingDataBarsGradientFillCommandGroup
        /// <summary>
        /// The data-bar commands are split into a gradient group and a solid group, each with six
        /// colour commands. Every one of them has its own field.
        /// </summary>
        public ICommand ConditionalFormattingDataBarsGradientFillCommandGroup {
            get { return conditionalFormattingDataBarsGradientFillCommandGroup; }
        }
        #endregion
        #region ConditionalFormattingDataBarGradientBlue
        public ICommand ConditionalFormattingDataBarGradientBlue {
            get { return conditionalFormattingDataBarGradientBlue; }
        }
        #endregion
        #region ConditionalFormattingDataBarGradientGreen
        public ICommand ConditionalFormattingDataBarGradientGreen {
            get { return conditionalFormattingDataBarGradientGreen; }
        }
        #endregion
        #region ConditionalFormattingDataBarGradientRed
        public ICommand ConditionalFormattingDataBarGradientRed {
            get { return conditionalFormattingDataBarGradientRed; }
        }
        #endregion
        #region ConditionalFormattingDataBarGradientOrange
        public ICommand ConditionalFormattingDataBarGradientOrange {
            get { return conditionalFormattingDataBarGradientOrange; }
        }
        #endregion
        #region ConditionalFormattingDataBarGradientLightBlue
        public ICommand ConditionalFormattingDataBarGradientLightBlue {
            get { return conditionalFormattingDataBarGradientLightBlue; }
        }
        #endregion
        #region ConditionalFormattingDataBarGradientPurple
        public ICommand ConditionalFormattingDataBarGradientPurple {
            get { return conditionalFormattingDataBarGradientPurple; }
        }
        #endregion
        #region ConditionalFormattingDataBarsSolidFillCommandGroup
        public ICommand ConditionalFormattingDataBarsSolidFillCommandGroup {
            get { return conditionalFormattingDataBarsSolidFillCommandGroup; }
        }
        #endregion
        #region ConditionalFormattingDataBarSolidBlue
        /// <summary>
        /// The solid colours mirror the gradient set, but the two sets share no instances.
        /// </summary>
        public ICommand ConditionalFormattingDataBarSolidBlue {
            get { return conditionalFormattingDataBarSolidBlue; }
        }
        #endregion
        #region ConditionalFormattingDataBarSolidGreen
        public ICommand ConditionalFormattingDataBarSolidGreen {
            get { return conditionalFormattingDataBarSolidGreen; }
        }
        #endregion
        #region ConditionalFormattingDataBarSolidRed
        public ICommand ConditionalFormattingDataBarSolidRed {
            get { return conditionalFormattingDataBarSolidRed; }
        }
        #endregion
        #region ConditionalFormattingDataBarSolidOrange
        public ICommand ConditionalFormattingDataBarSolidOrange {
            get { return conditionalFormattingDataBarSolidOrange; }
        }
        #endregion
        #region ConditionalFormattingDataBarSolidLightBlue
        public ICommand ConditionalFormattingDataBarSolidLightBlue {
            get { return conditionalFormattingDataBarSolidLightBlue; }
        }
        #endregion
        #region ConditionalFormattingDataBarSolidPurple
        public ICommand ConditionalFormattingDataBarSolidPurple {
            get { return conditionalFormattingDataBarSolidPurple; }
        }
        #endregion
        #region ConditionalFormattingColorScalesCommandGroup
        public ICommand ConditionalFormattingColorScalesCommandGroup {
            get { return conditionalFormattingColorScalesCommandGroup; }
        }
        #endregion
        #region ConditionalFormattingColorScaleGreenYellowRed
        /// <summary>
        /// Each colour-scale getter returns its own field. The order of colours in a name is only
        /// part of the name, as far as this class is concerned.
        /// </summary>
        public ICommand ConditionalFormattingColorScaleGreenYellowRed {
            get { return conditionalFormattingColorScaleGreenYellowRed; }
        }
        #endregion
        #region ConditionalFormattingColorScaleRedYellowGreen
        public ICommand ConditionalFormattingColorScaleRedYellowGreen {
            get { return conditionalFormattingColorScaleRedYellowGreen; }
        }
        #endregion
        #region ConditionalFormattingColorScaleGreenWhiteRed
        public ICommand ConditionalFormattingColorScaleGreenWhiteRed {
            get { return conditionalFormattingColorScaleGreenWhiteRed; }
        }
        #endregion
        #region ConditionalFormattingColorScaleRedWhiteGreen
        public ICommand ConditionalFormattingColorScaleRedWhiteGreen {
            get { return conditionalFormattingColorScaleRedWhiteGreen; }
        }
        #endregion
        #region ConditionalFormattingColorScaleBlueWhiteRed
        public ICommand ConditionalFormattingColorScaleBlueWhiteRed {
            get { return conditionalFormattingColorScaleBlueWhiteRed; }
        }
        #endregion
        #region ConditionalFormattingColorScaleRedWhiteBlue
        public ICommand ConditionalFormattingColorScaleRedWhiteBlue {
            get { return conditionalFormattingColorScaleRedWhiteBlue; }
        }
        #endregion
        #region ConditionalFormattingColorScaleWhiteRed
        public ICommand ConditionalFormattingColorScaleWhiteRed {
            get { return conditionalFormattingColorScaleWhiteRed; }
        }
        #endregion
        #region ConditionalFormattingColorScaleRedWhite
        public ICommand ConditionalFormattingColorScaleRedWhite {
            get { return conditionalFormattingColorScaleRedWhite; }
        }
        #endregion
        #region ConditionalFormattingColorScaleGreenWhite
        public ICommand ConditionalFormattingColorScaleGreenWhite {
            get { return conditionalFormattingColorScaleGreenWhite; }
        }
        #endregion
        #region ConditionalFormattingColorScaleWhiteGreen
        public ICommand ConditionalFormattingColorScaleWhiteGreen {
            get { return conditionalFormattingColorScaleWhiteGreen; }
        }
        #endregion
        #region ConditionalFormattingColorScaleGreenYellow
        public ICommand ConditionalFormattingColorScaleGreenYellow {
            get { return conditionalFormattingColorScaleGreenYellow; }
        }
        #endregion
        #region ConditionalFormattingColorScaleYellowGreen
        public ICommand ConditionalFormattingColorScaleYellowGreen {
            get { return conditionalFormattingColorScaleYellowGreen; }
        }
        #endregion
        #region ConditionalFormattingIconSetsCommandGroup
        public ICommand ConditionalFormattingIconSetsCommandGroup {
            get { return conditionalFormattingIconSetsCommandGroup; }
        }
        #endregion
        #region ConditionalFormattingIconSetsDirectionalCommandGroup
        /// <summary>
        /// The icon-set commands form nested groups (directional, shapes, indicators, ratings). A
        /// group's getter never returns one of its leaf commands.
        /// </summary>
        public ICommand ConditionalFormattingIconSetsDirectionalCommandGroup {
            get { return conditionalFormattingIconSetsDirectionalCommandGroup; }
        }
        #endregion
        #region ConditionalFormattingIconSetArrows3Colored
        public ICommand ConditionalFormattingIconSetArrows3Colored {
            get { return conditionalFormattingIconSetArrows3Colored; }
        }
        #endregion
        #region ConditionalFormattingIconSetArrows3Grayed
        public ICommand ConditionalFormattingIconSetArrows3Grayed {
            get { return conditionalFormattingIconSetArrows3Grayed; }
        }
        #endregion
        #region ConditionalFormattingIconSetArrows4Colored
        public ICommand ConditionalFormattingIconSetArrows4Colored {
            get { return conditionalFormattingIconSetArrows4Colored; }
        }
        #endregion
        #region ConditionalFormattingIconSetArrows4Grayed
        public ICommand ConditionalFormattingIconSetArrows4Grayed {
            get { return conditionalFormattingIconSetArrows4Grayed; }
        }
        #endregion
        #region ConditionalFormattingIconSetArrows5Colored
        public ICommand ConditionalFormattingIconSetArrows5Colored {
            get { return conditionalFormattingIconSetArrows5Colored; }
        }
        #endregion
        #region ConditionalFormattingIconSetArrows5Grayed
        public ICommand ConditionalFormattingIconSetArrows5Grayed {
            get { return conditionalFormattingIconSetArrows5Grayed; }
        }
        #endregion
        #region ConditionalFormattingIconSetTriangles3
        public ICommand ConditionalFormattingIconSetTriangles3 {
            get { return conditionalFormattingIconSetTriangles3; }
        }
        #endregion
        #region ConditionalFormattingIconSetsShapesCommandGroup
        public ICommand ConditionalFormattingIconSetsShapesCommandGroup {
            get { return conditionalFormattingIconSetsShapesCommandGroup; }
        }
        #endregion
        #region ConditionalFormattingIconSetTrafficLights3
        /// <summary>
        /// The shapes-group leaves follow the same one-field-per-getter rule as the directional
        /// ones.
        /// </summary>
        public ICommand ConditionalFormattingIconSetTrafficLights3 {
            get { return conditionalFormattingIconSetTrafficLights3; }
        }
        #endregion
        #region ConditionalFormattingIconSetTrafficLights3Rimmed
        public ICommand ConditionalFormattingIconSetTrafficLights3Rimmed {
            get { return conditionalFormattingIconSetTrafficLights3Rimmed; }
        }
        #endregion
        #region ConditionalFormattingIconSetTrafficLights4
        public ICommand ConditionalFormattingIconSetTrafficLights4 {
            get { return conditionalFormattingIconSetTrafficLights4; }
        }
        #endregion
        #region ConditionalFormattingIconSetSigns3
        public ICommand ConditionalFormattingIconSetSigns3 {
            get { return conditionalFormattingIconSetSigns3; }
        }
        #endregion
        #region ConditionalFormattingIconSetRedToBlack
        public ICommand ConditionalFormattingIconSetRedToBlack {
            get { return conditionalFormattingIconSetRedToBlack; }
        }
        #endregion
        #region ConditionalFormattingIconSetsIndicatorsCommandGroup
        public ICommand ConditionalFormattingIconSetsIndicatorsCommandGroup {
            get { return conditionalFormattingIconSetsIndicatorsCommandGroup; }
        }
        #endregion
        #region ConditionalFormattingIconSetSymbols3Circled
        public ICommand ConditionalFormattingIconSetSymbols3Circled {
            get { return conditionalFormattingIconSetSymbols3Circled; }
        }
        #endregion
        #region ConditionalFormattingIconSetSymbols3
        public ICommand ConditionalFormattingIconSetSymbols3 {
            get { return conditionalFormattingIconSetSymbols3; }
        }
        #endregion
        #region ConditionalFormattingIconSetFlags3
        public ICommand ConditionalFormattingIconSetFlags3 {
            get { return conditionalFormattingIconSetFlags3; }
        }
        #endregion
        #region ConditionalFormattingIconSetsRatingsCommandGroup
        public ICommand ConditionalFormattingIconSetsRatingsCommandGroup {
            get { return conditionalFormattingIconSetsRatingsCommandGroup; }
        }
        #endregion
        #region ConditionalFormattingIconSetStars3
        /// <summary>
        /// The ratings-group leaves follow the same pattern. Nothing here inspects the numbers in
        /// their names.
        /// </summary>
        public ICommand ConditionalFormattingIconSetStars3 {
            get { return conditionalFormattingIconSetStars3; }
        }
        #endregion
        #region ConditionalFormattingIconSetRatings4
        public ICommand ConditionalFormattingIconSetRatings4 {
            get { return conditionalFormattingIconSetRatings4; }
        }
        #endregion
        #region ConditionalFormattingIconSetRatings5
        public ICommand ConditionalFormattingIconSetRatings5 {
            get { return conditionalFormattingIconSetRatings5; }
        }
        #endregion
        #region ConditionalFormattingIconSetQuarters5
        public ICommand ConditionalFormattingIconSetQuarters5 {
            get { return conditionalFormattingIconSetQuarters5; }
        }
        #endregion
        #region ConditionalFormattingIconSetBoxes5
        public ICommand ConditionalFormattingIconSetBoxes5 {
            get { return conditionalFormattingIconSetBoxes5; }
        }
        #endregion
        #region NewConditionalFormattingRule
        /// <summary>
        /// The new-rule command sits outside the icon, colour and bar groups and has its own field.
        /// </summary>
        public ICommand NewConditionalFormattingRule {
            get { return newConditionalFormattingRule; }
        }
        #endregion
        #region ConditionalFormattingRemoveCommandGroup
        public ICommand ConditionalFormattingRemoveCommandGroup {
            get { return conditionalFormattingRemoveCommandGroup; }
        }
        #endregion
        #region ConditionalFormattingRemoveFromSheet
        /// <summary>
        /// The remove-from-sheet and remove commands are separate objects under their own group
        /// field.
        /// </summary>
        public ICommand ConditionalFormattingRemoveFromSheet {
            get { return conditionalFormattingRemoveFromSheet; }
        }
        #endregion
        #region ConditionalFormattingRemove
        public ICommand ConditionalFormattingRemove {
            get { return conditionalFormattingRemove; }
        }
        #endregion
        #region ConditionalFormattingRulesManager
        /// <summary>
        /// A pass-through like every other getter here. Reading it opens nothing.
        /// </summary>
        public ICommand ConditionalFormattingRulesManager {
            get { return conditionalFormattingRulesManager; }
        }
        #endregion
        #region FormatAsTable
        public ICommand FormatAsTable {
            get { return formatAsTable; }
        }
        #endregion
        #region CellStyle
        public ICommand CellStyle {
            get { return cellStyle; }
        }
        #endregion
        #region InsertCellsCommandGroup
        /// <summary>
        /// The insert group and each insert command have separate fields. Sheet-level and
        /// table-level inserts never share an instance.
        /// </summary>
        public ICommand InsertCellsCommandGroup {
            get { return insertCellsCommandGroup; }
        }
        #endregion
        #region InsertSheetRows
        public ICommand InsertSheetRows {
            get { return insertSheetRows; }
        }
        #endregion
        #region InsertSheetColumns
        public ICommand InsertSheetColumns {
            get { return insertSheetColumns; }
        }
        #endregion
        #region InsertTableRowsAbove
        /// <summary>
        /// The table-row and table-column inserts are four independent getters, distinct from the
        /// sheet row and column inserts above.
        /// </summary>
        public ICommand InsertTableRowsAbove {
            get { return insertTableRowsAbove; }
        }
        #endregion
        #region InsertTableRowBelow
        public ICommand InsertTableRowBelow {
            get { return insertTableRowBelow; }
        }
        #endregion
        #region InsertTableColumnsToTheLeft
        public ICommand InsertTableColumnsToTheLeft {
            get { return insertTableColumnsToTheLeft; }
        }
        #endregion
        #region InsertTableColumnToTheRight
        public ICommand InsertTableColumnToTheRight {
            get { return insertTableColumnToTheRight; }
        }
        #endregion
        #region InsertSheet
        public ICommand InsertSheet {
            get { return insertSheet; }
        }
        #endregion
        #region RemoveCellsCommandGroup
        /// <summary>
        /// The remove commands mirror the insert set, with one field per getter and a group field
        /// of their own.
        /// </summary>
        public ICommand RemoveCellsCommandGroup {
            get { return removeCellsCommandGroup; }
        }
        #endregion
        #region RemoveSheetRows
        public ICommand RemoveSheetRows {
            get { return removeSheetRows; }
        }
        #endregion
        #region RemoveSheetColumns
        public ICommand RemoveSheetColumns {
            get { return removeSheetColumns; }
        }
        #endregion
        #region RemoveTableRows
        public ICommand RemoveTableRows {
            get { return removeTableRows; }
        }
        #endregion
        #region RemoveTableColumns
        public ICommand RemoveTableColumns {
            get { return removeTableColumns; }
        }
        #endregion
        #region RemoveSheet
        public ICommand RemoveSheet {
            get { return removeSheet; }
        }
        #endregion
        #region FormatCommandGroup
        /// <summary>
        /// The format group has its own field. The row and column sizing commands under it do not
        /// refer back to it.
        /// </summary>
        public ICommand FormatCommandGroup {
            get { return formatCommandGroup; }
        }
        #endregion
        #region RowHeight
        public ICommand RowHeight {
            get { return rowHeight; }
        }
        #endregion
        #region AutoFitRowHeight
        /// <summary>
        /// The auto-fit commands are separate from the explicit height and width commands.
        /// </summary>
        public ICommand AutoFitRowHeight {
            get { return autoFitRowHeight; }
        }
        #endregion
        #region ColumnWidth
        public ICommand ColumnWidth {
            get { return columnWidth; }
        }
        #endregion
        #region AutoFitColumnWidth
        public ICommand AutoFitColumnWidth {
            get { return autoFitColumnWidth; }
        }
        #endregion
        #region DefaultColumnWidth
        public ICommand DefaultColumnWidth {
            get { return defaultColumnWidth; }
        }
        #endregion
        #region HideAndUnhideCommandGroup
        /// <summary>
        /// Each hide command and each unhide command has its own field. Hide and unhide are not one
        /// toggled object.
        /// </summary>
        public ICommand HideAndUnhideCommandGroup {
            get { return hideAndUnhideCommandGroup; }
        }
        #endregion
        #region HideRows
        public ICommand HideRows {
            get { return hideRows; }
        }
        #endregion
        #region HideColumns
        public ICommand HideColumns {
            get { return hideColumns; }
        }
        #endregion
        #region HideSheet
        public ICommand HideSheet {
            get { return hideSheet; }
        }
        #endregion
        #region UnhideRows
        public ICommand UnhideRows {
            get { return unhideRows; }
        }
        #endregion
        #region UnhideColumns
        public ICommand UnhideColumns {
            get { return unhideColumns; }
        }
        #endregion
        #region UnhideSheet
        public ICommand UnhideSheet {
            get { return unhideSheet; }
        }
        #endregion
        #region RenameSheet
        /// <summary>
        /// The sheet commands rename, move-or-copy and tab colour are independent getters.
        /// </summary>
        public ICommand RenameSheet {
            get { return renameSheet; }
        }
        #endregion
        #region MoveOrCopySheet
        public ICommand MoveOrCopySheet {
            get { return moveOrCopySheet; }
        }
        #endregion
        #region TabColor
        public ICommand TabColor {
            get { return tabColor; }
        }
        #endregion
        #region ProtectSheet
        /// <summary>
        /// The protection command and the cell-locked command are separate fields. This getter
        /// reads only its own.
        /// </summary>
        public ICommand ProtectSheet {
            get { return protectSheet; }
        }
        #endregion
        #region CellLocked
        public ICommand CellLocked {
            get { return cellLocked; }
        }
        #endregion
        #region Cells
        public ICommand Cells {
            get { return cells; }
        }
        #endregion
        #region AutoSumCommandGroup
        /// <summary>
        /// The auto-sum group is its own command. The five insert-function commands under it each
        /// have a separate field.
        /// </summary>
        public ICommand AutoSumCommandGroup {
            get { return autoSumCommandGroup; }
        }
        #endregion
        #region FunctionsInsertSum
        public ICommand FunctionsInsertSum {
            get { return functionsInsertSum; }
        }
        #endregion
        #region FunctionsInsertAverage
        public ICommand FunctionsInsertAverage {
            get { return functionsInsertAverage; }
        }
        #endregion
        #region FunctionsInsertCountNumbers
        public ICommand FunctionsInsertCountNumbers {
            get { return functionsInsertCountNumbers; }
        }
        #endregion
        #region FunctionsInsertMax
        public ICommand FunctionsInsertMax {
            get { return functionsInsertMax; }
        }
        #endregion
        #region FunctionsInsertMin
        public ICommand FunctionsInsertMin {
            get { return functionsInsertMin; }
        }
        #endregion
        #region FillCommandGroup
        /// <summary>
        /// The fill group and the four directional fill commands are five distinct fields.
        /// </summary>
        public ICommand FillCommandGroup {
            get { return fillCommandGroup; }
        }
        #endregion
        #region FillDown
        public ICommand FillDown {
            get { return fillDown; }
        }
        #endregion
        #region FillRight
        public ICommand FillRight {
            get { return fillRight; }
        }
        #endregion
        #region FillUp
        public ICommand FillUp {
            get { return fillUp; }
        }
        #endregion
        #region FillLeft
        public ICommand FillLeft {
            get { return fillLeft; }
        }
        #endregion
        #region ClearCommandGroup
        /// <summary>
        /// The clear group and its clear commands each return their own field. Clear hyperlinks and
        /// remove hyperlinks are two different objects.
        /// </summary>
        public ICommand ClearCommandGroup {
            get { return clearCommandGroup; }
        }
        #endregion
        #region ClearAll
        public ICommand ClearAll {
            get { return clearAll; }
        }
        #endregion
        #region ClearFormatting
        public ICommand ClearFormatting {
            get { return clearFormatting; }
        }
        #endregion
        #region ClearContents
        public ICommand ClearContents {
            get { return clearContents; }
        }
        #endregion
        #region ClearComments
        public ICommand ClearComments {
            get { return clearComments; }
        }
        #endregion
        #region ClearHyperlinks
        public ICommand ClearHyperlinks {
            get { return clearHyperlinks; }
        }
        #endregion
        #region RemoveHyperlinks
        public ICommand RemoveHyperlinks {
            get { return removeHyperlinks; }
        }
        #endregion
        #region SortAndFilterCommandGroup
        /// <summary>
        /// The sort and filter commands follow the same read-only, no-notification rule, so their
        /// fields must be set before binding.
        /// </summary>
        public ICommand SortAndFilterCommandGroup {
            get { return sortAndFilterCommandGroup; }
        }
        #endregion
        #region DataSortAscending
        public ICommand DataSortAscending {
            get { return dataSortAscending; }
        }
        #endregion
        #region DataSortDescending
        public ICommand DataSortDescending {
            get { return dataSortDescending; }
        }
        #endregion
        #region DataFilterToggle
        public ICommand DataFilterToggle {
            get { return dataFilterToggle; }
        }
        #endregion
        #region DataFilterClear
        public ICommand DataFilterClear {
            get { return dataFilterClear; }
        }
        #endregion
        #region DataFilterReApply
        public ICommand DataFilterReApply {
            get { return dataFilterReApply; }
        }
        #endregion
        #region FindAndSelectCommandGroup
        /// <summary>
        /// The find-and-select group and its find, replace and select commands each use their own
        /// field.
        /// </summary>
        public ICommand FindAndSelectCommandGroup {
            get { return findAndSelectCommandGroup; }
        }
        #endregion
        #region Find
        public ICommand Find {
            get { return find; }
        }
        #endregion
        #region Replace
        public ICommand Replace {
            get { return replace; }
        }
        #endregion
        #region SelectFormulas
        public ICommand SelectFormulas {
            get { return selectFormulas; }
        }
        #endregion
        #region SelectComments
        public ICommand SelectComments {
            get { return selectComments; }
        }
        #endregion
        #region SelectConditionalFormatting
        public ICommand SelectConditionalFormatting {
            get { return selectConditionalFormatting; }
        }
        #endregion
        #region SelectConstants
        public ICommand SelectConstants {
            get { return selectConstants; }
        }
        #endregion
        #region SelectDataValidation
        public ICommand SelectDataValidation {
            get { return selectDataValidation; }
        }
        #endregion
        #region InsertPivotTable
        /// <summary>
        /// The pivot table and table inserts are separate from the tool groups at the top of the
        /// class, even though the names are related.
        /// </summary>
        public ICommand InsertPivotTable {
            get { return insertPivotTable; }
        }
        #endregion
        #region InsertTable
        public ICommand InsertTable {
            get { return insertTable; }
        }
        #endregion
        #region InsertChartColumnCommandGroup
        /// <summary>
        /// The column chart commands nest a 2D group and a 3D group under one top-level group, and
        /// each level returns a different field.
        /// </summary>
        public ICommand InsertChartColumnCommandGroup {
            get { return insertChartColumnCommandGroup; }
        }
        #endregion
        #region InsertChartColumn2DCommandGroup
        public ICommand InsertChartColumn2DCommandGroup {
            get { return insertChartColumn2DCommandGroup; }
        }
        #endregion
        #region InsertChartColumnClustered2D
        public ICommand InsertChartColumnClustered2D {
            get { return insertChartColumnClustered2D; }
        }
        #endregion
        #region InsertChartColumnStacked2D
        public ICommand InsertChartColumnStacked2D {
            get { return insertChartColumnStacked2D; }
        }
        #endregion
        #region InsertChartColumnPercentStacked2D
        public ICommand InsertChartColumnPercentStacked2D {
            get { return insertChartColumnPercentStacked2D; }
        }
        #endregion
        #region InsertChartColumn3DCommandGroup
        public ICommand InsertChartColumn3DCommandGroup {
            get { return insertChartColumn3DCommandGroup; }
        }
        #endregion
        #region InsertChartColumnClustered3D
        public ICommand InsertChartColumnClustered3D {
            get { return insertChartColumnClustered3D; }
        }
        #endregion
        #region InsertChartColumnStacked3D
        public ICommand InsertChartColumnStacked3D {
            get { return insertChartColumnStacked3D; }
        }
        #endregion
        #region InsertChartColumnPercentStacked3D
        public ICommand InsertChartColumnPercentStacked3D {
            get { return insertChartColumnPercentStacked3D; }
        }
        #endregion
        #region InsertChartColumn3D
        public ICommand InsertChartColumn3D {
            get { return insertChartColumn3D; }
        }
        #endregion
        #region InsertChartCylinderCommandGroup
        /// <summary>
        /// The cylinder commands copy the column chart layout, with a group and four leaves, each
        /// its own field.
        /// </summary>
        public ICommand InsertChartCylinderCommandGroup {
            get { return insertChartCylinderCommandGroup; }
        }
        #endregion
        #region InsertChartCylinderClustered
        public ICommand InsertChartCylinderClustered {
            get { return insertChartCylinderClustered; }
        }
        #endregion
        #region InsertChartCylinderStacked
        public ICommand InsertChartCylinderStacked {
            get { return insertChartCylinderStacked; }
        }
        #endregion
        #region InsertChartCylinderPercentStacked
        public ICommand InsertChartCylinderPercentStacked {
            get { return insertChartCylinderPercentStacked; }
        }
        #endregion
        #region InsertChartCylinder
        public ICommand InsertChartCylinder {
            get { return insertChartCylinder; }
        }
        #endregion
        #region InsertChartConeCommandGroup
        /// <summary>
        /// The cone commands follow the same group-and-leaf layout. Each getter returns only its
        /// own field.
        /// </summary>
        public ICommand InsertChartConeCommandGroup {
            get { return insertChartConeCommandGroup; }
        }
        #endregion
        #region InsertChartConeClustered
        public ICommand InsertChartConeClustered {
            get { return insertChartConeClustered; }
        }
        #endregion
        #region InsertChartConeStacked
        public ICommand InsertChartConeStacked {
            get { return insertChartConeStacked; }
        }
        #endregion
        #region InsertChartConePercentStacked
        public ICommand InsertChartConePercentStacked {
            get { return insertChartConePercentStacked; }
        }
        #endregion
        #region InsertChartCone
        /// <summary>
        /// The last getter in the list, with the same shape as the rest. Its command must already
        /// be in its field before any view binds to this path.
        /// </summary>
        public ICommand InsertChartCone {
            get { return insertChartCone; }
        }
        #endregion
    }
}
