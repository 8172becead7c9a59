/*
 * Description attribute whose text is looked up lazily in resources, with the constructor argument
 * as the key.
 */
using System;
using System.ComponentModel;
using System.Resources;
[AttributeUsage(AttributeTargets.All)]
class DevExpressGarsatorSpreadsheetLocalizedDescriptionAttribute : DescriptionAttribute {
	static ResourceManager rm;
	bool loaded;
	public DevExpressGarsatorSpreadsheetLocalizedDescriptionAttribute(string name) : base(name) { }
	public override string Description {
		get {
			if (!loaded) {
				loaded = true;
				// One ResourceManager is shared by all instances. It is created under a lock with
				// a second null check, so that concurrent first reads create only one.
				if (rm == null) {
					lock (typeof(DevExpressGarsatorSpreadsheetLocalizedDescriptionAttribute)) {
						if (rm == null) {
							rm = new ResourceManager("DevExpress.Garsator.Spreadsheet.Descriptions", typeof(DevExpressGarsatorSpreadsheetLocalizedDescriptionAttribute).Assembly);
						}
					}
				}
				// This runs once per instance. A missing key sets the description to null.
				DescriptionValue = rm.GetString(base.Description);
			}
			return base.Description;
		}
	}
}
