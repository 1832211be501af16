// Stand-in for PuntoExe's PXTools library, which cannot be had here.
using System.Xml;

namespace PuntoExe.Patterns.PXTools.Helper {
	public static class GlobalConfigGeneral {
		public static XmlDocument Settings { get; private set; }
		public static void FromXml(XmlDocument xml) {
			Settings = xml;
		}
	}
}
