// Stands in for the engine's managed API: a part of a GameObject.
namespace ZalbeRia
{
    public class Component : Object
    {
        /// <summary>
        /// The object this component was added to.
        /// </summary>
        public GameObject gameObject;

        /// <summary>
        /// The name and tag the prefab gives the component, and the component it is a part of.
        /// </summary>
        internal string componentName, componentTag;
        internal Component attachParent;

        public virtual void Destroy()
        {
            Destroy(this, 0f);
        }
    }
}
