// Stands in for the engine's managed API: a part of a GameObject.
namespace ZalbeRia
{
    public class Component : Object
    {
        /// <summary>
        /// The object this component was added to.
        /// </summary>
        public GameObject gameObject;

        public virtual void Destroy()
        {
            Destroy(this, 0f);
        }
    }
}
