/* Stand-in for the engine's drawing types (DevExpress.Office.Drawing). */
namespace DevExpress.Office.Drawing {
	public class FontInfo {
		public System.Drawing.Font Font { get; set; }
	}
}
