/*
 * Turns a pattern instance's XML into typed objects: Load wraps the Definition element and each of
 * its Attribute children, indexing the attribute wrappers by node, and GetElement resolves an
 * element's XPath against that same document to find its wrapper. PXOAVSettings exposes the
 * model's settings document.
 */
using System.Collections.Generic;
using System.Xml;
using Artech.Architecture.Common.Objects;
using Artech.Packages.Patterns.Objects;

namespace PuntoExe.Patterns.PXOAV {
	public class PXOAVInstance {
		private XmlDocument m_Xml;
		/// <summary>
		/// Keys compare by node identity, since XmlNode does not override Equals, so only nodes
		/// taken from m_Xml itself find an entry.
		/// </summary>
		private Dictionary<XmlNode, object> m_Elements = new Dictionary<XmlNode, object>();
		public DefinitionElement Definition { get; private set; }

		public static PXOAVInstance Load(PatternInstance instance) {
			PXOAVInstance model = new PXOAVInstance();
			model.m_Xml = instance.PatternPart.ToXmlDocument();
			// The path is relative to the document, so the root must be Instance; a missing
			// Definition leaves definition null and the next line throws.
			XmlElement definition = (XmlElement)model.m_Xml.SelectSingleNode("Instance/Definition");
			model.Definition = new DefinitionElement(definition);
			foreach (XmlElement attribute in definition.SelectNodes("Attribute"))
				model.m_Elements[attribute] = new AttributeElement(attribute);
			return model;
		}

		public T GetElement<T>(PatternInstanceElement element) {
			// For "/Instance/Definition/Attribute[2]" this finds the second Attribute's wrapper; a
			// path matching nothing passes null and the dictionary throws, and so does a matched
			// node that was not indexed.
			return (T)m_Elements[m_Xml.SelectSingleNode(element.InternalPath)];
		}
	}

	public class DefinitionElement {
		public DefinitionElement(XmlElement node) {
			AttributesPrefix = node.GetAttribute("AttributesPrefix");
		}
		public string AttributesPrefix { get; private set; }
	}

	public class AttributeElement {
		public AttributeElement(XmlElement node) {
			Name = new AttributeReference(node.GetAttribute("Name"));
			Description = new AttributeReference(node.GetAttribute("Description"));
		}
		public AttributeReference Name { get; private set; }
		public AttributeReference Description { get; private set; }
	}

	public class AttributeReference {
		public AttributeReference(string name) {
			Name = name;
		}
		public string Name { get; private set; }
	}

	public class PXOAVSettings {
		private XmlDocument m_Xml;

		public static PXOAVSettings Get(KBModel model) {
			PXOAVSettings settings = new PXOAVSettings();
			settings.m_Xml = model.PatternSettings;
			return settings;
		}

		public XmlDocument ToXmlDocument() {
			return m_Xml;
		}
	}
}
