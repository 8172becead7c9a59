namespace DevExpress.Garsator.Spreadsheet.Internal {
	public delegate void CollapsedChangedEventHandler(object sender, CollapsedChangedEventArgs e);
}
