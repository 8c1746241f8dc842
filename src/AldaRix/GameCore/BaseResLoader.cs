/*
 * Abstract base for resource loaders, holding an active flag and an abstract Stop.
 */
namespace AldaRix.GameCore
{
    public abstract class BaseResLoader
    {
        public bool mActive = true;
        public abstract void Stop();

        protected BaseResLoader()
        {
        }
    }
}
