/* Stand-in anchors for engine namespaces that the library imports but takes no type from: one internal
   type in each, so that the using directive resolves while nothing new enters name lookup. */
namespace DevExpress.Data {
	static class NamespaceAnchor {
	}
}
namespace DevExpress.Data.Helpers {
	static class NamespaceAnchor {
	}
}
namespace DevExpress.Internal {
	static class NamespaceAnchor {
	}
}
namespace DevExpress.Office.Commands {
	static class NamespaceAnchor {
	}
}
namespace DevExpress.Office.PInvoke {
	static class NamespaceAnchor {
	}
}
namespace DevExpress.Spreadsheet.Commands.DataSource {
	static class NamespaceAnchor {
	}
}
namespace DevExpress.Spreadsheet.Forms {
	static class NamespaceAnchor {
	}
}
namespace DevExpress.SyvoRia.Forms.Parameters {
	static class NamespaceAnchor {
	}
}
namespace DevExpress.SyvoRia.Forms.Strings {
	static class NamespaceAnchor {
	}
}
namespace DevExpress.SyvoRia.HistoryNotifications {
	static class NamespaceAnchor {
	}
}
namespace DevExpress.SyvoRia.Printing {
	static class NamespaceAnchor {
	}
}
namespace DevExpress.SyvoRia.Utils {
	static class NamespaceAnchor {
	}
}
namespace DevExpress.Utils.UI {
	static class NamespaceAnchor {
	}
}
