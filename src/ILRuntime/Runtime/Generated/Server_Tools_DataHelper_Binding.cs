/*
 * Binds typed closings of the generic ObjectToBytes and BytesToObject methods of
 * Server.Tools.DataHelper to direct-call handlers, so that code run by the ILRuntime interpreter
 * can use them. Register first indexes every public generic method definition of DataHelper by
 * name. Then, for each listed type argument, it finds the overload whose return and parameter
 * types fit, closes it with MakeGenericMethod and registers it on the AppDomain against a numbered
 * static handler. When interpreted code calls one of those closed methods, the interpreter runs
 * the handler instead. The handler reads the arguments from the interpreter stack, converts them
 * to CLR values, releases their slots and calls the closed DataHelper method directly. It then
 * writes the result into the slot the first argument held. The bindings exist only on the
 * AppDomain passed to Register and only after Register has run on it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Tools_DataHelper_Binding
    {
        /// <summary>
        /// Registers every listed closing on app, one block per closing. A closing whose name or
        /// overload cannot be found is skipped without any error, and nothing returned from this
        /// method says which blocks succeeded. If MakeGenericMethod throws, the exception leaves
        /// Register at that point, because nothing here catches it, and the blocks after it stay
        /// unregistered.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Holds the closed method of the current block. It is assigned only when a match is
            // found, so after a block that fails it still refers to the last successful closing,
            // and it is not passed on again until the next match.
            MethodBase method;
            // The type-argument array for the current block. It has one element because both
            // ObjectToBytes and BytesToObject are closed over a single type parameter.
            // MakeGenericMethod throws if the array length differs from the number of type
            // parameters of the definition.
            Type[] args;
            // The type whose public generic methods are looked up. The typeof is resolved at
            // compile time, so renaming DataHelper breaks the build rather than registration.
            Type type = typeof(global::Server.Tools.DataHelper);
            // Maps a method name to all generic definitions with that name. A list is needed
            // because overloads share one name and each block must test all of them. The default
            // comparer for string keys is ordinal and case-sensitive, so the names used in the
            // lookups below must match the declared names exactly.
            Dictionary<string, List<MethodInfo>> genericMethods = new Dictionary<string, List<MethodInfo>>();
            // Receives the overload list from each TryGetValue. When a key is absent, TryGetValue
            // sets it to null, so a value from an earlier lookup never carries over into the next
            // block.
            List<MethodInfo> lst = null;                    
            // GetMethods with no binding flags returns only public methods, instance and static
            // alike, including inherited public ones. A non-public generic overload of DataHelper
            // is therefore never a candidate.
            foreach(var m in type.GetMethods())
            {
                // Keeps only open generic definitions. Non-generic overloads are dropped because
                // they cannot be closed with MakeGenericMethod, and keeping only definitions
                // guarantees that every later MakeGenericMethod call is made on something it
                // accepts.
                if(m.IsGenericMethodDefinition)
                {
                    // The first definition seen under a name creates its list; later ones with the
                    // same name are appended to that list.
                    if (!genericMethods.TryGetValue(m.Name, out lst))
                    {
                        lst = new List<MethodInfo>();
                        genericMethods[m.Name] = lst;
                    }
                    // Appends every overload, so a name declared with, for example, two parameter
                    // lists ends up with two entries that the blocks below test in turn.
                    lst.Add(m);
                }
            }
            // Every block follows the same steps: set the type argument, fetch the overload list
            // for the method name, keep the first overload whose closed shape fits, close it and
            // register it against one handler. Here the type argument is SendWorldBossAssistReq
            // and the handler is ObjectToBytes_0. The handler calls the method with the same type
            // argument, and the two must stay identical.
            args = new Type[]{typeof(global::Server.Data.SendWorldBossAssistReq)};
            // Fails when DataHelper declares no public generic method named ObjectToBytes. The
            // whole block is then skipped without error, and calls to
            // ObjectToBytes<SendWorldBossAssistReq> get no redirection.
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                // Tests each overload that shares the name, in the order GetMethods returned them.
                foreach(var m in lst)
                {
                    // Takes the type arguments, then the expected return type, then the expected
                    // parameter types, and compares them against the overload with T set to the
                    // given argument. The shape required here is byte[] ObjectToBytes<T>(T) with T
                    // = SendWorldBossAssistReq. An overload with extra parameters or a different
                    // return type fails this check.
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.SendWorldBossAssistReq)))
                    {
                        // Closes the definition over SendWorldBossAssistReq. If the argument broke
                        // a constraint on T, this would throw and end Register here.
                        method = m.MakeGenericMethod(args);
                        // The redirection is keyed on this closed method. Only calls with exactly
                        // this type argument reach ObjectToBytes_0; other closings of the same
                        // definition are unaffected.
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_0);
                        // Stops at the first overload that fits. If two overloads matched, the one
                        // listed first by GetMethods would be the one bound.
                        break;
                    }
                }
            }
            // QueryShopItemsByFenYeReq, bound to ObjectToBytes_1. The same ObjectToBytes list is
            // fetched again for this block. Since genericMethods is not changed after it is built,
            // every ObjectToBytes lookup below returns the same list.
            args = new Type[]{typeof(global::Server.Data.QueryShopItemsByFenYeReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.QueryShopItemsByFenYeReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_1);
                        break;
                    }
                }
            }
            // CSAllSignUpInfo, bound to ObjectToBytes_2. The string key passed to TryGetValue is
            // compared ordinally and case-sensitively, so it has to match the method name as
            // declared in DataHelper, letter for letter.
            args = new Type[]{typeof(global::Server.Data.CSAllSignUpInfo)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSAllSignUpInfo)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_2);
                        break;
                    }
                }
            }
            // CSGetSignUpAward, bound to ObjectToBytes_3. The result of this block does not depend
            // on the earlier blocks, because each one looks up its list and builds its own closing
            // from scratch.
            args = new Type[]{typeof(global::Server.Data.CSGetSignUpAward)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSGetSignUpAward)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_3);
                        break;
                    }
                }
            }
            // CSGetSignSumAward, bound to ObjectToBytes_4. The parameter type given to
            // MatchGenericParameters is the same type as the one in args, because the sought
            // overload takes its only argument as T.
            args = new Type[]{typeof(global::Server.Data.CSGetSignSumAward)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSGetSignSumAward)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_4);
                        break;
                    }
                }
            }
            // CSSignSupplement, bound to ObjectToBytes_5. When no overload in the list passes the
            // check, the loop ends without reaching the break and no redirection is registered for
            // this type.
            args = new Type[]{typeof(global::Server.Data.CSSignSupplement)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSSignSupplement)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_5);
                        break;
                    }
                }
            }
            // Switches to the BytesToObject list. The shape required is T BytesToObject<T>(byte[],
            // int, int): the return type is the type argument itself, and the three parameters are
            // the buffer, offset and count that BytesToObject_6 reads from the stack. The type
            // argument here is SCFairySystemCombat.
            args = new Type[]{typeof(global::Server.Data.SCFairySystemCombat)};
            if (genericMethods.TryGetValue("BytesToObject", out lst))
            {
                foreach(var m in lst)
                {
                    // The three trailing types must appear in declaration order: buffer, then
                    // offset, then count. The same order fixes which stack slot the handler reads
                    // each one from.
                    if(m.MatchGenericParameters(args, typeof(global::Server.Data.SCFairySystemCombat), typeof(byte[]), typeof(int), typeof(int)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, BytesToObject_6);
                        break;
                    }
                }
            }
            // AddGoodsData, bound to BytesToObject_7. Same three-parameter shape as the previous
            // block; only the return type changes with the type argument. A BytesToObject overload
            // with a different parameter list would not be picked here.
            args = new Type[]{typeof(global::Server.Data.AddGoodsData)};
            if (genericMethods.TryGetValue("BytesToObject", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(global::Server.Data.AddGoodsData), typeof(byte[]), typeof(int), typeof(int)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, BytesToObject_7);
                        break;
                    }
                }
            }
            // Closes ObjectToBytes over ILTypeInstance, the interpreter's own object type. This
            // binding covers calls whose type argument the interpreter presents as ILTypeInstance,
            // and DataHelper then receives the value typed as ILTypeInstance.
            args = new Type[]{typeof(ILRuntime.Runtime.Intepreter.ILTypeInstance)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(ILRuntime.Runtime.Intepreter.ILTypeInstance)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_8);
                        break;
                    }
                }
            }
            // CSCommonProtoRequest, bound to ObjectToBytes_9. Handler numbers run in one sequence
            // across both method names. That is why 9 follows BytesToObject_6, BytesToObject_7 and
            // ObjectToBytes_8, whichever name each block uses.
            args = new Type[]{typeof(global::Server.Data.CSCommonProtoRequest)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSCommonProtoRequest)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_9);
                        break;
                    }
                }
            }
            // A value-type argument: ObjectToBytes<long>. MatchGenericParameters receives
            // typeof(System.Int64) as the parameter type, and the handler ObjectToBytes_10 unboxes
            // the stack value to long before calling.
            args = new Type[]{typeof(System.Int64)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(System.Int64)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_10);
                        break;
                    }
                }
            }
            // SendOpenShareViewReq, bound to ObjectToBytes_11. Every type listed in Register must
            // satisfy whatever constraints the ObjectToBytes definition declares. Otherwise
            // MakeGenericMethod throws and the remaining blocks are never reached.
            args = new Type[]{typeof(global::Server.Data.SendOpenShareViewReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.SendOpenShareViewReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_11);
                        break;
                    }
                }
            }
            // CSPersonDaTiAnswer, bound to ObjectToBytes_12. Binding is per closed method, so an
            // ObjectToBytes call with a type argument that no block lists gets no handler from
            // this method.
            args = new Type[]{typeof(global::Server.Data.CSPersonDaTiAnswer)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSPersonDaTiAnswer)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_12);
                        break;
                    }
                }
            }
            // CSGetPersonDaTiAward, bound to ObjectToBytes_13. The order of blocks does not change
            // which handler a closing gets, because each block registers its own distinct closed
            // method.
            args = new Type[]{typeof(global::Server.Data.CSGetPersonDaTiAward)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSGetPersonDaTiAward)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_13);
                        break;
                    }
                }
            }
            // CSOnekeyAnswer, bound to ObjectToBytes_14. Its casing differs from CSOneKeyCaiJi
            // further down, and a copied block has to keep the type name exactly as declared in
            // Server.Data.
            args = new Type[]{typeof(global::Server.Data.CSOnekeyAnswer)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSOnekeyAnswer)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_14);
                        break;
                    }
                }
            }
            // ObjectToBytes<int>, bound to ObjectToBytes_15. This is a different closed method
            // from ObjectToBytes<long> above, so each primitive needs its own block and handler.
            args = new Type[]{typeof(System.Int32)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(System.Int32)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_15);
                        break;
                    }
                }
            }
            // ObjectToBytes<string>, bound to ObjectToBytes_16. String is a reference type, so its
            // handler converts the stack value with a reference cast and no unboxing.
            args = new Type[]{typeof(System.String)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(System.String)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_16);
                        break;
                    }
                }
            }
            // ObjectToBytes<object>, bound to ObjectToBytes_17. Only calls whose type argument is
            // exactly object use this closing. A call closed over a more specific type is a
            // different closed method and does not fall back to this one.
            args = new Type[]{typeof(System.Object)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(System.Object)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_17);
                        break;
                    }
                }
            }
            // A second ILTypeInstance entry, this time under BytesToObject. It produces a
            // different closed method from the ObjectToBytes<ILTypeInstance> registered earlier,
            // so the two registrations do not overlap.
            args = new Type[]{typeof(ILRuntime.Runtime.Intepreter.ILTypeInstance)};
            if (genericMethods.TryGetValue("BytesToObject", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(ILRuntime.Runtime.Intepreter.ILTypeInstance), typeof(byte[]), typeof(int), typeof(int)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, BytesToObject_18);
                        break;
                    }
                }
            }
            // CSOneKeyCaiJi, bound to ObjectToBytes_19. Only the ObjectToBytes direction is bound
            // for this type; the SCOneKeyCaiJi block that follows binds BytesToObject for a
            // different type.
            args = new Type[]{typeof(global::Server.Data.CSOneKeyCaiJi)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSOneKeyCaiJi)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_19);
                        break;
                    }
                }
            }
            // SCOneKeyCaiJi, bound to BytesToObject_20. The expected return type given to
            // MatchGenericParameters is the type argument itself, and the three parameter types
            // are the same as in the other BytesToObject blocks.
            args = new Type[]{typeof(global::Server.Data.SCOneKeyCaiJi)};
            if (genericMethods.TryGetValue("BytesToObject", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(global::Server.Data.SCOneKeyCaiJi), typeof(byte[]), typeof(int), typeof(int)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, BytesToObject_20);
                        break;
                    }
                }
            }
            // SCNotiyCaiJiNumInfo, bound to BytesToObject_21. The name is used as declared in
            // Server.Data. Because typeof resolves it at compile time, a rename there breaks the
            // build here rather than failing at registration.
            args = new Type[]{typeof(global::Server.Data.SCNotiyCaiJiNumInfo)};
            if (genericMethods.TryGetValue("BytesToObject", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(global::Server.Data.SCNotiyCaiJiNumInfo), typeof(byte[]), typeof(int), typeof(int)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, BytesToObject_21);
                        break;
                    }
                }
            }
            // CommonRequestData, bound to ObjectToBytes_22. The lst variable is overwritten by
            // this TryGetValue, so the list left in it by the previous block plays no part here.
            args = new Type[]{typeof(global::Server.Data.CommonRequestData)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CommonRequestData)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_22);
                        break;
                    }
                }
            }
            // WingMoHuaSkillOffOnReq, bound to ObjectToBytes_23. This closing exists only on app.
            // Compiled code that calls DataHelper directly is not routed through any handler
            // registered here.
            args = new Type[]{typeof(global::Server.Data.WingMoHuaSkillOffOnReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.WingMoHuaSkillOffOnReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_23);
                        break;
                    }
                }
            }
            // WingZhuLingEnableRsp, bound to BytesToObject_24. The related type
            // WingZhuLingEnableReq is registered separately, further down, under ObjectToBytes.
            // Each direction needs its own block.
            args = new Type[]{typeof(global::Server.Data.WingZhuLingEnableRsp)};
            if (genericMethods.TryGetValue("BytesToObject", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(global::Server.Data.WingZhuLingEnableRsp), typeof(byte[]), typeof(int), typeof(int)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, BytesToObject_24);
                        break;
                    }
                }
            }
            // MsgGoodsExchangF3DReq, bound to ObjectToBytes_25. The same single-argument shape
            // applies: byte[] return, one parameter equal to the type argument.
            args = new Type[]{typeof(global::Server.Data.MsgGoodsExchangF3DReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.MsgGoodsExchangF3DReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_25);
                        break;
                    }
                }
            }
            // MsgFashion3DEquipReq, bound to ObjectToBytes_26. The bool from
            // MatchGenericParameters is the only filter in this block; whether the overload is
            // static is not checked separately.
            args = new Type[]{typeof(global::Server.Data.MsgFashion3DEquipReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.MsgFashion3DEquipReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_26);
                        break;
                    }
                }
            }
            // MsgFashion3DSuitEquipReq, bound to ObjectToBytes_27. The inner foreach walks the
            // overloads in the order they were appended while the index was built, which is the
            // order GetMethods produced.
            args = new Type[]{typeof(global::Server.Data.MsgFashion3DSuitEquipReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.MsgFashion3DSuitEquipReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_27);
                        break;
                    }
                }
            }
            // MsgFashion3DSlotExtPropReq, bound to ObjectToBytes_28. A change to the ObjectToBytes
            // signature in DataHelper requires the MatchGenericParameters arguments here and the
            // call in the handler to be updated together.
            args = new Type[]{typeof(global::Server.Data.MsgFashion3DSlotExtPropReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.MsgFashion3DSlotExtPropReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_28);
                        break;
                    }
                }
            }
            // MsgFashion3dSavePinchDataReq, bound to ObjectToBytes_29. Its name uses a lower-case
            // d after 3, unlike the neighbouring MsgFashion3D types, and a copied block has to
            // keep that spelling for typeof to resolve.
            args = new Type[]{typeof(global::Server.Data.MsgFashion3dSavePinchDataReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.MsgFashion3dSavePinchDataReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_29);
                        break;
                    }
                }
            }
            // MsgFashion3dColorReq, bound to ObjectToBytes_30. Each handler is passed as a method
            // group, which the compiler converts to the delegate type that
            // RegisterCLRMethodRedirection takes. That conversion is why every handler has the
            // same parameter list.
            args = new Type[]{typeof(global::Server.Data.MsgFashion3dColorReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.MsgFashion3dColorReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_30);
                        break;
                    }
                }
            }
            // MsgFashion3dSuitColorReq, bound to ObjectToBytes_31. The array in args is also what
            // MatchGenericParameters checks against, so the check and the closing always use the
            // same type argument.
            args = new Type[]{typeof(global::Server.Data.MsgFashion3dSuitColorReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.MsgFashion3dSuitColorReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_31);
                        break;
                    }
                }
            }
            // MsgFashion3dOtherRoleReq, bound to ObjectToBytes_32. Because of the break, at most
            // one registration happens per block, even if several overloads would pass the check.
            args = new Type[]{typeof(global::Server.Data.MsgFashion3dOtherRoleReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.MsgFashion3dOtherRoleReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_32);
                        break;
                    }
                }
            }
            // MsgFashion3DSendReq, bound to ObjectToBytes_33. Nothing is logged or thrown if this
            // block finds no overload, so a missing binding for this closing shows only in which
            // code path the call then takes.
            args = new Type[]{typeof(global::Server.Data.MsgFashion3DSendReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.MsgFashion3DSendReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_33);
                        break;
                    }
                }
            }
            // MsgFashion3DUnLockPropSlotReq, bound to ObjectToBytes_34. The return type byte[] and
            // the single parameter type are written out literally in every ObjectToBytes block,
            // rather than derived from one shared value.
            args = new Type[]{typeof(global::Server.Data.MsgFashion3DUnLockPropSlotReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.MsgFashion3DUnLockPropSlotReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_34);
                        break;
                    }
                }
            }
            // CSFashion3DSelectSuit, bound to ObjectToBytes_35. A run of CS-prefixed Fashion3D
            // types starts here, all with the same single-argument ObjectToBytes shape.
            args = new Type[]{typeof(global::Server.Data.CSFashion3DSelectSuit)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSFashion3DSelectSuit)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_35);
                        break;
                    }
                }
            }
            // CSFashion3DAddStart, bound to ObjectToBytes_36. genericMethods is local to Register,
            // so the name index is rebuilt on every call and nothing is shared between two
            // AppDomains registered in turn.
            args = new Type[]{typeof(global::Server.Data.CSFashion3DAddStart)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSFashion3DAddStart)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_36);
                        break;
                    }
                }
            }
            // CSSetFashionAwakeShow, bound to ObjectToBytes_37. If DataHelper gained a second
            // public generic ObjectToBytes with the same one-parameter shape, this block would
            // bind whichever of the two came first in the list.
            args = new Type[]{typeof(global::Server.Data.CSSetFashionAwakeShow)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSSetFashionAwakeShow)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_37);
                        break;
                    }
                }
            }
            // CSSetFashionEffectShow, bound to ObjectToBytes_38. Like every block, it registers
            // only on app, the AppDomain passed into Register.
            args = new Type[]{typeof(global::Server.Data.CSSetFashionEffectShow)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSSetFashionEffectShow)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_38);
                        break;
                    }
                }
            }
            // CSFashion3DItemResolve, bound to ObjectToBytes_39. The closed MethodInfo returned by
            // MakeGenericMethod is stored through the MethodBase variable method, which is the
            // type the registration call takes.
            args = new Type[]{typeof(global::Server.Data.CSFashion3DItemResolve)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSFashion3DItemResolve)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_39);
                        break;
                    }
                }
            }
            // CSFashion3DSplit, bound to ObjectToBytes_40. This is the last Fashion3D-named
            // closing before the MActivity types.
            args = new Type[]{typeof(global::Server.Data.CSFashion3DSplit)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSFashion3DSplit)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_40);
                        break;
                    }
                }
            }
            // MsgMActivityReq, bound to ObjectToBytes_41. MsgMActivityAwardReq below and
            // MsgMActivityAwardsReq later are distinct types with distinct handlers, despite the
            // one-letter difference in their names.
            args = new Type[]{typeof(global::Server.Data.MsgMActivityReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.MsgMActivityReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_41);
                        break;
                    }
                }
            }
            // MsgMActivityAwardReq, bound to ObjectToBytes_42. Every ObjectToBytes block requires
            // a byte[] return in its check, so every ObjectToBytes handler in this class pushes a
            // byte array.
            args = new Type[]{typeof(global::Server.Data.MsgMActivityAwardReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.MsgMActivityAwardReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_42);
                        break;
                    }
                }
            }
            // CSSendEquipShow, bound to ObjectToBytes_43. The order of its two steps is fixed: the
            // overload must be closed before it can be registered, because registration is keyed
            // on the closed method and not on the definition.
            args = new Type[]{typeof(global::Server.Data.CSSendEquipShow)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSSendEquipShow)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_43);
                        break;
                    }
                }
            }
            // CSSuitActive, bound to ObjectToBytes_44. This is the last type before the closing
            // over a type from outside Server.Data.
            args = new Type[]{typeof(global::Server.Data.CSSuitActive)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSSuitActive)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_44);
                        break;
                    }
                }
            }
            // This type argument comes from the AldaRix.GameLogic namespace rather than
            // Server.Data. global:: keeps both names rooted in the same way.
            args = new Type[]{typeof(global::AldaRix.GameLogic.CSHandChoicePack)};
            // The lookup and matching are the same as for the Server.Data types. The namespace of
            // the type argument plays no part in how MatchGenericParameters or MakeGenericMethod
            // treat it, and the handler is ObjectToBytes_45.
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::AldaRix.GameLogic.CSHandChoicePack)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_45);
                        break;
                    }
                }
            }
            // CSGetAchievementParentTabInfo, bound to ObjectToBytes_46. This opens a run of
            // achievement-named closings bound to handlers 46 through 52.
            args = new Type[]{typeof(global::Server.Data.CSGetAchievementParentTabInfo)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSGetAchievementParentTabInfo)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_46);
                        break;
                    }
                }
            }
            // CSGetAchievementAward, bound to ObjectToBytes_47. Its handler pops one argument and
            // pushes one byte array, like all the others of this shape.
            args = new Type[]{typeof(global::Server.Data.CSGetAchievementAward)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSGetAchievementAward)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_47);
                        break;
                    }
                }
            }
            // CSGetAchievementPointInfo, bound to ObjectToBytes_48. Its handler is a plain static
            // method, so the binding keeps no state between calls beyond what DataHelper itself
            // holds.
            args = new Type[]{typeof(global::Server.Data.CSGetAchievementPointInfo)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSGetAchievementPointInfo)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_48);
                        break;
                    }
                }
            }
            // CSGetAchievementPointAward, bound to ObjectToBytes_49. Registering this closing does
            // not change any other closing of ObjectToBytes.
            args = new Type[]{typeof(global::Server.Data.CSGetAchievementPointAward)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSGetAchievementPointAward)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_49);
                        break;
                    }
                }
            }
            // CSShareAchievement, bound to ObjectToBytes_50. The index entries built at the top
            // were limited to generic definitions, so every m tested here can be passed to
            // MakeGenericMethod without a further check.
            args = new Type[]{typeof(global::Server.Data.CSShareAchievement)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSShareAchievement)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_50);
                        break;
                    }
                }
            }
            // CSGetWorldAchievementInfo, bound to ObjectToBytes_51. The handler's name only has to
            // be unique among the methods of this partial class; its number carries no meaning for
            // ILRuntime.
            args = new Type[]{typeof(global::Server.Data.CSGetWorldAchievementInfo)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSGetWorldAchievementInfo)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_51);
                        break;
                    }
                }
            }
            // CSGetWorldAchievementAward, bound to ObjectToBytes_52, the last of the
            // achievement-named closings.
            args = new Type[]{typeof(global::Server.Data.CSGetWorldAchievementAward)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSGetWorldAchievementAward)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_52);
                        break;
                    }
                }
            }
            // CSChargeReminder, bound to ObjectToBytes_53. The type must be visible to this
            // assembly, because both typeof and the handler's cast name it directly.
            args = new Type[]{typeof(global::Server.Data.CSChargeReminder)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSChargeReminder)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_53);
                        break;
                    }
                }
            }
            // CSZhiGouByZuanShi, bound to ObjectToBytes_54. To bind a new type, add a block like
            // this one with a new handler name, plus a handler whose cast and call use the same
            // type argument.
            args = new Type[]{typeof(global::Server.Data.CSZhiGouByZuanShi)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSZhiGouByZuanShi)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_54);
                        break;
                    }
                }
            }
            // CSCheckZhiGou, bound to ObjectToBytes_55. The expected parameter type passed to
            // MatchGenericParameters is CSCheckZhiGou itself, not a base type, so only an overload
            // taking T exactly as T passes.
            args = new Type[]{typeof(global::Server.Data.CSCheckZhiGou)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSCheckZhiGou)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_55);
                        break;
                    }
                }
            }
            // CSCheckPayLock, bound to ObjectToBytes_56. When this block finds no ObjectToBytes
            // list, lst ends up null, but the foreach is never reached in that case because it
            // sits inside the if.
            args = new Type[]{typeof(global::Server.Data.CSCheckPayLock)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSCheckPayLock)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_56);
                        break;
                    }
                }
            }
            // CSSevenDailyAwardGet, bound to ObjectToBytes_57. As in every block, the type appears
            // in three places: args, the MatchGenericParameters call and, through the handler, the
            // direct call, and all three must agree.
            args = new Type[]{typeof(global::Server.Data.CSSevenDailyAwardGet)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSSevenDailyAwardGet)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_57);
                        break;
                    }
                }
            }
            // CSLevelLimitDetail, bound to ObjectToBytes_58. Only one redirection is made per
            // closed method by this block, and the handler it names is the one the interpreter
            // will run.
            args = new Type[]{typeof(global::Server.Data.CSLevelLimitDetail)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSLevelLimitDetail)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_58);
                        break;
                    }
                }
            }
            // CSLevelLimitAward, bound to ObjectToBytes_59. It pairs by name with
            // CSLevelLimitDetail above, but the two are separate closings with separate handlers.
            args = new Type[]{typeof(global::Server.Data.CSLevelLimitAward)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSLevelLimitAward)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_59);
                        break;
                    }
                }
            }
            // Fashion2DRoleData, bound to ObjectToBytes_60. The type has neither the CS nor the
            // Msg prefix; MatchGenericParameters looks only at types, never at names.
            args = new Type[]{typeof(global::Server.Data.Fashion2DRoleData)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.Fashion2DRoleData)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_60);
                        break;
                    }
                }
            }
            // CSGetSeasonAawrd_Request, bound to ObjectToBytes_61. The type name is used exactly
            // as declared in Server.Data, including its spelling.
            args = new Type[]{typeof(global::Server.Data.CSGetSeasonAawrd_Request)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSGetSeasonAawrd_Request)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_61);
                        break;
                    }
                }
            }
            // CSPaiHangStates, bound to ObjectToBytes_62. If this block registered nothing, the
            // handler ObjectToBytes_62 would still compile but would never be called.
            args = new Type[]{typeof(global::Server.Data.CSPaiHangStates)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSPaiHangStates)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_62);
                        break;
                    }
                }
            }
            // CSPaiHangData, bound to ObjectToBytes_63. The lookup key stays ObjectToBytes; only
            // the type argument and handler change from the previous block.
            args = new Type[]{typeof(global::Server.Data.CSPaiHangData)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSPaiHangData)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_63);
                        break;
                    }
                }
            }
            // CSRequestYiJianUpSkill, bound to ObjectToBytes_64. The next run of blocks, up to
            // ObjectToBytes_76, covers types whose names refer to skills and schemes.
            args = new Type[]{typeof(global::Server.Data.CSRequestYiJianUpSkill)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSRequestYiJianUpSkill)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_64);
                        break;
                    }
                }
            }
            // GetSkillSchemeReq, bound to ObjectToBytes_65. MakeGenericMethod is called only after
            // the check passes, so an overload that does not fit is never closed.
            args = new Type[]{typeof(global::Server.Data.GetSkillSchemeReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.GetSkillSchemeReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_65);
                        break;
                    }
                }
            }
            // ModifySkillScheme, bound to ObjectToBytes_66. Its name carries no Req or CS marker;
            // the binding treats it the same as every other single-argument closing.
            args = new Type[]{typeof(global::Server.Data.ModifySkillScheme)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.ModifySkillScheme)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_66);
                        break;
                    }
                }
            }
            // CSRenameSchemaName, bound to ObjectToBytes_67. The handler it names reads exactly
            // one stack slot, which matches the one parameter required by the check here.
            args = new Type[]{typeof(global::Server.Data.CSRenameSchemaName)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSRenameSchemaName)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_67);
                        break;
                    }
                }
            }
            // CSUnlockSchema, bound to ObjectToBytes_68. Blocks are independent, so removing this
            // one would leave every other binding as it is.
            args = new Type[]{typeof(global::Server.Data.CSUnlockSchema)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSUnlockSchema)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_68);
                        break;
                    }
                }
            }
            // ActiveAoYiReq, bound to ObjectToBytes_69. The next block's ActiveAoYiReq1 is a
            // separate type and needs its own closing, since closed methods differ whenever the
            // type argument differs.
            args = new Type[]{typeof(global::Server.Data.ActiveAoYiReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.ActiveAoYiReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_69);
                        break;
                    }
                }
            }
            // ActiveAoYiReq1, bound to ObjectToBytes_70. The trailing digit is part of the
            // declared type name.
            args = new Type[]{typeof(global::Server.Data.ActiveAoYiReq1)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.ActiveAoYiReq1)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_70);
                        break;
                    }
                }
            }
            // ActiveSkillReq, bound to ObjectToBytes_71. Like its neighbours, it needs the
            // ObjectToBytes overload list to exist, which depends on DataHelper having a public
            // generic method of that name.
            args = new Type[]{typeof(global::Server.Data.ActiveSkillReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.ActiveSkillReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_71);
                        break;
                    }
                }
            }
            // CSSkillLevelUp, bound to ObjectToBytes_72. The break keeps the loop from testing
            // later overloads once this closing is registered.
            args = new Type[]{typeof(global::Server.Data.CSSkillLevelUp)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSSkillLevelUp)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_72);
                        break;
                    }
                }
            }
            // CSResetSkillReq, bound to ObjectToBytes_73. The MatchGenericParameters check is made
            // against the definition with T replaced by CSResetSkillReq, so the return type byte[]
            // must not itself depend on T.
            args = new Type[]{typeof(global::Server.Data.CSResetSkillReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSResetSkillReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_73);
                        break;
                    }
                }
            }
            // CSExchangePotency, bound to ObjectToBytes_74. Its handler converts the stack value
            // with CheckCLRTypes before the cast, the same as every reference-type handler here.
            args = new Type[]{typeof(global::Server.Data.CSExchangePotency)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSExchangePotency)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_74);
                        break;
                    }
                }
            }
            // CSAllSkillLevelUp1, bound to ObjectToBytes_75. As with ActiveAoYiReq1, the trailing
            // digit belongs to the type name.
            args = new Type[]{typeof(global::Server.Data.CSAllSkillLevelUp1)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSAllSkillLevelUp1)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_75);
                        break;
                    }
                }
            }
            // Potential_Mastery_Request, bound to ObjectToBytes_76. Underscores in the name are
            // part of the declared type and do not affect the matching.
            args = new Type[]{typeof(global::Server.Data.Potential_Mastery_Request)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.Potential_Mastery_Request)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_76);
                        break;
                    }
                }
            }
            // RequestShopInfos, bound to ObjectToBytes_77. A run of shop-named closings starts
            // here, through ObjectToBytes_82.
            args = new Type[]{typeof(global::Server.Data.RequestShopInfos)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.RequestShopInfos)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_77);
                        break;
                    }
                }
            }
            // QueryShopItemsReq, bound to ObjectToBytes_78. It is a different type from
            // QueryShopItemsByFenYeReq near the top of Register, which has its own binding.
            args = new Type[]{typeof(global::Server.Data.QueryShopItemsReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.QueryShopItemsReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_78);
                        break;
                    }
                }
            }
            // QueryShangPinByGoodsReq, bound to ObjectToBytes_79. The pattern is unchanged: fetch
            // the list, test each overload, close and register the first that fits.
            args = new Type[]{typeof(global::Server.Data.QueryShangPinByGoodsReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.QueryShangPinByGoodsReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_79);
                        break;
                    }
                }
            }
            // RequestShopBuy, bound to ObjectToBytes_80. Its handler's one argument slot becomes
            // the return slot, so a call through this binding leaves the stack depth unchanged.
            args = new Type[]{typeof(global::Server.Data.RequestShopBuy)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.RequestShopBuy)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_80);
                        break;
                    }
                }
            }
            // CSBuyFashionItems, bound to ObjectToBytes_81. The closed method registered here is
            // distinct from every Fashion3D closing above, even though the names overlap.
            args = new Type[]{typeof(global::Server.Data.CSBuyFashionItems)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSBuyFashionItems)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_81);
                        break;
                    }
                }
            }
            // StoreGoodsFrequentlyUsedReq, bound to ObjectToBytes_82. Nothing in this block
            // depends on the shop blocks before it; each rebuilds its own args and closing.
            args = new Type[]{typeof(global::Server.Data.StoreGoodsFrequentlyUsedReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.StoreGoodsFrequentlyUsedReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_82);
                        break;
                    }
                }
            }
            // CSWingMoHuaSkillReplaceReq, bound to ObjectToBytes_83. It is a separate closing from
            // WingMoHuaSkillOffOnReq, which was registered earlier.
            args = new Type[]{typeof(global::Server.Data.CSWingMoHuaSkillReplaceReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSWingMoHuaSkillReplaceReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_83);
                        break;
                    }
                }
            }
            // WingZhuLingEnableReq, bound to ObjectToBytes_84. It covers only the ObjectToBytes
            // direction for this type, while WingZhuLingEnableRsp above is bound under
            // BytesToObject.
            args = new Type[]{typeof(global::Server.Data.WingZhuLingEnableReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.WingZhuLingEnableReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_84);
                        break;
                    }
                }
            }
            // WingZhuLingStarUpReq, bound to ObjectToBytes_85. It gets the same single-argument
            // check and the same one-slot handler as the other Req types.
            args = new Type[]{typeof(global::Server.Data.WingZhuLingStarUpReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.WingZhuLingStarUpReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_85);
                        break;
                    }
                }
            }
            // A constructed generic type as the argument: ObjectToBytes<List<int>>, bound to
            // ObjectToBytes_86. MatchGenericParameters compares against the closed List<int> type,
            // so a list with any other element type is a different closing and is not covered.
            args = new Type[]{typeof(System.Collections.Generic.List<System.Int32>)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(System.Collections.Generic.List<System.Int32>)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_86);
                        break;
                    }
                }
            }
            // CSChangParallel, bound to ObjectToBytes_87. The type name is used as declared, and
            // typeof resolves it when this file compiles.
            args = new Type[]{typeof(global::Server.Data.CSChangParallel)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSChangParallel)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_87);
                        break;
                    }
                }
            }
            // CSParallelInfo, bound to ObjectToBytes_88. It is paired by name with CSChangParallel
            // above, but each has its own closing.
            args = new Type[]{typeof(global::Server.Data.CSParallelInfo)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSParallelInfo)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_88);
                        break;
                    }
                }
            }
            // TakePhotoReq, bound to ObjectToBytes_89. A run of photo-named closings starts here,
            // through ObjectToBytes_92.
            args = new Type[]{typeof(global::Server.Data.TakePhotoReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.TakePhotoReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_89);
                        break;
                    }
                }
            }
            // GetPhotoLabelAwardReq, bound to ObjectToBytes_90. Its handler calls ObjectToBytes
            // with the same type argument, which keeps it consistent with this block.
            args = new Type[]{typeof(global::Server.Data.GetPhotoLabelAwardReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.GetPhotoLabelAwardReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_90);
                        break;
                    }
                }
            }
            // TakePhotoStateReq, bound to ObjectToBytes_91. The block runs whether or not the
            // previous block found a match; failures do not stop later blocks.
            args = new Type[]{typeof(global::Server.Data.TakePhotoStateReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.TakePhotoStateReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_91);
                        break;
                    }
                }
            }
            // TakePhotoActionNtf, bound to ObjectToBytes_92. The Ntf suffix makes no difference to
            // matching; any type listed under ObjectToBytes uses the same shape.
            args = new Type[]{typeof(global::Server.Data.TakePhotoActionNtf)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.TakePhotoActionNtf)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_92);
                        break;
                    }
                }
            }
            // PrestigeCampUseGoodsReq, bound to ObjectToBytes_93. Registration is keyed on the
            // closed method, so the order of this block relative to the others does not matter.
            args = new Type[]{typeof(global::Server.Data.PrestigeCampUseGoodsReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.PrestigeCampUseGoodsReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_93);
                        break;
                    }
                }
            }
            // AddRelationReq, bound to ObjectToBytes_94. Like the others, this block only
            // registers; nothing runs until interpreted code makes the matching call.
            args = new Type[]{typeof(global::Server.Data.AddRelationReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.AddRelationReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_94);
                        break;
                    }
                }
            }
            // NewTeamInviteSearchReq, bound to ObjectToBytes_95. The dictionary lookup here
            // returns the same ObjectToBytes list the first block used, since the index is never
            // modified after it is built.
            args = new Type[]{typeof(global::Server.Data.NewTeamInviteSearchReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.NewTeamInviteSearchReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_95);
                        break;
                    }
                }
            }
            // TitleDataListReq, bound to ObjectToBytes_96. A run of title-named closings starts
            // here, through ObjectToBytes_99.
            args = new Type[]{typeof(global::Server.Data.TitleDataListReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.TitleDataListReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_96);
                        break;
                    }
                }
            }
            // TitleTakenOnReq, bound to ObjectToBytes_97. It is distinct from TitleTakeOffReq and
            // TitleTakeUseReq that follow, each with its own handler number.
            args = new Type[]{typeof(global::Server.Data.TitleTakenOnReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.TitleTakenOnReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_97);
                        break;
                    }
                }
            }
            // TitleTakeOffReq, bound to ObjectToBytes_98. The handler number only has to match the
            // method name passed to RegisterCLRMethodRedirection in this block.
            args = new Type[]{typeof(global::Server.Data.TitleTakeOffReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.TitleTakeOffReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_98);
                        break;
                    }
                }
            }
            // TitleTakeUseReq, bound to ObjectToBytes_99. The type-argument array is rebuilt
            // rather than reused, so nothing from the previous block's args is carried forward.
            args = new Type[]{typeof(global::Server.Data.TitleTakeUseReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.TitleTakeUseReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_99);
                        break;
                    }
                }
            }
            // DailyShiLianInfoReq, bound to ObjectToBytes_100. The next block's type starts with
            // Daliy rather than Daily, and each name is used exactly as declared.
            args = new Type[]{typeof(global::Server.Data.DailyShiLianInfoReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.DailyShiLianInfoReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_100);
                        break;
                    }
                }
            }
            // DaliyShiLianLingQuReq, bound to ObjectToBytes_101. It is spelled as declared in
            // Server.Data; the spelling differs from the previous block's type, which is a
            // separate type.
            args = new Type[]{typeof(global::Server.Data.DaliyShiLianLingQuReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.DaliyShiLianLingQuReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_101);
                        break;
                    }
                }
            }
            // SchoolUpDataReq, bound to ObjectToBytes_102. A run of school-named closings starts
            // here, through ObjectToBytes_104.
            args = new Type[]{typeof(global::Server.Data.SchoolUpDataReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.SchoolUpDataReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_102);
                        break;
                    }
                }
            }
            // RecSchoolAwardReq, bound to ObjectToBytes_103. The MatchGenericParameters call fixes
            // the parameter type to RecSchoolAwardReq, so an overload taking a base class or
            // interface of it would not match.
            args = new Type[]{typeof(global::Server.Data.RecSchoolAwardReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.RecSchoolAwardReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_103);
                        break;
                    }
                }
            }
            // SchoolUpReq, bound to ObjectToBytes_104. It is distinct from SchoolUpDataReq two
            // blocks above.
            args = new Type[]{typeof(global::Server.Data.SchoolUpReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.SchoolUpReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_104);
                        break;
                    }
                }
            }
            // WorldBossMultiAwardTimesReq, bound to ObjectToBytes_105. It is separate from the
            // other world-boss closings further down, which each have their own handlers.
            args = new Type[]{typeof(global::Server.Data.WorldBossMultiAwardTimesReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.WorldBossMultiAwardTimesReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_105);
                        break;
                    }
                }
            }
            // MsgMActivityAwardsReq, bound to ObjectToBytes_106. This is the plural-named type,
            // different from MsgMActivityAwardReq bound to ObjectToBytes_42.
            args = new Type[]{typeof(global::Server.Data.MsgMActivityAwardsReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.MsgMActivityAwardsReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_106);
                        break;
                    }
                }
            }
            // MsgMActivityRedPointReq, bound to ObjectToBytes_107. It uses the same
            // single-argument shape as the earlier MActivity blocks.
            args = new Type[]{typeof(global::Server.Data.MsgMActivityRedPointReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.MsgMActivityRedPointReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_107);
                        break;
                    }
                }
            }
            // MsgMActivityListReq, bound to ObjectToBytes_108. Each MActivity type gets its own
            // block, because the redirection is keyed on the fully closed method.
            args = new Type[]{typeof(global::Server.Data.MsgMActivityListReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.MsgMActivityListReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_108);
                        break;
                    }
                }
            }
            // CSMActivitySetRedPointCheckBox, bound to ObjectToBytes_109. Its CS prefix does not
            // change how it is matched compared with the Msg-prefixed MActivity types.
            args = new Type[]{typeof(global::Server.Data.CSMActivitySetRedPointCheckBox)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSMActivitySetRedPointCheckBox)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_109);
                        break;
                    }
                }
            }
            // CSChargeInfo, bound to ObjectToBytes_110. It is separate from CSChargeReminder bound
            // to ObjectToBytes_53.
            args = new Type[]{typeof(global::Server.Data.CSChargeInfo)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSChargeInfo)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_110);
                        break;
                    }
                }
            }
            // ZhanQuTalent_ChangeLvReq, bound to ObjectToBytes_111. A run of ZhanQuTalent closings
            // starts here, through ObjectToBytes_115.
            args = new Type[]{typeof(global::Server.Data.ZhanQuTalent_ChangeLvReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.ZhanQuTalent_ChangeLvReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_111);
                        break;
                    }
                }
            }
            // ZhanQuTalent_SaveReq, bound to ObjectToBytes_112. The underscore is part of the
            // declared type name.
            args = new Type[]{typeof(global::Server.Data.ZhanQuTalent_SaveReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.ZhanQuTalent_SaveReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_112);
                        break;
                    }
                }
            }
            // ZhanQuTalent_ResetReq, bound to ObjectToBytes_113. The block relies on the same
            // ObjectToBytes overload as the rest; a change to that overload's shape affects every
            // block at once.
            args = new Type[]{typeof(global::Server.Data.ZhanQuTalent_ResetReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.ZhanQuTalent_ResetReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_113);
                        break;
                    }
                }
            }
            // ZhanQuTalent_GetStepSkillReq, bound to ObjectToBytes_114. Its Get and Set variants
            // are separate types, and each is bound under its own handler.
            args = new Type[]{typeof(global::Server.Data.ZhanQuTalent_GetStepSkillReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.ZhanQuTalent_GetStepSkillReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_114);
                        break;
                    }
                }
            }
            // ZhanQuTalent_SetStepSkillReq, bound to ObjectToBytes_115, the last of the
            // ZhanQuTalent closings.
            args = new Type[]{typeof(global::Server.Data.ZhanQuTalent_SetStepSkillReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.ZhanQuTalent_SetStepSkillReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_115);
                        break;
                    }
                }
            }
            // ZQCF_QueryDailyDetail_Req, bound to ObjectToBytes_116. It is distinct from
            // ZQ_NewCF_QueryDailyDetail_Req in the next block.
            args = new Type[]{typeof(global::Server.Data.ZQCF_QueryDailyDetail_Req)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.ZQCF_QueryDailyDetail_Req)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_116);
                        break;
                    }
                }
            }
            // ZQ_NewCF_QueryDailyDetail_Req, bound to ObjectToBytes_117. The two daily-detail
            // types differ by prefix and need separate closings.
            args = new Type[]{typeof(global::Server.Data.ZQ_NewCF_QueryDailyDetail_Req)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.ZQ_NewCF_QueryDailyDetail_Req)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_117);
                        break;
                    }
                }
            }
            // PlayerSysSettingData, bound to ObjectToBytes_118. As with Fashion2DRoleData, a data
            // type without a request-style name gets the same single-argument shape.
            args = new Type[]{typeof(global::Server.Data.PlayerSysSettingData)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.PlayerSysSettingData)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_118);
                        break;
                    }
                }
            }
            // CSCaiJiDataReq, bound to ObjectToBytes_119. It is separate from CSOneKeyCaiJi, bound
            // to ObjectToBytes_19.
            args = new Type[]{typeof(global::Server.Data.CSCaiJiDataReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSCaiJiDataReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_119);
                        break;
                    }
                }
            }
            // FubenStageData, bound to ObjectToBytes_120. Its handler casts the popped value to
            // FubenStageData before calling, so the interpreter must hand it a value of that type.
            args = new Type[]{typeof(global::Server.Data.FubenStageData)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.FubenStageData)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_120);
                        break;
                    }
                }
            }
            // QueryrWorldBossInfoReq, bound to ObjectToBytes_121. The type name is used as
            // declared; a run of world-boss closings starts here, through ObjectToBytes_127.
            args = new Type[]{typeof(global::Server.Data.QueryrWorldBossInfoReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.QueryrWorldBossInfoReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_121);
                        break;
                    }
                }
            }
            // WorldBossStateDataReq, bound to ObjectToBytes_122. Its handler pushes the byte array
            // result into the slot its one argument occupied.
            args = new Type[]{typeof(global::Server.Data.WorldBossStateDataReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.WorldBossStateDataReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_122);
                        break;
                    }
                }
            }
            // WorldBossRequestAssistReq, bound to ObjectToBytes_123. It is a different type from
            // SendWorldBossAssistReq, which the first block in Register binds.
            args = new Type[]{typeof(global::Server.Data.WorldBossRequestAssistReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.WorldBossRequestAssistReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_123);
                        break;
                    }
                }
            }
            // WorldBossCallAssistReq, bound to ObjectToBytes_124. Its closing is distinct from the
            // other assist-named types, so it needs its own block.
            args = new Type[]{typeof(global::Server.Data.WorldBossCallAssistReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.WorldBossCallAssistReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_124);
                        break;
                    }
                }
            }
            // FocusWorldBossMapReq, bound to ObjectToBytes_125. Like each block, it succeeds or
            // fails on its own without affecting its neighbours.
            args = new Type[]{typeof(global::Server.Data.FocusWorldBossMapReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.FocusWorldBossMapReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_125);
                        break;
                    }
                }
            }
            // WorldBossGotoReq, bound to ObjectToBytes_126. The same byte[] return and single
            // parameter are required as for every ObjectToBytes block.
            args = new Type[]{typeof(global::Server.Data.WorldBossGotoReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.WorldBossGotoReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_126);
                        break;
                    }
                }
            }
            // SendWorldBossAttackReq, bound to ObjectToBytes_127, the last of the world-boss
            // closings.
            args = new Type[]{typeof(global::Server.Data.SendWorldBossAttackReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.SendWorldBossAttackReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_127);
                        break;
                    }
                }
            }
            // CSClickExpFragments, bound to ObjectToBytes_128. Its handler, like the others,
            // fetches the AppDomain from the interpreter on each call rather than keeping the app
            // passed to Register.
            args = new Type[]{typeof(global::Server.Data.CSClickExpFragments)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSClickExpFragments)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_128);
                        break;
                    }
                }
            }
            // CSBangHuiChuanDaoReqMember, bound to ObjectToBytes_129. A run of BangHuiChuanDao
            // closings starts here, through ObjectToBytes_131.
            args = new Type[]{typeof(global::Server.Data.CSBangHuiChuanDaoReqMember)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSBangHuiChuanDaoReqMember)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_129);
                        break;
                    }
                }
            }
            // CSInviteBangHuiChuanDao, bound to ObjectToBytes_130. It uses the same lookup key and
            // the same shape check as the previous block, with only the type changed.
            args = new Type[]{typeof(global::Server.Data.CSInviteBangHuiChuanDao)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSInviteBangHuiChuanDao)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_130);
                        break;
                    }
                }
            }
            // CSAcceptBangHuiChuanDao, bound to ObjectToBytes_131. Each BangHuiChuanDao type is a
            // distinct closed method, keyed separately on the AppDomain.
            args = new Type[]{typeof(global::Server.Data.CSAcceptBangHuiChuanDao)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSAcceptBangHuiChuanDao)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_131);
                        break;
                    }
                }
            }
            // CSFairyLevelUp, bound to ObjectToBytes_132. A run of fairy-named closings starts
            // here, through ObjectToBytes_139. They are separate from SCFairySystemCombat, which
            // is bound under BytesToObject.
            args = new Type[]{typeof(global::Server.Data.CSFairyLevelUp)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSFairyLevelUp)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_132);
                        break;
                    }
                }
            }
            // CSFairyStarUp, bound to ObjectToBytes_133. Its handler reads one argument slot,
            // which matches the one parameter the check here requires.
            args = new Type[]{typeof(global::Server.Data.CSFairyStarUp)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSFairyStarUp)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_133);
                        break;
                    }
                }
            }
            // CSFairyTransfer, bound to ObjectToBytes_134. If this block found no overload, the
            // handler would exist but never run.
            args = new Type[]{typeof(global::Server.Data.CSFairyTransfer)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSFairyTransfer)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_134);
                        break;
                    }
                }
            }
            // CSFairyChangeName, bound to ObjectToBytes_135. The same list of ObjectToBytes
            // overloads is tested again, in the same order as in every other block.
            args = new Type[]{typeof(global::Server.Data.CSFairyChangeName)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSFairyChangeName)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_135);
                        break;
                    }
                }
            }
            // CSFairyExchange, bound to ObjectToBytes_136. Its closing is independent of the other
            // fairy types, each keyed on its own type argument.
            args = new Type[]{typeof(global::Server.Data.CSFairyExchange)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSFairyExchange)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_136);
                        break;
                    }
                }
            }
            // CSGetFairyMapAward, bound to ObjectToBytes_137. The type argument in args, in the
            // check and in the handler's call must all stay the same type.
            args = new Type[]{typeof(global::Server.Data.CSGetFairyMapAward)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSGetFairyMapAward)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_137);
                        break;
                    }
                }
            }
            // CSFairyReset, bound to ObjectToBytes_138. The break leaves the overload loop as soon
            // as this closing is registered.
            args = new Type[]{typeof(global::Server.Data.CSFairyReset)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSFairyReset)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_138);
                        break;
                    }
                }
            }
            // CSFairyLevelUpMoney, bound to ObjectToBytes_139. It is separate from CSFairyLevelUp,
            // with a different type argument and handler.
            args = new Type[]{typeof(global::Server.Data.CSFairyLevelUpMoney)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSFairyLevelUpMoney)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_139);
                        break;
                    }
                }
            }
            // RideActiveDataReq, bound to ObjectToBytes_140. A run of ride-named closings starts
            // here and continues to the end of Register.
            args = new Type[]{typeof(global::Server.Data.RideActiveDataReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.RideActiveDataReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_140);
                        break;
                    }
                }
            }
            // CSRideEquipReq, bound to ObjectToBytes_141. Its handler converts the popped value
            // with CheckCLRTypes before casting, the same as the rest.
            args = new Type[]{typeof(global::Server.Data.CSRideEquipReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSRideEquipReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_141);
                        break;
                    }
                }
            }
            // CSRideUseReq, bound to ObjectToBytes_142. Like every block here, it registers one
            // closed method against one handler, or nothing at all.
            args = new Type[]{typeof(global::Server.Data.CSRideUseReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSRideUseReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_142);
                        break;
                    }
                }
            }
            // CSRideActiveLimitTime, bound to ObjectToBytes_143. The registration takes effect for
            // interpreted calls made after Register returns.
            args = new Type[]{typeof(global::Server.Data.CSRideActiveLimitTime)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSRideActiveLimitTime)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_143);
                        break;
                    }
                }
            }
            // CSChangeStableRideReq, bound to ObjectToBytes_144. It uses the single-argument
            // ObjectToBytes shape, with the parameter type equal to the type argument.
            args = new Type[]{typeof(global::Server.Data.CSChangeStableRideReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSChangeStableRideReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_144);
                        break;
                    }
                }
            }
            // SCUnlockStableGridRsp, bound to ObjectToBytes_145. Only encoding this type is
            // redirected, while the other SC-prefixed types in Register are bound under
            // BytesToObject. Decoding it would need a BytesToObject block of its own.
            args = new Type[]{typeof(global::Server.Data.SCUnlockStableGridRsp)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.SCUnlockStableGridRsp)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_145);
                        break;
                    }
                }
            }
            // CSChangeExteriorRideReq, bound to ObjectToBytes_146. It is distinct from
            // CSChangeStableRideReq above.
            args = new Type[]{typeof(global::Server.Data.CSChangeExteriorRideReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSChangeExteriorRideReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_146);
                        break;
                    }
                }
            }
            // CSExteriorRideActiveDataReq, bound to ObjectToBytes_147, the last block. After it
            // Register returns, having built genericMethods only for its own use.
            args = new Type[]{typeof(global::Server.Data.CSExteriorRideActiveDataReq)};
            if (genericMethods.TryGetValue("ObjectToBytes", out lst))
            {
                foreach(var m in lst)
                {
                    if(m.MatchGenericParameters(args, typeof(byte[]), typeof(global::Server.Data.CSExteriorRideActiveDataReq)))
                    {
                        method = m.MakeGenericMethod(args);
                        app.RegisterCLRMethodRedirection(method, ObjectToBytes_147);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;SendWorldBossAssistReq&gt; when interpreted code calls
        /// it. The single argument is on top of the interpreter stack. It is read and converted to
        /// the CLR type, its slot released, the closed DataHelper method called directly, and the
        /// byte array written back into the slot the argument held. The pointer returned is the
        /// stack top the interpreter continues from.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            // The domain that ToObject needs to turn interpreter stack values into CLR objects. It
            // is taken from the running interpreter on every call.
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The return slot is one below the stack top, the same slot as the only argument. With
            // the argument at p and the stack top at p+1, the result is written at p, so the call
            // consumes one slot and leaves one.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            // The argument is the topmost stack object, so this is the same address as the return
            // slot computed above.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // ToObject reads the slot, fetching reference values from __mStack. CheckCLRTypes
            // adapts the value to SendWorldBossAssistReq, and the explicit cast then throws
            // InvalidCastException if the value is of an unrelated class.
            global::Server.Data.SendWorldBossAssistReq @instance = (global::Server.Data.SendWorldBossAssistReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.SendWorldBossAssistReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Releases the argument slot before the call. The value is already held in a local,
            // and the same slot receives the result afterwards.
            __intp.Free(ptr_of_this_method);

            // A direct call to the closed generic method, so this type argument gets the same
            // DataHelper behaviour a compiled caller would. An exception thrown here leaves the
            // handler before anything is pushed.
            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.SendWorldBossAssistReq>(@instance);
            // Stores the byte array in the return slot, with __mStack holding the reference, and
            // returns the new stack top.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;QueryShopItemsByFenYeReq&gt;. The same steps as
        /// ObjectToBytes_0: read the top slot, convert and cast, release the slot, call DataHelper,
        /// and push the byte array where the argument was.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.QueryShopItemsByFenYeReq @instance = (global::Server.Data.QueryShopItemsByFenYeReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.QueryShopItemsByFenYeReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.QueryShopItemsByFenYeReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSAllSignUpInfo&gt;. The argument and the result share
        /// one stack slot, so the interpreter's stack depth is the same before and after this call.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSAllSignUpInfo @instance = (global::Server.Data.CSAllSignUpInfo)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSAllSignUpInfo), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSAllSignUpInfo>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSGetSignUpAward&gt;. The slot is freed before
        /// DataHelper is called, so if that call throws, the argument has already been released.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSGetSignUpAward @instance = (global::Server.Data.CSGetSignUpAward)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSGetSignUpAward), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSGetSignUpAward>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSGetSignSumAward&gt;. The cast to CSGetSignSumAward
        /// must name the same type as the args entry in its Register block, or this handler would
        /// call a different closing from the one it replaces.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSGetSignSumAward @instance = (global::Server.Data.CSGetSignSumAward)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSGetSignSumAward), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSGetSignSumAward>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSSignSupplement&gt;. The value is fetched with
        /// ToObject, which uses both the domain and __mStack because reference arguments live in
        /// the managed stack rather than in the slot itself.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSSignSupplement @instance = (global::Server.Data.CSSignSupplement)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSSignSupplement), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSSignSupplement>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of BytesToObject&lt;SCFairySystemCombat&gt;(byte[], int, int). The three
        /// arguments are on the stack in call order, so the last one, count, is on top. They are
        /// read from the top down, each slot released after reading, and the decoded object is
        /// pushed into the first argument's slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* BytesToObject_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The return slot is three below the top, where the buffer sits. For a call
            // BytesToObject<SCFairySystemCombat>(buf, 4, 16), buf is at p, 4 at p+1 and 16 at p+2,
            // the stack top is p+3, and the result is written at p.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            // The top slot holds count, the last parameter (16 in the example).
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The cast unboxes, so CheckCLRTypes must return a boxed int; a null reaching this
            // cast would throw.
            int @count = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The second slot from the top holds offset (4 in the example).
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @offset = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The deepest slot is the buffer, the first parameter. Reading it last is why the
            // three reads run opposite to the parameter list.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            // A reference cast, so an array of a different element type here throws
            // InvalidCastException.
            byte[] @bytes = (byte[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(byte[]), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The arguments go back in declaration order after being read in reverse. Offset and
            // count are passed on exactly as read, so any range handling is whatever DataHelper
            // does.
            var result_of_this_method = global::Server.Tools.DataHelper.BytesToObject<global::Server.Data.SCFairySystemCombat>(@bytes, @offset, @count);
            // Pushes the decoded SCFairySystemCombat at the buffer's old slot: three slots
            // consumed, one produced, and the stack top moves from p+3 to p+1.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of BytesToObject&lt;AddGoodsData&gt;(byte[], int, int). As in
        /// BytesToObject_6, count, offset and bytes come from the stack top downward, and the
        /// decoded AddGoodsData goes into the slot three below the top.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* BytesToObject_7(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @count = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @offset = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            byte[] @bytes = (byte[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(byte[]), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.BytesToObject<global::Server.Data.AddGoodsData>(@bytes, @offset, @count);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;ILTypeInstance&gt;. The popped value is cast to the
        /// interpreter's instance type, so DataHelper receives the interpreter-side object itself
        /// with T = ILTypeInstance.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_8(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // A value that is not an ILTypeInstance after CheckCLRTypes makes this cast throw, so
            // only interpreter-side instances are accepted.
            global::ILRuntime.Runtime.Intepreter.ILTypeInstance @instance = (global::ILRuntime.Runtime.Intepreter.ILTypeInstance)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::ILRuntime.Runtime.Intepreter.ILTypeInstance), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::ILRuntime.Runtime.Intepreter.ILTypeInstance>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSCommonProtoRequest&gt;. The handler follows the
        /// one-slot pattern: read, convert, release, call, then push the byte array into the same
        /// slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_9(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSCommonProtoRequest @instance = (global::Server.Data.CSCommonProtoRequest)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSCommonProtoRequest), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSCommonProtoRequest>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;long&gt;. Unlike the class-typed handlers, it unboxes
        /// the converted stack value into a long before calling, so the value reaches DataHelper as
        /// a long.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_10(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The unboxing cast requires a boxed long; a null, or a box of another numeric type
            // left unconverted by CheckCLRTypes, would throw here.
            long @instance = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<long>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;SendOpenShareViewReq&gt;. The handler returns the
        /// pointer from PushObject, which the interpreter takes as the new top of its stack after
        /// the call.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_11(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.SendOpenShareViewReq @instance = (global::Server.Data.SendOpenShareViewReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.SendOpenShareViewReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.SendOpenShareViewReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSPersonDaTiAnswer&gt;. The slot below the stack top
        /// is both where the argument is read and where the result goes, since the method takes a
        /// single parameter.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_12(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSPersonDaTiAnswer @instance = (global::Server.Data.CSPersonDaTiAnswer)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSPersonDaTiAnswer), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSPersonDaTiAnswer>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSGetPersonDaTiAward&gt;. The result is pushed with
        /// PushObject, which takes __mStack because a byte array is a reference value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_13(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSGetPersonDaTiAward @instance = (global::Server.Data.CSGetPersonDaTiAward)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSGetPersonDaTiAward), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSGetPersonDaTiAward>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSOnekeyAnswer&gt;. As a static method it keeps no
        /// state of its own between calls; everything it uses comes from the interpreter and the
        /// stack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_14(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSOnekeyAnswer @instance = (global::Server.Data.CSOnekeyAnswer)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSOnekeyAnswer), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSOnekeyAnswer>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;int&gt;. It mirrors the long handler: the stack value
        /// is converted with CheckCLRTypes for int and then unboxed.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_15(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // This unboxing cast is to int, so a stack value CheckCLRTypes leaves as another type
            // would make it throw.
            int @instance = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<int>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;string&gt;. String is a reference type, so the
        /// converted value is cast rather than unboxed.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_16(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // A reference cast to string; a non-string value after conversion throws
            // InvalidCastException here.
            string @instance = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<string>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;object&gt;. Casting to object always succeeds, so
        /// whatever ToObject and CheckCLRTypes produce is passed straight to DataHelper as T =
        /// object.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_17(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            object @instance = (object)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(object), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<object>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of BytesToObject&lt;ILTypeInstance&gt;(byte[], int, int). The stack layout
        /// is the same as the other BytesToObject handlers; what DataHelper returns for this
        /// closing is pushed into the buffer's slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* BytesToObject_18(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @count = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @offset = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            byte[] @bytes = (byte[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(byte[]), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.BytesToObject<global::ILRuntime.Runtime.Intepreter.ILTypeInstance>(@bytes, @offset, @count);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSOneKeyCaiJi&gt;. The one-slot pattern applies: the
        /// argument's slot is released and then reused for the byte array.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_19(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSOneKeyCaiJi @instance = (global::Server.Data.CSOneKeyCaiJi)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSOneKeyCaiJi), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSOneKeyCaiJi>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of BytesToObject&lt;SCOneKeyCaiJi&gt;(byte[], int, int). It reads count
        /// from the top slot, offset from the second and the buffer from the third, then writes the
        /// result where the buffer was.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* BytesToObject_20(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @count = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @offset = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            byte[] @bytes = (byte[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(byte[]), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.BytesToObject<global::Server.Data.SCOneKeyCaiJi>(@bytes, @offset, @count);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of BytesToObject&lt;SCNotiyCaiJiNumInfo&gt;(byte[], int, int). Both ints
        /// are unboxed from converted stack values, so each must be an int after CheckCLRTypes.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* BytesToObject_21(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @count = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @offset = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            byte[] @bytes = (byte[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(byte[]), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.BytesToObject<global::Server.Data.SCNotiyCaiJiNumInfo>(@bytes, @offset, @count);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CommonRequestData&gt;. The returned pointer is one
        /// slot above the return slot, which leaves the stack depth unchanged for a one-argument
        /// call.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_22(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CommonRequestData @instance = (global::Server.Data.CommonRequestData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CommonRequestData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CommonRequestData>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;WingMoHuaSkillOffOnReq&gt;. The cast names the same
        /// type as its Register block, keeping the handler and the method it replaces in step.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_23(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.WingMoHuaSkillOffOnReq @instance = (global::Server.Data.WingMoHuaSkillOffOnReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.WingMoHuaSkillOffOnReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.WingMoHuaSkillOffOnReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSGetAchievementAward&gt;. It releases the argument
        /// slot, calls DataHelper directly and pushes the byte array into that slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_47(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSGetAchievementAward @instance = (global::Server.Data.CSGetAchievementAward)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSGetAchievementAward), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSGetAchievementAward>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSGetAchievementPointInfo&gt;. If DataHelper throws,
        /// the exception passes out of the handler and nothing is written to the return slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_48(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSGetAchievementPointInfo @instance = (global::Server.Data.CSGetAchievementPointInfo)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSGetAchievementPointInfo), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSGetAchievementPointInfo>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSGetAchievementPointAward&gt;. The argument is
        /// converted with CheckCLRTypes before the cast, so values the interpreter keeps in another
        /// form are adapted first.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_49(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSGetAchievementPointAward @instance = (global::Server.Data.CSGetAchievementPointAward)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSGetAchievementPointAward), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSGetAchievementPointAward>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSShareAchievement&gt;. Reading the argument and
        /// computing the return slot both use esp minus one, because the method has exactly one
        /// parameter.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_50(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSShareAchievement @instance = (global::Server.Data.CSShareAchievement)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSShareAchievement), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSShareAchievement>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSGetWorldAchievementInfo&gt;. The AppDomain used for
        /// conversion is the interpreter's own, fetched on each call.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_51(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSGetWorldAchievementInfo @instance = (global::Server.Data.CSGetWorldAchievementInfo)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSGetWorldAchievementInfo), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSGetWorldAchievementInfo>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSGetWorldAchievementAward&gt;. It consumes the one
        /// argument slot and leaves the byte array in its place.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_52(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSGetWorldAchievementAward @instance = (global::Server.Data.CSGetWorldAchievementAward)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSGetWorldAchievementAward), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSGetWorldAchievementAward>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSChargeReminder&gt;. The reference cast throws
        /// InvalidCastException if the converted stack value is some other class.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_53(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSChargeReminder @instance = (global::Server.Data.CSChargeReminder)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSChargeReminder), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSChargeReminder>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSZhiGouByZuanShi&gt;. The type in its cast and its
        /// call must stay identical to the args entry of its Register block.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_54(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSZhiGouByZuanShi @instance = (global::Server.Data.CSZhiGouByZuanShi)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSZhiGouByZuanShi), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSZhiGouByZuanShi>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSCheckZhiGou&gt;. The argument slot is released
        /// before DataHelper runs, so nothing the call does can read the old slot contents through
        /// the stack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_55(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSCheckZhiGou @instance = (global::Server.Data.CSCheckZhiGou)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSCheckZhiGou), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSCheckZhiGou>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSCheckPayLock&gt;. PushObject writes the result at
        /// the return slot and hands back the next free position.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_56(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSCheckPayLock @instance = (global::Server.Data.CSCheckPayLock)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSCheckPayLock), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSCheckPayLock>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSSevenDailyAwardGet&gt;. It has the same read,
        /// release, call and push sequence as every single-argument handler in this class.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_57(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSSevenDailyAwardGet @instance = (global::Server.Data.CSSevenDailyAwardGet)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSSevenDailyAwardGet), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSSevenDailyAwardGet>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSLevelLimitDetail&gt;. The result of the direct call
        /// is pushed as is, with no conversion on the way back.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_58(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSLevelLimitDetail @instance = (global::Server.Data.CSLevelLimitDetail)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSLevelLimitDetail), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSLevelLimitDetail>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSLevelLimitAward&gt;. The value is read through
        /// ToObject with __mStack, where the interpreter keeps reference arguments.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_59(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSLevelLimitAward @instance = (global::Server.Data.CSLevelLimitAward)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSLevelLimitAward), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSLevelLimitAward>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;Fashion2DRoleData&gt;. The argument slot doubles as
        /// the return slot: one slot in, one slot out.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_60(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.Fashion2DRoleData @instance = (global::Server.Data.Fashion2DRoleData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.Fashion2DRoleData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.Fashion2DRoleData>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSGetSeasonAawrd_Request&gt;. The type in the cast is
        /// spelled as declared, the same as in its Register block.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_61(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSGetSeasonAawrd_Request @instance = (global::Server.Data.CSGetSeasonAawrd_Request)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSGetSeasonAawrd_Request), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSGetSeasonAawrd_Request>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSPaiHangStates&gt;. A failing cast here throws before
        /// the slot is freed, while an exception from DataHelper comes after it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_62(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSPaiHangStates @instance = (global::Server.Data.CSPaiHangStates)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSPaiHangStates), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSPaiHangStates>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSPaiHangData&gt;. It calls the closed method
        /// directly, with the type argument fixed at compile time.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_63(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSPaiHangData @instance = (global::Server.Data.CSPaiHangData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSPaiHangData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSPaiHangData>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSRequestYiJianUpSkill&gt;. It pops one argument and
        /// pushes one byte array, leaving the stack depth as it was.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_64(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSRequestYiJianUpSkill @instance = (global::Server.Data.CSRequestYiJianUpSkill)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSRequestYiJianUpSkill), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSRequestYiJianUpSkill>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;GetSkillSchemeReq&gt;. The conversion through
        /// CheckCLRTypes comes before the cast, so the cast sees a value already adapted to
        /// GetSkillSchemeReq.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_65(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.GetSkillSchemeReq @instance = (global::Server.Data.GetSkillSchemeReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.GetSkillSchemeReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.GetSkillSchemeReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;ModifySkillScheme&gt;. The return slot is the argument
        /// slot, one below the stack top.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_66(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.ModifySkillScheme @instance = (global::Server.Data.ModifySkillScheme)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.ModifySkillScheme), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.ModifySkillScheme>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSRenameSchemaName&gt;. The byte array is stored in
        /// the managed stack through PushObject, because it is a reference value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_67(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSRenameSchemaName @instance = (global::Server.Data.CSRenameSchemaName)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSRenameSchemaName), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSRenameSchemaName>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSUnlockSchema&gt;. Only the closed method named in
        /// its Register block routes calls here.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_68(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSUnlockSchema @instance = (global::Server.Data.CSUnlockSchema)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSUnlockSchema), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSUnlockSchema>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;ActiveAoYiReq&gt;. A value of the related
        /// ActiveAoYiReq1 type would fail this cast unless it derives from ActiveAoYiReq; that type
        /// has its own handler, ObjectToBytes_70.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_69(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.ActiveAoYiReq @instance = (global::Server.Data.ActiveAoYiReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.ActiveAoYiReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.ActiveAoYiReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;ActiveAoYiReq1&gt;. It follows the same one-slot
        /// pattern as ObjectToBytes_69, with only the type changed.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_70(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.ActiveAoYiReq1 @instance = (global::Server.Data.ActiveAoYiReq1)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.ActiveAoYiReq1), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.ActiveAoYiReq1>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;ActiveSkillReq&gt;. The argument is read, converted,
        /// released, passed to DataHelper, and the result pushed into the freed slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_71(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.ActiveSkillReq @instance = (global::Server.Data.ActiveSkillReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.ActiveSkillReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.ActiveSkillReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSSkillLevelUp&gt;. It returns the pointer from
        /// PushObject unchanged, so the interpreter's stack top moves exactly as PushObject sets
        /// it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_72(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSSkillLevelUp @instance = (global::Server.Data.CSSkillLevelUp)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSSkillLevelUp), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSSkillLevelUp>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSResetSkillReq&gt;. Each call fetches the AppDomain
        /// from the interpreter, so the handler works for whichever domain registered it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_73(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSResetSkillReq @instance = (global::Server.Data.CSResetSkillReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSResetSkillReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSResetSkillReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSExchangePotency&gt;. One argument slot is consumed
        /// and the byte array takes its place.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_74(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSExchangePotency @instance = (global::Server.Data.CSExchangePotency)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSExchangePotency), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSExchangePotency>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSAllSkillLevelUp1&gt;. The trailing digit in the type
        /// name matches its Register block.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_75(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSAllSkillLevelUp1 @instance = (global::Server.Data.CSAllSkillLevelUp1)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSAllSkillLevelUp1), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSAllSkillLevelUp1>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;Potential_Mastery_Request&gt;. A stack value that is
        /// not this type after conversion makes the cast throw InvalidCastException.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_76(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.Potential_Mastery_Request @instance = (global::Server.Data.Potential_Mastery_Request)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.Potential_Mastery_Request), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.Potential_Mastery_Request>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;RequestShopInfos&gt;. The direct call to DataHelper
        /// means this type argument gets exactly the compiled closing's behaviour.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_77(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RequestShopInfos @instance = (global::Server.Data.RequestShopInfos)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RequestShopInfos), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.RequestShopInfos>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;QueryShopItemsReq&gt;. It writes into the return slot
        /// only after the call returns, so a throwing call leaves that slot released and unwritten.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_78(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.QueryShopItemsReq @instance = (global::Server.Data.QueryShopItemsReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.QueryShopItemsReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.QueryShopItemsReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;QueryShangPinByGoodsReq&gt;. The argument is at esp
        /// minus one, the only slot this handler touches.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_79(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.QueryShangPinByGoodsReq @instance = (global::Server.Data.QueryShangPinByGoodsReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.QueryShangPinByGoodsReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.QueryShangPinByGoodsReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;RequestShopBuy&gt;. The cast uses the same type as the
        /// call, so DataHelper's T and the popped value's static type agree.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_80(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RequestShopBuy @instance = (global::Server.Data.RequestShopBuy)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RequestShopBuy), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.RequestShopBuy>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSBuyFashionItems&gt;. It has the standard
        /// single-argument sequence, with the result stored through __mStack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_81(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSBuyFashionItems @instance = (global::Server.Data.CSBuyFashionItems)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSBuyFashionItems), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSBuyFashionItems>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;StoreGoodsFrequentlyUsedReq&gt;. Stack depth is
        /// unchanged by the call, because the one argument slot is reused for the result.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_82(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.StoreGoodsFrequentlyUsedReq @instance = (global::Server.Data.StoreGoodsFrequentlyUsedReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.StoreGoodsFrequentlyUsedReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.StoreGoodsFrequentlyUsedReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSWingMoHuaSkillReplaceReq&gt;. It is independent of
        /// the WingMoHuaSkillOffOnReq handler, even though both types relate by name.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_83(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSWingMoHuaSkillReplaceReq @instance = (global::Server.Data.CSWingMoHuaSkillReplaceReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSWingMoHuaSkillReplaceReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSWingMoHuaSkillReplaceReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;WingZhuLingEnableReq&gt;. The reverse direction for
        /// the related Rsp type is handled by a separate BytesToObject handler.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_84(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.WingZhuLingEnableReq @instance = (global::Server.Data.WingZhuLingEnableReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.WingZhuLingEnableReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.WingZhuLingEnableReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;WingZhuLingStarUpReq&gt;. The value is converted, cast
        /// and released before the call, in that order.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_85(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.WingZhuLingStarUpReq @instance = (global::Server.Data.WingZhuLingStarUpReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.WingZhuLingStarUpReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.WingZhuLingStarUpReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;List&lt;int&gt;&gt;. The cast is to the constructed
        /// List&lt;int&gt;, so a list with another element type fails the cast even if
        /// CheckCLRTypes passes it through.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_86(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The reference cast gives DataHelper the same list object, not a copy, so changes
            // DataHelper makes to it are seen by the caller.
            global::System.Collections.Generic.List<int> @instance = (global::System.Collections.Generic.List<int>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Collections.Generic.List<int>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::System.Collections.Generic.List<int>>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSChangParallel&gt;. It consumes one slot and pushes
        /// the byte array into that same slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_87(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSChangParallel @instance = (global::Server.Data.CSChangParallel)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSChangParallel), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSChangParallel>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSParallelInfo&gt;. ToObject uses __domain and
        /// __mStack to recover the argument object from its slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_88(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSParallelInfo @instance = (global::Server.Data.CSParallelInfo)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSParallelInfo), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSParallelInfo>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;TakePhotoReq&gt;. The pointer it returns is whatever
        /// PushObject gives back, one slot above the return slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_89(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.TakePhotoReq @instance = (global::Server.Data.TakePhotoReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.TakePhotoReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.TakePhotoReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;GetPhotoLabelAwardReq&gt;. It follows the
        /// single-argument sequence: read, adapt with CheckCLRTypes, cast, free, call, push.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_90(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.GetPhotoLabelAwardReq @instance = (global::Server.Data.GetPhotoLabelAwardReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.GetPhotoLabelAwardReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.GetPhotoLabelAwardReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;TakePhotoStateReq&gt;. The result slot and argument
        /// slot coincide, since both are computed as esp minus one.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_91(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.TakePhotoStateReq @instance = (global::Server.Data.TakePhotoStateReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.TakePhotoStateReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.TakePhotoStateReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;TakePhotoActionNtf&gt;. The cast and the call name the
        /// same type as its Register block, so the two stay consistent.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_92(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.TakePhotoActionNtf @instance = (global::Server.Data.TakePhotoActionNtf)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.TakePhotoActionNtf), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.TakePhotoActionNtf>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;PrestigeCampUseGoodsReq&gt;. An exception from
        /// DataHelper leaves the handler after the argument slot has been freed and before the
        /// result is pushed.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_93(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.PrestigeCampUseGoodsReq @instance = (global::Server.Data.PrestigeCampUseGoodsReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.PrestigeCampUseGoodsReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.PrestigeCampUseGoodsReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;AddRelationReq&gt;. It takes one argument off the
        /// interpreter stack and returns one byte array on it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_94(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.AddRelationReq @instance = (global::Server.Data.AddRelationReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.AddRelationReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.AddRelationReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;PlayerSysSettingData&gt;. The argument is converted to
        /// the CLR type first, so DataHelper receives a CLR value rather than a raw stack entry.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_118(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.PlayerSysSettingData @instance = (global::Server.Data.PlayerSysSettingData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.PlayerSysSettingData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.PlayerSysSettingData>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSCaiJiDataReq&gt;. The return slot is computed before
        /// the argument is freed and stays valid, because freeing does not move the stack pointer
        /// passed in.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_119(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSCaiJiDataReq @instance = (global::Server.Data.CSCaiJiDataReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSCaiJiDataReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSCaiJiDataReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;FubenStageData&gt;. It pushes whatever byte array
        /// DataHelper returns, without further checks.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_120(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.FubenStageData @instance = (global::Server.Data.FubenStageData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.FubenStageData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.FubenStageData>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;QueryrWorldBossInfoReq&gt;. The type name in the cast
        /// is the one declared in Server.Data and must match its Register block.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_121(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.QueryrWorldBossInfoReq @instance = (global::Server.Data.QueryrWorldBossInfoReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.QueryrWorldBossInfoReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.QueryrWorldBossInfoReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;WorldBossStateDataReq&gt;. It uses the single-slot
        /// layout, with the argument and the result at esp minus one.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_122(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.WorldBossStateDataReq @instance = (global::Server.Data.WorldBossStateDataReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.WorldBossStateDataReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.WorldBossStateDataReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;WorldBossRequestAssistReq&gt;. It is a separate
        /// handler from ObjectToBytes_0, which serves SendWorldBossAssistReq.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_123(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.WorldBossRequestAssistReq @instance = (global::Server.Data.WorldBossRequestAssistReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.WorldBossRequestAssistReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.WorldBossRequestAssistReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;WorldBossCallAssistReq&gt;. The reference cast throws
        /// InvalidCastException on a value of an unrelated class.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_124(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.WorldBossCallAssistReq @instance = (global::Server.Data.WorldBossCallAssistReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.WorldBossCallAssistReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.WorldBossCallAssistReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;FocusWorldBossMapReq&gt;. It reads one argument, frees
        /// it and pushes the DataHelper result into the freed slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_125(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.FocusWorldBossMapReq @instance = (global::Server.Data.FocusWorldBossMapReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.FocusWorldBossMapReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.FocusWorldBossMapReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;WorldBossGotoReq&gt;. The handler's steps are
        /// identical to the other world-boss handlers; only the type differs.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_126(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.WorldBossGotoReq @instance = (global::Server.Data.WorldBossGotoReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.WorldBossGotoReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.WorldBossGotoReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;SendWorldBossAttackReq&gt;. As the last world-boss
        /// handler, it follows the same one-slot contract as the rest.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_127(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.SendWorldBossAttackReq @instance = (global::Server.Data.SendWorldBossAttackReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.SendWorldBossAttackReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.SendWorldBossAttackReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSClickExpFragments&gt;. The AppDomain is fetched from
        /// the interpreter, not from the app passed to Register, so the conversion uses the domain
        /// actually running.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_128(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSClickExpFragments @instance = (global::Server.Data.CSClickExpFragments)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSClickExpFragments), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSClickExpFragments>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSBangHuiChuanDaoReqMember&gt;. The single argument is
        /// popped and its slot reused for the byte array result.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_129(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSBangHuiChuanDaoReqMember @instance = (global::Server.Data.CSBangHuiChuanDaoReqMember)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSBangHuiChuanDaoReqMember), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSBangHuiChuanDaoReqMember>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSInviteBangHuiChuanDao&gt;. It converts, casts and
        /// releases the argument before calling DataHelper directly.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_130(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSInviteBangHuiChuanDao @instance = (global::Server.Data.CSInviteBangHuiChuanDao)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSInviteBangHuiChuanDao), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSInviteBangHuiChuanDao>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSAcceptBangHuiChuanDao&gt;. The pointer returned by
        /// PushObject becomes the interpreter's stack top after the call.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_131(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSAcceptBangHuiChuanDao @instance = (global::Server.Data.CSAcceptBangHuiChuanDao)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSAcceptBangHuiChuanDao), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSAcceptBangHuiChuanDao>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSFairyLevelUp&gt;. Like all single-argument handlers,
        /// it consumes one slot and produces one.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_132(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSFairyLevelUp @instance = (global::Server.Data.CSFairyLevelUp)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSFairyLevelUp), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSFairyLevelUp>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSFairyStarUp&gt;. A cast failure throws before the
        /// slot is released, unlike an exception from DataHelper, which comes after.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_133(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSFairyStarUp @instance = (global::Server.Data.CSFairyStarUp)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSFairyStarUp), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSFairyStarUp>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSFairyTransfer&gt;. It calls the closed method named
        /// in its Register block, with the same type argument.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_134(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSFairyTransfer @instance = (global::Server.Data.CSFairyTransfer)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSFairyTransfer), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSFairyTransfer>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSFairyChangeName&gt;. The argument comes from
        /// ToObject, which reads reference values from __mStack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_135(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSFairyChangeName @instance = (global::Server.Data.CSFairyChangeName)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSFairyChangeName), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSFairyChangeName>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSFairyExchange&gt;. The byte array returned by
        /// DataHelper is pushed into the slot the argument held.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_136(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSFairyExchange @instance = (global::Server.Data.CSFairyExchange)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSFairyExchange), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSFairyExchange>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSGetFairyMapAward&gt;. Both the read and the write
        /// use the slot one below the stack top.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_137(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSGetFairyMapAward @instance = (global::Server.Data.CSGetFairyMapAward)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSGetFairyMapAward), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSGetFairyMapAward>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSFairyReset&gt;. It follows the same read, free, call
        /// and push order as every ObjectToBytes handler here.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_138(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSFairyReset @instance = (global::Server.Data.CSFairyReset)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSFairyReset), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSFairyReset>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSFairyLevelUpMoney&gt;. It is separate from
        /// ObjectToBytes_132, which serves CSFairyLevelUp.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_139(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSFairyLevelUpMoney @instance = (global::Server.Data.CSFairyLevelUpMoney)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSFairyLevelUpMoney), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSFairyLevelUpMoney>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;RideActiveDataReq&gt;. It adapts the stack value with
        /// CheckCLRTypes before the reference cast.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_140(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.RideActiveDataReq @instance = (global::Server.Data.RideActiveDataReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.RideActiveDataReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.RideActiveDataReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSRideEquipReq&gt;. The call goes straight to the
        /// closed DataHelper method, and its result is written back with PushObject.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_141(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSRideEquipReq @instance = (global::Server.Data.CSRideEquipReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSRideEquipReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSRideEquipReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSRideUseReq&gt;. Stack depth is preserved: the one
        /// argument slot is released and then filled with the result.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_142(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSRideUseReq @instance = (global::Server.Data.CSRideUseReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSRideUseReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSRideUseReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSRideActiveLimitTime&gt;. The handler touches only
        /// the slot at esp minus one.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_143(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSRideActiveLimitTime @instance = (global::Server.Data.CSRideActiveLimitTime)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSRideActiveLimitTime), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSRideActiveLimitTime>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSChangeStableRideReq&gt;. The cast type and the
        /// generic argument of the call are the same, matching its Register block.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_144(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSChangeStableRideReq @instance = (global::Server.Data.CSChangeStableRideReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSChangeStableRideReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSChangeStableRideReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;SCUnlockStableGridRsp&gt;. This type is only ever
        /// passed in to be encoded here; the handler pushes the byte array DataHelper returns.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_145(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.SCUnlockStableGridRsp @instance = (global::Server.Data.SCUnlockStableGridRsp)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.SCUnlockStableGridRsp), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.SCUnlockStableGridRsp>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSChangeExteriorRideReq&gt;. It uses the same
        /// single-argument stack layout as every ObjectToBytes handler in this class.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_146(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSChangeExteriorRideReq @instance = (global::Server.Data.CSChangeExteriorRideReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSChangeExteriorRideReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSChangeExteriorRideReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Runs in place of ObjectToBytes&lt;CSExteriorRideActiveDataReq&gt;, the last handler. It
        /// reads the top slot, converts it, frees it, calls DataHelper and pushes the byte array
        /// into the freed slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ObjectToBytes_147(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::Server.Data.CSExteriorRideActiveDataReq @instance = (global::Server.Data.CSExteriorRideActiveDataReq)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.CSExteriorRideActiveDataReq), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::Server.Tools.DataHelper.ObjectToBytes<global::Server.Data.CSExteriorRideActiveDataReq>(@instance);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
