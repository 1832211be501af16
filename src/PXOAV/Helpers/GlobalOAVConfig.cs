/*
 * Keeps the Settings/Suffix Key/Value pairs from the pattern settings in one static instance, and
 * joins a caller's prefix with the suffix for a key; DktOAVParameters only pairs a loaded instance
 * with an element node.
 */
using System.Collections.Generic;
using System.Xml;

namespace PuntoExe.Patterns.PXOAV.Helpers {
	public class GlobalOAVConfig {
		public static GlobalOAVConfig Config { get; private set; }
		private Dictionary<string, string> m_Suffixes = new Dictionary<string, string>();

		public static void FromXml(PXOAVSettings settings) {
			// Each load replaces Config, so suffixes from an earlier load do not carry over, and a
			// repeated Key keeps its last Value.
			Config = new GlobalOAVConfig();
			foreach (XmlElement suffix in settings.ToXmlDocument().SelectNodes("Settings/Suffix"))
				Config.m_Suffixes[suffix.GetAttribute("Key")] = suffix.GetAttribute("Value");
		}

		public string Suffix(string key, string prefix) {
			// An unknown key throws KeyNotFoundException; prefix "Cus" with Key
			// DefinitionAttributes mapped to "Grp" gives "CusGrp".
			return prefix + m_Suffixes[key];
		}
	}

	public class DktOAVParameters {
		public DktOAVParameters(PXOAVInstance model, XmlNode elementNode) {
			Model = model;
			ElementNode = elementNode;
		}
		public PXOAVInstance Model { get; private set; }
		public XmlNode ElementNode { get; private set; }
	}
}
