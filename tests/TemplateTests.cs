/*
 * Checks the template factory and one full render: the factory gives the
 * DefinitionAttributeSubtypeGroup template by name and null for other names, and rendering it for
 * the second Attribute of a small instance must match an exact string, whitespace included.
 */
using System.IO;
using System.Xml;
using Artech.Architecture.Common.Objects;
using Artech.Packages.Patterns.Objects;
using Artech.TemplateEngine;
using Xunit;

public class TemplateTests {
	[Fact]
	public void FactoryGivesTemplateByName() {
		Assert.IsType<DefinitionAttributeSubtypeGroup>(TemplatesClassesFactory.GetTemplateInstance("DefinitionAttributeSubtypeGroup"));
		Assert.Null(TemplatesClassesFactory.GetTemplateInstance("Other"));
	}

	[Fact]
	public void RendersSubtypeGroupOfTheGivenElementWithItsKeysSuffix() {
		XmlDocument instanceXml = new XmlDocument();
		instanceXml.LoadXml("<Instance><Definition AttributesPrefix=\"Cus\"><Attribute Name=\"CusId\" Description=\"CusName\"/><Attribute Name=\"CusAttName\" Description=\"CusAttDescription\"/></Definition></Instance>");
		XmlDocument settingsXml = new XmlDocument();
		// DefinitionAttributes sits between two other suffixes, so a match here shows the lookup
		// goes by Key rather than by position.
		settingsXml.LoadXml("<Settings><Suffix Key=\"Other\" Value=\"X\"/><Suffix Key=\"DefinitionAttributes\" Value=\"Grp\"/><Suffix Key=\"Last\" Value=\"Y\"/></Settings>");
		ITemplateInterface template = (ITemplateInterface)TemplatesClassesFactory.GetTemplateInstance("DefinitionAttributeSubtypeGroup");
		template.PropertiesObject["Instance"] = new PatternInstance { Model = new KBModel { PatternSettings = settingsXml }, PatternPart = new KBObjectPart(instanceXml) };
		// XPath positions start at 1, so this picks the CusAttName attribute, not CusId.
		template.PropertiesObject["Element"] = new PatternInstanceElement { InternalPath = "/Instance/Definition/Attribute[2]" };
		StringWriter writer = new StringWriter();
		template.RenderCode(writer);
		// Each Name joins prefix Cus, suffix Grp and the reference, as CusGrp + CusAttName;
		// Supertype is the reference alone, and CusId never appears.
		Assert.Equal("<Part type=\"GroupStructure\">   \r\n\t<Subtype>\r\n\t\t\t<Name>CusGrpCusAttName</Name>\r\n\t\t\t<Supertype>CusAttName</Supertype>\t\t\r\n\t</Subtype>\r\n\t<Subtype>\r\n\t\t\t<Name>CusGrpCusAttDescription</Name>\r\n\t\t\t<Supertype>CusAttDescription</Supertype>\r\n\t</Subtype>\r\n</Part>\r\n", writer.ToString());
	}
}
