// Stand-in for the GeneXus SDK and its DKT template engine, the host that loads this pattern and cannot be had here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Artech.Architecture.Common.Objects;

namespace Artech.TemplateEngine {
	public class Template {
		public void Write(TextWriter writer, object value) {
			writer.Write(value);
		}
	}

	public interface ITemplateInterface {
		PropertyTable PropertiesObject { get; set; }
		void RenderCode(TextWriter writer);
	}

	public interface ITemplateInfoInterface {
	}

	public interface IMainTemplateInterface {
	}

	public class PropertyTable {
		private Dictionary<string, object> m_Values = new Dictionary<string, object>();
		public List<PropertySpec> Properties = new List<PropertySpec>();
		public object this[string name] {
			get {
				m_Values.TryGetValue(name, out object value);
				return value;
			}
			set {
				m_Values[name] = value;
			}
		}
	}

	public class PropertySpec {
		public PropertySpec(string name, Type type, string category, string description) {
		}
	}
}

namespace Artech.Architecture.Common.Objects {
	public class KBObject {
	}

	public class KBObjectPart {
		private XmlDocument m_Xml;
		public KBObjectPart(XmlDocument xml) {
			m_Xml = xml;
		}
		public XmlDocument ToXmlDocument() {
			return m_Xml;
		}
	}

	public class KBModel {
		public XmlDocument PatternSettings { get; set; }
	}
}

namespace Artech.Packages.Patterns.Objects {
	public class PatternInstance {
		public KBModel Model { get; set; }
		public KBObjectPart PatternPart { get; set; }
	}

	public class PatternInstanceElement {
		public string InternalPath { get; set; }
	}
}

namespace Artech.Genexus.Common {
	public static class PartType {
		public const string GroupStructure = "GroupStructure";
	}
}

namespace Artech.Helper {
}

namespace Artech.Udm.Framework {
}
