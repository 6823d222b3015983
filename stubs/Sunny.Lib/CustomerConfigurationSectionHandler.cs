/*
 * Stand-in for the author's library Sunny.Lib (not served by any registry): a configuration
 * section handler that reads a section of <add key="Property" value="..."/> entries into a T, and
 * hands back the section "group/name" of the program's config file.
 */
using System.ComponentModel;
using System.Configuration;
using System.Reflection;
using System.Xml;

namespace Sunny.Lib
{
    public class CustomerConfigurationSectionHandler<T> : IConfigurationSectionHandler where T : new()
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            T obj = new T();
            foreach (XmlNode node in section.SelectNodes("add"))
            {
                PropertyInfo property = typeof(T).GetProperty(node.Attributes["key"].Value);
                if (property != null)
                {
                    property.SetValue(obj, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(node.Attributes["value"].Value), null);
                }
            }
            return obj;
        }

        public static T GetConfigurationObject(string sectionGroupName, string sectionName)
        {
            return (T)ConfigurationManager.GetSection(sectionGroupName + "/" + sectionName);
        }
    }
}
