/*
 * Stand-in for the author's library Sunny.Lib (not served by any registry): copies an object's
 * properties to and from the controls of a panel. A control named ctrl_<Property>, or
 * ctrl_<Object>_<Property> for a property of a nested object, is bound to that property; the
 * prefix is matched ignoring case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Sunny.Lib
{
    public static class UIHelper
    {
        private const string ControlPrefix = "ctrl_";

        public static void BindDataToPanel<T>(T obj, Control panel)
        {
            foreach (KeyValuePair<Control, string[]> pair in GetBoundControls(panel))
            {
                object value = obj;
                foreach (string name in pair.Value)
                {
                    PropertyInfo property = value == null ? null : value.GetType().GetProperty(name);
                    value = property == null ? null : property.GetValue(value, null);
                }
                pair.Key.Text = value == null ? string.Empty : value.ToString();
            }
        }

        public static T GetDataFromPanel<T>(Control panel) where T : new()
        {
            T obj = new T();
            foreach (KeyValuePair<Control, string[]> pair in GetBoundControls(panel))
            {
                object owner = obj;
                string[] path = pair.Value;
                for (int i = 0; owner != null && i < path.Length; i++)
                {
                    PropertyInfo property = owner.GetType().GetProperty(path[i]);
                    if (property == null)
                    {
                        owner = null;
                    }
                    else if (i == path.Length - 1)
                    {
                        property.SetValue(owner, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromString(pair.Key.Text), null);
                    }
                    else
                    {
                        object child = property.GetValue(owner, null);
                        if (child == null)
                        {
                            child = Activator.CreateInstance(property.PropertyType);
                            property.SetValue(owner, child, null);
                        }
                        owner = child;
                    }
                }
            }
            return obj;
        }

        private static IEnumerable<KeyValuePair<Control, string[]>> GetBoundControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control.Name.StartsWith(ControlPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    yield return new KeyValuePair<Control, string[]>(control, control.Name.Substring(ControlPrefix.Length).Split('_'));
                }
                foreach (KeyValuePair<Control, string[]> pair in GetBoundControls(control))
                {
                    yield return pair;
                }
            }
        }
    }
}
