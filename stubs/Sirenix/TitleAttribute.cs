// Stands in for Odin Inspector's Title attribute: an inspector heading, with no effect here.
using System;

namespace Sirenix.OdinInspector
{
    public class TitleAttribute : Attribute
    {
        public TitleAttribute(string title)
        {
        }
    }
}
