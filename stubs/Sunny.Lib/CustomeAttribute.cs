/*
 * Stand-in for the author's library Sunny.Lib (not served by any registry): the attribute that
 * marks a required property, and the check for an attribute on a property.
 */
using System;
using System.Reflection;

namespace Sunny.Lib.CustomeAttribute
{
    [AttributeUsage(AttributeTargets.Property)]
    public class RequiredAttribute : Attribute
    {
    }

    public static class CustomeAttributeHelper
    {
        public static bool IsDefine(PropertyInfo property, Type attributeType, bool inherit)
        {
            return Attribute.IsDefined(property, attributeType, inherit);
        }
    }
}
