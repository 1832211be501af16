// Does the GeneXus host's part: dotnet run -- <template> <instance.xml> <settings.xml> <element XPath>
using System;
using System.Xml;
using Artech.Architecture.Common.Objects;
using Artech.Packages.Patterns.Objects;
using Artech.TemplateEngine;

// Runs one template outside GeneXus: it loads the instance and settings XML, puts them and the
// element XPath into the template's property table, and writes the rendered code to standard
// output.
XmlDocument instanceXml = new XmlDocument();
instanceXml.Load(args[1]);
XmlDocument settingsXml = new XmlDocument();
settingsXml.Load(args[2]);
// The as cast gives null both for a name the factory does not know and for an object that is not
// an ITemplateInterface, and either case exits with code 1.
ITemplateInterface template = TemplatesClassesFactory.GetTemplateInstance(args[0]) as ITemplateInterface;
if (template == null) {
	Console.Error.WriteLine("Unknown template: " + args[0]);
	return 1;
}
template.PropertiesObject["Instance"] = new PatternInstance { Model = new KBModel { PatternSettings = settingsXml }, PatternPart = new KBObjectPart(instanceXml) };
template.PropertiesObject["Element"] = new PatternInstanceElement { InternalPath = args[3] };
template.RenderCode(Console.Out);
return 0;
