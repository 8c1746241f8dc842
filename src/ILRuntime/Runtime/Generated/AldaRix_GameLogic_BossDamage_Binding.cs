/*
 * Exposes two static methods and four static fields of AldaRix.GameLogic.BossDamage to
 * ILRuntime-interpreted script code through direct delegates. Register looks up each member once
 * by reflection, then hands the AppDomain one redirection delegate per method, and a getter, a
 * setter and a stack copy/assign pair per field. At run time the interpreter calls these delegates
 * with its evaluation stack pointer. Method redirections pop arguments off that stack and push any
 * result. Field bindings move values between the static field and a stack slot. Register has to
 * run on the AppDomain before script code reaches these members so that the delegates are found.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_BossDamage_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to members declared on BossDamage itself, so an
            // inherited member of the same name is not matched; Static and Instance together let
            // either kind be found.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.BossDamage);
            // An empty type array selects the parameterless overload of GetBossDamageData.
            args = new Type[]{};
            method = type.GetMethod("GetBossDamageData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetBossDamageData_0);
            // These types must match the declared parameter order exactly for GetMethod to find
            // the method, and the same order decides which stack slot OpenBossHpInfo_1 reads for
            // each argument.
            args = new Type[]{typeof(System.Int64), typeof(System.Int64), typeof(System.Int64), typeof(System.Boolean), typeof(System.Int64), typeof(System.Boolean)};
            method = type.GetMethod("OpenBossHpInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OpenBossHpInfo_1);

            // Each field gets two kinds of access: the getter and setter work on boxed objects,
            // while the binding pair copies straight between the field and an interpreter stack
            // slot.
            field = type.GetField("BossMonsterData", flag);
            app.RegisterCLRFieldGetter(field, get_BossMonsterData_0);
            app.RegisterCLRFieldSetter(field, set_BossMonsterData_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_BossMonsterData_0, AssignFromStack_BossMonsterData_0);
            field = type.GetField("m_Bossmd_HP", flag);
            app.RegisterCLRFieldGetter(field, get_m_Bossmd_HP_1);
            app.RegisterCLRFieldSetter(field, set_m_Bossmd_HP_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_Bossmd_HP_1, AssignFromStack_m_Bossmd_HP_1);
            field = type.GetField("DamageItemDatas", flag);
            app.RegisterCLRFieldGetter(field, get_DamageItemDatas_2);
            app.RegisterCLRFieldSetter(field, set_DamageItemDatas_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_DamageItemDatas_2, AssignFromStack_DamageItemDatas_2);
            field = type.GetField("ListDuiZhangRoleID", flag);
            app.RegisterCLRFieldGetter(field, get_ListDuiZhangRoleID_3);
            app.RegisterCLRFieldSetter(field, set_ListDuiZhangRoleID_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_ListDuiZhangRoleID_3, AssignFromStack_ListDuiZhangRoleID_3);


        }


        /// <summary>
        /// Redirection for the parameterless static method. With no arguments to pop, Minus(__esp,
        /// 0) leaves __ret equal to __esp, so the result is pushed at the current top.
        /// </summary>
        static StackObject* GetBossDamageData_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.BossDamage.GetBossDamageData();

            // PushObject stores the result in the __ret slot and returns the pointer just past it,
            // which becomes the interpreter's new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The field is static, so the instance reference o is ignored here and in every accessor
        /// below.
        /// </summary>
        static object get_BossMonsterData_0(ref object o)
        {
            return AldaRix.GameLogic.BossDamage.BossMonsterData;
        }
        static StackObject* CopyToStack_BossMonsterData_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.BossDamage.BossMonsterData;
            object obj_result_of_this_method = result_of_this_method;
            // If the value is an adaptor wrapping a script-defined instance, the wrapped
            // ILInstance is pushed instead, so script code gets its own object back rather than
            // the CLR-side wrapper.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_BossMonsterData_0(ref object o, object v)
        {
            // The cast throws InvalidCastException when v holds some other type; a null v passes
            // the cast and clears the field.
            AldaRix.GameLogic.BossDamage.BossMonsterData = (Server.Data.MonsterData)v;
        }
        static StackObject* AssignFromStack_BossMonsterData_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot as a managed object, and CheckCLRTypes converts the
            // interpreter's representation to the CLR type before the cast.
            Server.Data.MonsterData v = (Server.Data.MonsterData)typeof(Server.Data.MonsterData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameLogic.BossDamage.BossMonsterData = v;
            // The slot pointer is returned unchanged; this method neither frees nor moves the
            // slot.
            return ptr_of_this_method;
        }

        static object get_m_Bossmd_HP_1(ref object o)
        {
            return AldaRix.GameLogic.BossDamage.m_Bossmd_HP;
        }
        /// <summary>
        /// Same unwrap-or-push logic as for BossMonsterData, since m_Bossmd_HP is also declared as
        /// MonsterData.
        /// </summary>
        static StackObject* CopyToStack_m_Bossmd_HP_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.BossDamage.m_Bossmd_HP;
            object obj_result_of_this_method = result_of_this_method;
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_m_Bossmd_HP_1(ref object o, object v)
        {
            // As with BossMonsterData, a value of the wrong type throws here, and null is stored
            // as is.
            AldaRix.GameLogic.BossDamage.m_Bossmd_HP = (Server.Data.MonsterData)v;
        }
        static StackObject* AssignFromStack_m_Bossmd_HP_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot value is converted and cast to MonsterData before the static field is
            // overwritten.
            Server.Data.MonsterData v = (Server.Data.MonsterData)typeof(Server.Data.MonsterData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameLogic.BossDamage.m_Bossmd_HP = v;
            return ptr_of_this_method;
        }

        static object get_DamageItemDatas_2(ref object o)
        {
            return AldaRix.GameLogic.BossDamage.DamageItemDatas;
        }
        static StackObject* CopyToStack_DamageItemDatas_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Unlike the MonsterData fields, there is no adaptor check here, so the dictionary
            // reference is pushed as it stands.
            var result_of_this_method = AldaRix.GameLogic.BossDamage.DamageItemDatas;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_DamageItemDatas_2(ref object o, object v)
        {
            AldaRix.GameLogic.BossDamage.DamageItemDatas = (System.Collections.Generic.Dictionary<System.Int64, Server.Data.BossDamageTeamItemData>)v;
        }
        static StackObject* AssignFromStack_DamageItemDatas_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The dictionary instance taken from the stack is stored itself, so script code and
            // BossDamage then share one dictionary.
            System.Collections.Generic.Dictionary<System.Int64, Server.Data.BossDamageTeamItemData> v = (System.Collections.Generic.Dictionary<System.Int64, Server.Data.BossDamageTeamItemData>)typeof(System.Collections.Generic.Dictionary<System.Int64, Server.Data.BossDamageTeamItemData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameLogic.BossDamage.DamageItemDatas = v;
            return ptr_of_this_method;
        }

        static object get_ListDuiZhangRoleID_3(ref object o)
        {
            return AldaRix.GameLogic.BossDamage.ListDuiZhangRoleID;
        }
        static StackObject* CopyToStack_ListDuiZhangRoleID_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // The list is pushed by reference, so script code that adds or removes role IDs
            // changes the static list itself.
            var result_of_this_method = AldaRix.GameLogic.BossDamage.ListDuiZhangRoleID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ListDuiZhangRoleID_3(ref object o, object v)
        {
            AldaRix.GameLogic.BossDamage.ListDuiZhangRoleID = (System.Collections.Generic.List<System.Int64>)v;
        }
        static StackObject* AssignFromStack_ListDuiZhangRoleID_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with the dictionary, the list object from the stack becomes the field's value
            // directly.
            System.Collections.Generic.List<System.Int64> v = (System.Collections.Generic.List<System.Int64>)typeof(System.Collections.Generic.List<System.Int64>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameLogic.BossDamage.ListDuiZhangRoleID = v;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Arguments are pushed left to right, so the last parameter, IsReinjure, sits at __esp - 1
        /// and the first, injuredRoleID, at __esp - 6.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* OpenBossHpInfo_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The return slot is the lowest argument slot. For example, if __esp is slot 10, the
            // arguments fill slots 4 to 9 and __ret is slot 4.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 6);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            bool @IsReinjure = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Each slot is freed as soon as its value has been read out, so nothing on the stack
            // keeps the argument alive.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            long @injureBossPK = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            bool @OnlyOpenHP = (bool)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(bool), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            // The longs at offsets 2, 4, 5 and 6 are unboxed after CheckCLRTypes; a slot holding
            // another type makes this cast throw before OpenBossHpInfo is reached.
            long @injure = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);
            long @attackerRoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 6);
            long @injuredRoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments are passed in declared order, which is the reverse of the order they were
            // read.
            global::AldaRix.GameLogic.BossDamage.OpenBossHpInfo(@injuredRoleID, @attackerRoleID, @injure, @OnlyOpenHP, @injureBossPK, @IsReinjure);
            // OpenBossHpInfo returns void, so nothing is pushed; returning __ret drops all six
            // argument slots from the interpreter stack.
            return __ret;
        }
    }
}
