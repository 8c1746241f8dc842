/*
 * Event payload types for UIEventCenter. DefaultEventObject carries a params array in Param, and
 * MsgEventObject and BoolEventArgs add an ID or a handled flag.
 */
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class MsgEventObject : DefaultEventObject
    {
        public int ID;
    }

    public class DefaultEventObject : EventObject
    {
        /// <summary>
        /// One shared instance. Any changes to its Param are seen by every user of it.
        /// </summary>
        public static DefaultEventObject EmptyEventObject = new DefaultEventObject();
        public object[] mParam = null;
        public object[] Param
        {
            get { return mParam; }
            set { mParam = value; }
        }

        /// <summary>
        /// Called with no arguments, params gives a zero-length array rather than null, so
        /// Param.Length is safe to read.
        /// </summary>
        public DefaultEventObject(params object[] param)
        {
            Param = param;
        }

        public static DefaultEventObject Create(params object[] o)
        {
            return new DefaultEventObject(o);
        }
    }

    public class BoolEventArgs : DefaultEventObject
    {
        public bool IsHandle;
    }

    public abstract class EventObject
    {
      
    }
}
