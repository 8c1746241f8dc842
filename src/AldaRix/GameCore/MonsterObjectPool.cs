/*
 * Pools monster bodies per extension id, with each id mapped to its own MonsterObjectPoolItem that
 * hands out and takes back bodies. The first request for an id creates its item, or takes one from
 * the spare list ItemPool. Update ticks every active item and retires those that report Unused:
 * each is cleared and moved to ItemPool. ClearPool retires all items at once. All state is static,
 * so every caller shares the same pools.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;

namespace AldaRix.GameCore
{
    public static class MonsterObjectPool
    {
        public static long GetMonsterBody(int extensionId, long spriteId, Action<GameObject> callback)
        {
            MonsterObjectPoolItem item;
            if (TypeMonsterBodyPool.TryGetValue(extensionId, out item))
            {
                return item.GetBody(spriteId, callback);
            }
            else
            {
                if (ItemPool.Count > 0)
                {
                    item = ItemPool[ItemPool.Count -1];
                    ItemPool.RemoveAt(ItemPool.Count - 1);
                }
                else
                {
                    item = new MonsterObjectPoolItem();
                }
                // InitPool binds a new or recycled item to this id before it is registered and
                // used.
                item.InitPool(extensionId);

                TypeMonsterBodyPool.Add(extensionId, item);

                return item.GetBody(spriteId, callback);
            }
        }

        public static void ReleaseMonsterBody(int extensionId, long spriteId, GameObject monsterBody, int delay)
        {
            MonsterObjectPoolItem item;
            if (TypeMonsterBodyPool.TryGetValue(extensionId, out item))
            {
                item.ReleaseBody(spriteId, monsterBody, delay);
            }
            else if(monsterBody)
            {
                // With no pool for the id, the body has nowhere to go and is destroyed at once,
                // without the delay.
                monsterBody.Destroy();
            }
        }

        public static void Update()
        {
            if (TypeMonsterBodyPool.Count > 0)
            {
                var enumrator = TypeMonsterBodyPool.GetEnumerator();
                while (enumrator.MoveNext())
                {
                    var pool = enumrator.Current.Value;
                    pool.Update();
                    if (pool.Unused)
                    {
                        pool.ClearPool();
                        // Keys are only collected here because the dictionary cannot be changed
                        // while it is being enumerated. The removal happens in the loop below.
                        RemovePool.Add(enumrator.Current.Key);
                    }
                }
            }
            if (RemovePool.Count > 0)
            {
                for (int i = 0; i < RemovePool.Count; i++)
                {
                    var pool = TypeMonsterBodyPool[RemovePool[i]];
                    ItemPool.Add(pool);
                    TypeMonsterBodyPool.Remove(RemovePool[i]);
                }
                RemovePool.Clear();
            }
        }

        public static void ClearPool()
        {
            var enumrator = TypeMonsterBodyPool.GetEnumerator();
            while (enumrator.MoveNext())
            {
                var pool = enumrator.Current.Value;
                pool.ClearPool();
                ItemPool.Add(pool);
            }
            TypeMonsterBodyPool.Clear();
        }

        private static List<MonsterObjectPoolItem> ItemPool = new List<MonsterObjectPoolItem>(32);

        private static Dictionary<int, MonsterObjectPoolItem> TypeMonsterBodyPool = new Dictionary<int, MonsterObjectPoolItem>(32);

        private static List<int> RemovePool = new List<int>(32);
    }
}
