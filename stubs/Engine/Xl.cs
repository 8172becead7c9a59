/* Stand-in for the engine's export enums (DevExpress.Export.Xl): the values src/ reads. */
namespace DevExpress.Export.Xl {
	public enum XlBorderLineStyle {
		None,
		Thin,
		Medium,
		Dashed,
		Dotted,
		Thick,
		Double,
		Hair,
		MediumDashed,
		DashDot,
		MediumDashDot,
		DashDotDot,
		MediumDashDotDot,
		SlantDashDot
	}
	public enum XlHorizontalAlignment {
		General,
		Left,
		Center,
		Right,
		Fill,
		Justify,
		CenterContinuous,
		Distributed
	}
	public enum XlVerticalAlignment {
		Top,
		Center,
		Bottom,
		Justify,
		Distributed
	}
	public enum XlPatternType {
		None,
		Solid,
		MediumGray,
		DarkGray,
		LightGray,
		DarkHorizontal,
		DarkVertical,
		DarkDown,
		DarkUp,
		DarkGrid,
		DarkTrellis,
		LightHorizontal,
		LightVertical,
		LightDown,
		LightUp,
		LightGrid,
		LightTrellis,
		Gray125,
		Gray0625
	}
	public enum XlUnderlineType {
		None,
		Single,
		Double,
		SingleAccounting,
		DoubleAccounting
	}
}
