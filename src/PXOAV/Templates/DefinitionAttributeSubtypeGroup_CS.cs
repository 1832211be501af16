/*
 * Produces a GroupStructure part that declares two subtypes, each named with a configured prefix:
 * one over the element's name attribute and one over its description attribute. The four context
 * values live in a per-instance PropertyTable and are read back by name through typed properties.
 * RenderCode needs Instance and Element set first. It loads the global OAV settings from the
 * instance's model, finds the element's XML node, resolves the prefix and then writes the XML
 * text. The directory, language, description and target language values are static, so every
 * instance shares them.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml;
using Artech.Helper;
using Artech.Architecture.Common.Objects;
using Artech.Genexus.Common;
using PuntoExe.Patterns.PXOAV;
using Artech.Packages.Patterns.Objects;
using Artech.Udm.Framework;
using PuntoExe.Patterns.PXOAV.Helpers;
using PuntoExe.Patterns.PXTools.Helper;

namespace Artech.TemplateEngine {
	[Serializable]
	public class DefinitionAttributeSubtypeGroup : Template, ITemplateInterface, ITemplateInfoInterface, IMainTemplateInterface {
		public DefinitionAttributeSubtypeGroup() {
		}

		public virtual bool IsMainTemplate {
			get {
				return true;
			}
		}

		/// <summary>
		/// The setter writes a static field, so a change here is seen by every instance of this
		/// class.
		/// </summary>
		public virtual string DirectoryName {
			get {
				return myDirectoryName;
			}
			set {
				myDirectoryName = value;
			}
		}
		public virtual string LanguageString {
			get {
				return myLanguageString;
			}
			set {
				myLanguageString = value;
			}
		}
		public virtual string Description {
			get {
				return myDescription;
			}
			set {
				myDescription = value;
			}
		}
		public virtual string TargetLanguage {
			get {
				return myTargetLanguage;
			}
			set {
				myTargetLanguage = value;
			}
		}

		/// <summary>
		/// The getters below cast the stored entry, so a value of another type in the table fails
		/// when it is read, not when it is stored.
		/// </summary>
		protected PropertyTable m_Properties = CreatePropertiesTable();
		public virtual PropertyTable PropertiesObject {
			get {
				return m_Properties;
			}
			set {
				m_Properties = value;
			}
		}
		[Description("")]
		public virtual KBObject  Object {
			get {
				return (KBObject)(m_Properties["Object"]);
			}
			set {
				m_Properties["Object"] = value;
			}
		}
		[Description("")]
		public virtual KBObjectPart  Part {
			get {
				return (KBObjectPart)(m_Properties["Part"]);
			}
			set {
				m_Properties["Part"] = value;
			}
		}
		[Description("")]
		public virtual PatternInstance  Instance {
			get {
				return (PatternInstance)(m_Properties["Instance"]);
			}
			set {
				m_Properties["Instance"] = value;
			}
		}
		[Description("")]
		public virtual PatternInstanceElement  Element {
			get {
				return (PatternInstanceElement)(m_Properties["Element"]);
			}
			set {
				m_Properties["Element"] = value;
			}
		}

		/// <summary>
		/// Discards any Object, Part, Instance or Element values set so far.
		/// </summary>
		public virtual void CreateEmptyPropertiesTable() {
			m_Properties = CreatePropertiesTable();
		}

		public virtual void RenderCode(TextWriter writer) {
			PXOAVInstance Model = PXOAVInstance.Load(Instance);
			//General OAV Configuration
			PXOAVSettings configDefinition = PXOAVSettings.Get(Instance.Model);
			// These calls must run before the prefix lookup below, which reads the global
			// configuration loaded here.
			GlobalOAVConfig.FromXml(configDefinition);
			GlobalConfigGeneral.FromXml(configDefinition.ToXmlDocument());
			//Element Configuration
			XmlDocument definitionXml = Instance.PatternPart.ToXmlDocument();
			// The element's internal path is used as an XPath query into the instance's pattern
			// XML.
			XmlNode ElementNode = definitionXml.SelectSingleNode(Element.InternalPath);
			DktOAVParameters parameters = new DktOAVParameters(Model, ElementNode);
			AttributeElement elementInModel = Model.GetElement<AttributeElement>(Element);

			string definitionPrefix = Model.Definition.AttributesPrefix;
			string key = "DefinitionAttributes";
			// The prefix for both subtypes comes from the DefinitionAttributes entry combined with
			// the definition's attribute prefix.
			string subtypePrefix = GlobalOAVConfig.Config.Suffix(key, definitionPrefix);

			// With prefix "Def" and a name attribute "CusName", the subtype is "DefCusName" and
			// its supertype is "CusName".
			string nameSubtype = subtypePrefix + elementInModel.Name.Name;
			string descriptionSubtype = subtypePrefix + elementInModel.Description.Name;
			this.Write(writer, "<Part type=\"");
			this.Write(writer, PartType.GroupStructure);
			this.Write(writer, "\">   \r\n	<Subtype>\r\n			<Name>");
			this.Write(writer, nameSubtype);
			this.Write(writer, "</Name>\r\n			<Supertype>");
			this.Write(writer, elementInModel.Name.Name);
			this.Write(writer, "</Supertype>		\r\n	</Subtype>\r\n	<Subtype>\r\n			<Name>");
			this.Write(writer, descriptionSubtype);
			this.Write(writer, "</Name>\r\n			<Supertype>");
			this.Write(writer, elementInModel.Description.Name);
			this.Write(writer, "</Supertype>\r\n	</Subtype>\r\n</Part>\r\n");
		}
		public virtual void DisposeDomain() {
		}

		private static String myDirectoryName = @"P:\Patterns\PuntoExe\5.0\for MelmeLia\DktCompiler\PXOAV\";



		/// <summary>
		/// Registers the four property names that the typed properties above use as keys, so those
		/// values can be set and read.
		/// </summary>
		private static PropertyTable CreatePropertiesTable() {
			PropertyTable Table = new PropertyTable();
			PropertySpec propSpec;
			propSpec = new PropertySpec("Object", typeof(KBObject), "", "");
			Table.Properties.Add(propSpec);
			propSpec = new PropertySpec("Part", typeof(KBObjectPart), "", "");
			Table.Properties.Add(propSpec);
			propSpec = new PropertySpec("Instance", typeof(PatternInstance), "", "");
			Table.Properties.Add(propSpec);
			propSpec = new PropertySpec("Element", typeof(PatternInstanceElement), "", "");
			Table.Properties.Add(propSpec);
			return Table;
		}
		public static String myLanguageString = "C#";
		public static String myDescription = "";
		public static String myTargetLanguage = "GX";
	}
}
