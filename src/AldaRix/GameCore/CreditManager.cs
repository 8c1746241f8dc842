/*
 * Caches credit types by id from configuration and then fills in each type's relation table from
 * the credit-relations configuration. Types must be loaded before relations, because relation rows
 * are attached to already-loaded types.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameCore;
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
    //阵营管理器
    public class CreditManager
    {
        /// <summary>
        /// Shared across the process and keyed by CreditType.ID. A later config entry with the same
        /// id replaces the earlier one.
        /// </summary>
        public static Dictionary<int, CreditType> CreditTypes = new Dictionary<int, CreditType>();

        public static void Initialize()
        {
            LoadCreditTypes();
            LoadCreditRelations();
        }

        public static Boolean LoadCreditTypes()
        {
            var en = ConfigVO<CreditTypesVO>.Instance.GetData().GetEnumerator();

            while (en.MoveNext())
            {
                CreditType pCreditType = new CreditType(en.Current.Value);
                CreditTypes[pCreditType.ID] = pCreditType;
            }
            return true;
        }

        public static Boolean LoadCreditRelations()
        {
            var en = ConfigVO<CreditRelationsVO>.Instance.GetData().GetEnumerator();

            while (en.MoveNext())
            {
                CreditRelationsVO pAttrib = en.Current.Value;
                int nCreditID = pAttrib.Key;
                CreditType pType;
                // Relation rows whose key has no loaded type are skipped silently.
                CreditTypes.TryGetValue(nCreditID, out pType);
                if (pType == null)
                    continue;
                int nRelationID = pAttrib.RelationID;
                CreditLevelID nLevel = (CreditLevelID)pAttrib.RelationLevel;
                // Stores the relation toward RelationID, with later rows overwriting earlier ones
                // for the same pair.
                pType.RelationLevels[nRelationID] = nLevel;
            }
            return true;
        }

        public static CreditType GetCreditType(int creditID)
        {
            // Loading happens lazily on first lookup. If configuration yields no types, every call
            // runs Initialize again.
            if (CreditTypes.Count <= 0)
            {
                Initialize();
            }
            CreditType pType;
            CreditTypes.TryGetValue(creditID, out pType);
            // An unknown id returns null, which callers such as Character treat as having no
            // relation.
            return pType;
        }
    }
}
