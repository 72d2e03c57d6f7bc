// Stand-in for UnityEngine.Transform (Unity engine): position, rotation, scale and the child tree.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();

        public Transform()
        {
            this.localScale = Vector3.one;
        }

        public Vector3 localPosition { get; set; }

        public Vector3 localEulerAngles { get; set; }

        public Vector3 localScale { get; set; }

        public Transform parent { get; private set; }

        public int childCount
        {
            get { return this.children.Count; }
        }

        public void SetParent( Transform newParent )
        {
            if( this.parent != null )
            {
                this.parent.children.Remove( this );
            }

            this.parent = newParent;
            if( newParent != null )
            {
                newParent.children.Add( this );
            }
        }

        public Transform GetChild( int index )
        {
            return this.children[index];
        }

        /// <summary>The direct child of that name, or null.</summary>
        public Transform Find( string childName )
        {
            foreach( var child in this.children )
            {
                if( child.gameObject.name == childName )
                {
                    return child;
                }
            }

            return null;
        }

        public Transform FindChild( string childName )
        {
            return this.Find( childName );
        }
    }
}
