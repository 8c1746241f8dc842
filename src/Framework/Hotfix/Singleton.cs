/*
 * Creates one instance of T on first access, separately for each closed generic type, using a lock
 * object per T. Reflection looks for a parameterless non-public instance constructor and invokes
 * it. If none is found or it throws, only the message is logged; Instance then returns null, and
 * the next access tries again.
 */
using System.Reflection;
using System.Threading;
using ZalbeRia;

namespace Framework.Hotfix
{
    public class Singleton<T> where T: class
    {
        private static T instance;
        private static object SyncRoot = new object();
        public static readonly System.Type[] EmptyTypes = new System.Type[] { };
        public static T Instance
        {
            get
            {
                // The unlocked first check lets later reads skip the lock once the instance
                // exists.
                if (instance == null) {
                    Monitor.Enter(SyncRoot);
                    try {
                        // Checked again under the lock so that two threads that both passed the
                        // first check create only one instance.
                        if (instance == null)
                        {
                            ConstructorInfo constructorInfo = typeof(T).GetConstructor(
                                BindingFlags.Instance | BindingFlags.NonPublic, 
                                null, EmptyTypes, null);
                            try
                            {
                                if (constructorInfo == null)
                                {
                                    throw new System.InvalidOperationException(
                                        "class must contain a public constructor");
                                }
                                instance = (T)constructorInfo.Invoke(null);
                            }
                            catch (System.Exception ex)
                            {
                                Debug.LogError(ex.Message);
                            }                            
                        }
                    }
                    finally
                    {
                        // Releasing in finally frees the lock even if creating or logging throws.
                        Monitor.Exit(SyncRoot);
                    }
                }
                return Singleton<T>.instance;
            }
        }
    }
}
