// Stand-in for UnityEngine.AddComponentMenu (Unity editor attribute): the script's path in the Add Component menu.
using System;

namespace UnityEngine
{
    [AttributeUsage( AttributeTargets.Class )]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu( string menuName )
        {
            this.componentMenu = menuName;
        }

        public string componentMenu { get; private set; }
    }
}
