/*
 * Maps a template name to a new template object; any name except "DefinitionAttributeSubtypeGroup"
 * yields null.
 */
using System;

namespace Artech.TemplateEngine
{
	[Serializable]
	public class TemplatesClassesFactory
	{	
		private TemplatesClassesFactory()
		{
		}
		public static Template GetTemplateInstance(String templateName)
		{
			if(templateName == "DefinitionAttributeSubtypeGroup")
			{
				return new DefinitionAttributeSubtypeGroup();			
			}						
			return null;
		}
	}
}
