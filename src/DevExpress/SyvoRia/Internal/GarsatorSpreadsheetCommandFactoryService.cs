/*
 * Creates spreadsheet commands by reflection for the WPF control. Constructor lookup first applies
 * the base factory's rules. Only when those find nothing does it fall back to a constructor that
 * takes a single SpreadsheetControl. The constructor table is the base one, unchanged.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Automation.Peers;
using System.Reflection;
using DevExpress.Garsator.Spreadsheet;

using DevExpress.SyvoRia.Commands;
using DevExpress.Office;
using DevExpress.Office.History;
using DevExpress.Office.Services;
using DevExpress.Office.Utils;
using DevExpress.XtraPrinting;
using DevExpress.Office.Printing;
using DevExpress.Office.Drawing;
using DevExpress.Office.Layout;
using DevExpress.Office.Commands;
using DevExpress.Office.Model;
using DevExpress.SyvoRia.Layout;
using DevExpress.SyvoRia;
using DevExpress.SyvoRia.Services.Implementation;
using DevExpress.Office.Internal;
using Timer = System.Windows.Threading.DispatcherTimer;
using Color = System.Drawing.Color;
using DevExpress.Garsator.Charts;
namespace DevExpress.SyvoRia.Internal {
	#region GarsatorSpreadsheetCommandFactoryService
	public class GarsatorSpreadsheetCommandFactoryService : Services.Implementation.SpreadsheetCommandFactoryService {
		public GarsatorSpreadsheetCommandFactoryService(ISpreadsheetControl control)
			: base(control) {
		}
		protected internal override ConstructorInfo GetConstructorInfo(Type commandType) {
			ConstructorInfo constructor = base.GetConstructorInfo(commandType);
			// A null from the base means none of its known signatures matched, so the
			// one-parameter signature is tried. The result stays null if that constructor is
			// missing too.
			if (constructor == null)
				constructor = commandType.GetConstructor(controlConstructorParameters);
			return constructor;
		}
		protected internal override void PopulateConstructorTable(SpreadsheetCommandConstructorTable table) {
			base.PopulateConstructorTable(table);
		}
		/// <summary>
		/// Signature used by GetConstructor: exactly one SpreadsheetControl parameter.
		/// </summary>
		static readonly Type[] controlConstructorParameters = new Type[] { typeof(SpreadsheetControl) };
	}
	#endregion
}
