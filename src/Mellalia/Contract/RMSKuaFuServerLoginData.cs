/*
 * Holds KuaFuServerLoginData records in a plain list and treats each record's RoleId as its key,
 * searching linearly. SetLoginData replaces the first record whose RoleId matches, or appends one
 * if none does. TryGetValue and Remove find the first match the same way. Every method tolerates a
 * null ListAllInfo: SetLoginData recreates it, and the others treat it as empty.
 */
using System;
using System.Collections.Generic;
using Server.Data;

namespace Mellalia.Contract
{
    public class RMSKuaFuServerLoginData
    {
        /// <summary>
        /// The list is public and can be set to null from outside, which is why each method checks
        /// it before use.
        /// </summary>
        public List<KuaFuServerLoginData> ListAllInfo;
        public RMSKuaFuServerLoginData()
        {
            ListAllInfo = new List<KuaFuServerLoginData>();
        }

        /// <summary>
        /// 判断是否是空的
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            if(null == ListAllInfo || ListAllInfo.Count <= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 数量
        /// </summary>
        /// <returns></returns>
        public int Count()
        {
            // IsEmpty returns true for a null list, so this gives 0 where reading
            // ListAllInfo.Count directly would throw.
            if(this.IsEmpty())
            {
                return 0;
            }
            return ListAllInfo.Count;
        }

        /// <summary>
        /// Null data is ignored. The slot is chosen by comparing stored RoleId values with roleId;
        /// the RoleId inside data itself is not checked.
        /// </summary>
        public void SetLoginData(long roleId, KuaFuServerLoginData data)
        {
            if(null == data)
            {
                return;
            }
            if(this.ListAllInfo == null)
            {
                this.ListAllInfo = new List<KuaFuServerLoginData>();
            }
            for(int i = 0; i < ListAllInfo.Count; ++i)
            {
                if (this.ListAllInfo[i].RoleId == roleId)
                {
                    this.ListAllInfo[i] = data;
                    return; 
                }
            }
            ListAllInfo.Add(data);
        }

        /// <summary>
        /// When it returns false, data is left null.
        /// </summary>
        public bool TryGetValue(long roleId, out KuaFuServerLoginData data)
        {
            data = null;
            if (null == this.ListAllInfo || ListAllInfo.Count <= 0)
            {
                return false;
            }
            for (int i = 0; i < ListAllInfo.Count; ++i)
            {
                if (this.ListAllInfo[i].RoleId == roleId)
                {
                    data = ListAllInfo[i];
                    return true;
                }
            }
            return false;
        }
        
        public void Remove(long roleId)
        {
            if (null == this.ListAllInfo || ListAllInfo.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < ListAllInfo.Count; ++i)
            {
                if (this.ListAllInfo[i].RoleId == roleId)
                {
                    // Returning right after RemoveAt stops the loop before it walks indexes that
                    // have shifted, so at most one record is removed.
                    ListAllInfo.RemoveAt(i);
                    return;
                }
            }
        }
    }
}
