// Stand-in for UnityEngine.GameObject (Unity engine): a named node with components and a transform.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        private bool active = true;

        /// <summary>
        /// Unity names a game object made without a name "New Game Object", not "GameObject" as
        /// here.
        /// </summary>
        public GameObject() : this( "GameObject" )
        {
        }

        public GameObject( string name )
        {
            this.name = name;
            this.transform = new Transform();
            this.Attach( this.transform );
        }

        public Transform transform { get; private set; }

        public int layer { get; set; }

        public bool activeSelf
        {
            get { return this.active; }
        }

        /// <summary>Active when this object and every parent are active.</summary>
        public bool activeInHierarchy
        {
            get { return this.active && ( this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy ); }
        }

        internal bool IsDestroyed { get; set; }

        public IEnumerable<Component> Components
        {
            get { return this.components; }
        }

        /// <summary>A script is woken (Awake) the first time its object is active in the scene.</summary>
        public void SetActive( bool value )
        {
            this.active = value;
            if( this.activeInHierarchy )
            {
                WakeTree( this.transform );
            }
        }

        private static void WakeTree( Transform transform )
        {
            if( !transform.gameObject.active )
            {
                return;
            }

            foreach( var component in transform.gameObject.components.ToArray() )
            {
                Wake( component );
            }

            for( var i = 0; i < transform.childCount; i++ )
            {
                WakeTree( transform.GetChild( i ) );
            }
        }

        private static void Wake( Component component )
        {
            var behaviour = component as MonoBehaviour;
            if( behaviour != null && !behaviour.IsAwake )
            {
                behaviour.IsAwake = true;
                // Activation here calls only Awake on the scripts, while Unity's SetActive also
                // calls OnEnable on them.
                behaviour.Invoke( "Awake" );
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)this.AddComponent( typeof( T ) );
        }

        /// <summary>Adds a component of that type; a script is woken (Awake) at once if its object is active.</summary>
        public Component AddComponent( Type componentType )
        {
            var component = (Component)Activator.CreateInstance( componentType, true );
            this.Attach( component );
            if( this.activeInHierarchy )
            {
                Wake( component );
            }

            return component;
        }

        public T GetComponent<T>() where T : class
        {
            foreach( var component in this.components )
            {
                var match = component as T;
                if( match != null )
                {
                    return match;
                }
            }

            return null;
        }

        internal void RemoveComponent( Component component )
        {
            this.components.Remove( component );
        }

        private void Attach( Component component )
        {
            component.gameObject = this;
            component.name = this.name;
            this.components.Add( component );
        }
    }
}
