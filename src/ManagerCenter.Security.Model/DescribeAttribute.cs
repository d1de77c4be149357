/*
 * Attribute that attaches a fixed text label, given once at construction, to a model property.
 */
using System;

namespace ManagerCenter.Security.Model
{
    public class DescribeAttribute : Attribute
    {
        private string name;
        public string Name { get { return this.name; } }

        public DescribeAttribute(string name)
        {
            this.name = name;
        }
    }
}
