using System;

namespace Components
{
    /// <summary>
    /// Attributes on entity properties that AppUtils reads when it exports a list.
    /// </summary>
    public class MDataGridViewAttributes
    {
        /// <summary>The property is left out of the export.</summary>
        [AttributeUsage(AttributeTargets.Property)]
        public class HiddenAttribute : Attribute
        {
        }

        /// <summary>The column caption used instead of the property name.</summary>
        [AttributeUsage(AttributeTargets.Property)]
        public class DisplayNameAttribute : Attribute
        {
            public DisplayNameAttribute(string name)
            {
                Name = name;
            }

            public string Name { get; set; }
        }
    }
}
