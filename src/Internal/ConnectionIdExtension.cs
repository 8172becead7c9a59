/*
 * Hands an element of a plain XAML file (one without x:Class) to the IComponentConnector of the
 * component that loads the file, under the connection id the component's own Connect method expects,
 * as the markup compiler's connection ids would for a file with x:Class. Used as the value of an
 * element's Tag, which it leaves empty.
 */
using System;
using System.Windows.Markup;
using System.Xaml;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class ConnectionIdExtension : MarkupExtension {
		public ConnectionIdExtension(int connectionId) {
			ConnectionId = connectionId;
		}
		public int ConnectionId { get; set; }
		public override object ProvideValue(IServiceProvider serviceProvider) {
			IRootObjectProvider root = (IRootObjectProvider)serviceProvider.GetService(typeof(IRootObjectProvider));
			IProvideValueTarget target = (IProvideValueTarget)serviceProvider.GetService(typeof(IProvideValueTarget));
			IComponentConnector connector = root != null ? root.RootObject as IComponentConnector : null;
			if (connector != null && target != null)
				connector.Connect(ConnectionId, target.TargetObject);
			return null;
		}
	}
}
