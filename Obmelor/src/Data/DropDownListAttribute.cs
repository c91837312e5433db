using System;

namespace Obmelor
{
    /// <summary>
    /// Marks a property whose choices come from the named sibling property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DropDownListAttribute : Attribute
    {
        public DropDownListAttribute(string sourcePropertyName)
        {
            SourcePropertyName = sourcePropertyName;
        }

        public string SourcePropertyName { get; private set; }
    }
}
