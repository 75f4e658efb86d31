namespace RenvaRex.Classes
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Reflection;

	public static class ExtensionMethods
	{
        /// <summary>
        /// Init properties default values see <see cref="DefaultValueAttribute"/>.
        /// To use initializing object properties from default values please apply on property <see cref="DefaultValueAttribute"/>, then call this operation.
        /// </summary>
        /// <param name="obj">Extension object.</param>
        public static void InitializePropertyDefaultValues(this object obj)
        {
            try
            {
                // Only public properties are touched; a default whose type does not match the
                // property makes SetValue throw, and the exception is passed on.
                foreach (PropertyInfo propertyInfo in obj.GetType().GetProperties())
                {
                    foreach (Attribute attribute in propertyInfo.GetCustomAttributes(typeof(DefaultValueAttribute), inherit: true))
                    {
                        if (attribute is DefaultValueAttribute)
                        {
                            propertyInfo.SetValue( obj, (attribute as DefaultValueAttribute).Value, null);
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Get default values list for properties by type. (using <see cref="DefaultValueAttribute"/>)
        /// </summary>
        /// <param name="type">Type to make the process.</param>
        /// <returns>Dictionary of properties name and value.</returns>
        public static Dictionary<string, string> GetPropertiesDefaultValues(Type type)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();

            foreach (PropertyInfo propertyInfo in type.GetProperties())
            {
                foreach (Attribute attribute in propertyInfo.GetCustomAttributes(typeof(DefaultValueAttribute), inherit: true))
                {
                    if (attribute is DefaultValueAttribute)
                    {
                        // Dictionary.Add throws if a property name repeats, and a null default
                        // value is listed as an empty string.
                        values.Add(propertyInfo.Name, Convert.ToString((attribute as DefaultValueAttribute).Value));
                    }
                }
            }
            // Returns a dictionary rebuilt in key order so the entries come out sorted by property
            // name.
            return values.OrderBy(item => item.Key).ToDictionary(item => item.Key, item => item.Value);
        }

        /// <summary>
        /// Get default value list for object properties
        /// </summary>
        /// <param name="obj">Extension object.</param>
        /// <returns>Dictionary of properties name and value.</returns>
        public static Dictionary<string, string> GetPropertiesDefaultValues(this object obj)
        {
            return GetPropertiesDefaultValues(obj.GetType());
        }

        /// <summary>
        /// Run over all classes and returns default values for each class by properties and properties count.
        /// </summary>
        /// <param name="obj">Extension object.</param>
        /// <returns>Class / properties default values per class.</returns>
        public static Dictionary<string, Dictionary<string, string>> GetClassesPropertiesDefaultValues(this object obj)
        {
            Dictionary<string, Dictionary<string, string>> classDefaultClassValues = new Dictionary<string, Dictionary<string, string>>();
            // Scans every type in the executing assembly, so its cost grows with the assembly;
            // types without defaults are left out.
            foreach (Type type in System.Reflection.Assembly.GetExecutingAssembly().GetTypes().OrderBy(item => item.Name).ToArray())
            {
                Dictionary<string, string> values = GetPropertiesDefaultValues(type);
                if (values.Count > 0)
                {
                    // The key includes the property count, e.g. "Line (2)".
                    classDefaultClassValues.Add(string.Format("{0} ({1})", type.Name, values.Count), values);
                }
            }
            return classDefaultClassValues;
        }
	}
}
