/*
 * Keeps InterActionActor instances in a stack for reuse. Pop returns the most recently pushed
 * actor, or builds a new one when the stack is empty. Push stores an actor without hiding or
 * resetting it. Clear destroys every pooled actor; actors that were popped and never pushed back
 * are not affected.
 */
using System.Collections.Generic;
using AldaRix.Network;
using AldaRix.GameLogic;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameCore
{
    public class PoolInterAction
    {
        public Stack<InterActionActor> m_Pools = new Stack<InterActionActor>();
        public InterActionActor Pop()
        {
            if (m_Pools.Count == 0)
            {
                InterActionActor interAction = new InterActionActor();
                return interAction;
            }
            else
            {
                return m_Pools.Pop();
            }
        }
        public void Push(InterActionActor obj)
        {
            m_Pools.Push(obj);
        }

        public void Clear()
        {
            int createdCount = m_Pools.Count;
            foreach (var iter in m_Pools)
            {
                iter.Destroy();
            }
            m_Pools.Clear();
        }
    }
}
