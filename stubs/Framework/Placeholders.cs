/* Stand-in for framework namespaces that src/ imports but takes no type from: one placeholder type
 * in each, so that the namespace exists for the referencing assembly. */
namespace DevExpress.Garsator.Core.Commands {
	static class NamespacePlaceholder {
	}
}
namespace DevExpress.Garsator.Bars.Internal {
	static class NamespacePlaceholder {
	}
}
namespace DevExpress.Garsator.Bars.Native {
	static class NamespacePlaceholder {
	}
}
namespace DevExpress.Garsator.Editors.Internal {
	static class NamespacePlaceholder {
	}
}
namespace DevExpress.Garsator.Editors.Validation {
	static class NamespacePlaceholder {
	}
}
namespace DevExpress.Garsator.NavBar {
	static class NamespacePlaceholder {
	}
}
namespace DevExpress.Mvvm.DataAnnotations {
	static class NamespacePlaceholder {
	}
}
namespace DevExpress.Mvvm.POCO {
	static class NamespacePlaceholder {
	}
}
