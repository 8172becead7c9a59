/*
 * WPF touch contract where a client receives manipulation start, delta and tap callbacks, and
 * answers whether to rotate or to process a gesture.
 */
using System.Windows;
using System.Windows.Input;
namespace DevExpress.Garsator.Spreadsheet.Internal {
	public enum ManipulationTypes {
		None,
		HorizontalPan,
		VerticalPan,
		Zoom,
		Rotate
	}
	public interface IGestureClient {
		void OnManipulationStarting(System.Windows.Input.ManipulationStartingEventArgs e);
		void OnManipulationStarted(System.Windows.Input.ManipulationStartedEventArgs e);
		/// <summary>
		/// The delta callback also gets a ManipulationTypes kind beside the raw event.
		/// </summary>
		void OnManipulationDelta(System.Windows.Input.ManipulationDeltaEventArgs e, ManipulationTypes type);
		bool ShouldRotate(System.Windows.Input.ManipulationDeltaEventArgs e);
		bool ShouldProcessGesture(TouchEventArgs e);
		void OnTap(TouchEventArgs e);
	}
}
