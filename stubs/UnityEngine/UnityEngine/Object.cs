// Stand-in for UnityEngine.Object (Unity engine): the base of everything the engine holds.
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>Detaches a game object from its parent and stops its behaviours; a component is removed from its object.</summary>
        public static void Destroy( Object obj )
        {
            var gameObject = obj as GameObject;
            if( gameObject != null )
            {
                gameObject.SetActive( false );
                gameObject.transform.SetParent( null );
                gameObject.IsDestroyed = true;
                return;
            }

            var component = obj as Component;
            if( component != null )
            {
                component.gameObject.RemoveComponent( component );
            }
        }
    }
}
