/*
 * Gives interpreted script code fast access to Server.Data.ParallelData. Four property getters are
 * redirected to static methods that work directly on the interpreter stack. Five public fields get
 * a boxed getter, a boxed setter and a stack-copy pair. Register must be called on the AppDomain
 * before scripts use these members. Each redirected getter reads the instance from the top slot,
 * frees that slot, reads the property and pushes the result back into the same slot. The int and
 * bool fields live in a slot's Value, while the 64-bit field goes through PushObject and ToObject.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using System.Reflection;
    using System.Collections.Generic;
    using global::ILRuntime.CLR.TypeSystem;
    using global::ILRuntime.CLR.Method;
    using global::ILRuntime.Runtime.Enviorment;
    using global::ILRuntime.Runtime.Intepreter;
    using global::ILRuntime.Runtime.Stack;
    using global::ILRuntime.CLR.Utils;

    unsafe partial class Server_Data_ParallelData_Binding
    {
        /// <summary>
        /// Method redirections are registered first, then the fields. For each getter, an empty
        /// Type[] asks GetMethod for the overload that takes no parameters, which matches a
        /// property's get_ accessor.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly with Public means only public members declared on ParallelData itself
            // are found, not inherited ones.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.ParallelData);
            args = new Type[]{};
            method = type.GetMethod("get_State", flag, null, args, null);
            // After this registration, a script call to the State getter runs get_State_0 on the
            // interpreter stack instead of going through a reflection invoke.
            app.RegisterCLRMethodRedirection(method, get_State_0);

            args = new Type[]{};
            method = type.GetMethod("get_ParallelName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ParallelName_1);

            args = new Type[]{};
            method = type.GetMethod("get_IconPath", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IconPath_2);

            args = new Type[]{};
            method = type.GetMethod("get_StateStandStr", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_StateStandStr_3);

            field = type.GetField("MapInstID", flag);
            app.RegisterCLRFieldGetter(field, get_MapInstID_0);
            app.RegisterCLRFieldSetter(field, set_MapInstID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_MapInstID_0, AssignFromStack_MapInstID_0);
            field = type.GetField("PlayerCnt", flag);
            app.RegisterCLRFieldGetter(field, get_PlayerCnt_1);
            app.RegisterCLRFieldSetter(field, set_PlayerCnt_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_PlayerCnt_1, AssignFromStack_PlayerCnt_1);
            field = type.GetField("bPVPTrunk", flag);
            app.RegisterCLRFieldGetter(field, get_bPVPTrunk_2);
            app.RegisterCLRFieldSetter(field, set_bPVPTrunk_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_bPVPTrunk_2, AssignFromStack_bPVPTrunk_2);
            field = type.GetField("factionCount", flag);
            app.RegisterCLRFieldGetter(field, get_factionCount_3);
            app.RegisterCLRFieldSetter(field, set_factionCount_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_factionCount_3, AssignFromStack_factionCount_3);
            field = type.GetField("LastAssistTime", flag);
            app.RegisterCLRFieldGetter(field, get_LastAssistTime_4);
            app.RegisterCLRFieldSetter(field, set_LastAssistTime_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_LastAssistTime_4, AssignFromStack_LastAssistTime_4);


        }


        /// <summary>
        /// The call has a single argument, the instance, at __esp - 1. The result goes into that
        /// same slot, so __ret and ptr_of_this_method point to the same place.
        /// </summary>
        static StackObject* get_State_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Turns the slot back into an object and checks it as ParallelData. If it is not one,
            // the cast throws InvalidCastException.
            Server.Data.ParallelData instance_of_this_method = (Server.Data.ParallelData)typeof(Server.Data.ParallelData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance is read out before Free releases the slot, and Free runs before
            // PushObject reuses that slot for the result. In the other order the argument would be
            // overwritten or read after it was released.
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = instance_of_this_method.State;
            // PushObject stores the property value and returns the pointer just past it, which
            // becomes the new stack top. The net effect is one slot in and one slot out.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same read, free and push sequence as get_State_0, here for ParallelName.
        /// </summary>
        static StackObject* get_ParallelName_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            Server.Data.ParallelData instance_of_this_method = (Server.Data.ParallelData)typeof(Server.Data.ParallelData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = instance_of_this_method.ParallelName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same sequence again for IconPath. The result always replaces the instance slot.
        /// </summary>
        static StackObject* get_IconPath_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            Server.Data.ParallelData instance_of_this_method = (Server.Data.ParallelData)typeof(Server.Data.ParallelData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = instance_of_this_method.IconPath;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same sequence for StateStandStr. The property is read only after the instance slot is
        /// freed, and its value fills that slot.
        /// </summary>
        static StackObject* get_StateStandStr_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            Server.Data.ParallelData instance_of_this_method = (Server.Data.ParallelData)typeof(Server.Data.ParallelData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = instance_of_this_method.StateStandStr;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static object get_MapInstID_0(ref object o)
        {
            return ((Server.Data.ParallelData)o).MapInstID;
        }
        /// <summary>
        /// Stores MapInstID directly in the slot's Value as an Integer and returns the next slot.
        /// </summary>
        static StackObject* CopyToStack_MapInstID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ParallelData)o).MapInstID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The unboxing cast needs v to be exactly a boxed Int32. Any other boxed numeric type
        /// throws InvalidCastException.
        /// </summary>
        static void set_MapInstID_0(ref object o, object v)
        {
            ((Server.Data.ParallelData)o).MapInstID = (System.Int32)v;
        } static StackObject* AssignFromStack_MapInstID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @MapInstID = ptr_of_this_method->Value;
            ((Server.Data.ParallelData)o).MapInstID = MapInstID;
            return ptr_of_this_method;
        }

        static object get_PlayerCnt_1(ref object o)
        {
            return ((Server.Data.ParallelData)o).PlayerCnt;
        }
        /// <summary>
        /// PlayerCnt uses the same Integer slot layout as MapInstID, with no __mStack entry.
        /// </summary>
        static StackObject* CopyToStack_PlayerCnt_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.ParallelData)o).PlayerCnt;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_PlayerCnt_1(ref object o, object v)
        {
            ((Server.Data.ParallelData)o).PlayerCnt = (System.Int32)v;
        } static StackObject* AssignFromStack_PlayerCnt_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @PlayerCnt = ptr_of_this_method->Value;
            ((Server.Data.ParallelData)o).PlayerCnt = PlayerCnt;
            return ptr_of_this_method;
        }

        static object get_bPVPTrunk_2(ref object o)
        {
            return ((Server.Data.ParallelData)o).bPVPTrunk;
        }
        static StackObject* CopyToStack_bPVPTrunk_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // A bool has no slot type of its own here, so it is written as an Integer: true
            // becomes 1 and false becomes 0.
            var result_of_this_method = ((Server.Data.ParallelData)o).bPVPTrunk;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed Boolean. A boxed int such as 1 throws InvalidCastException instead of
        /// being read as true.
        /// </summary>
        static void set_bPVPTrunk_2(ref object o, object v)
        {
            ((Server.Data.ParallelData)o).bPVPTrunk = (System.Boolean)v;
        } static StackObject* AssignFromStack_bPVPTrunk_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a stored value of exactly 1 reads as true. A 0, or any other value such as 2,
            // reads as false, which matches the 1 or 0 that CopyToStack_bPVPTrunk_2 writes.
            bool @bPVPTrunk = ptr_of_this_method->Value == 1;
            ((Server.Data.ParallelData)o).bPVPTrunk = bPVPTrunk;
            return ptr_of_this_method;
        }

        static object get_factionCount_3(ref object o)
        {
            return ((Server.Data.ParallelData)o).factionCount;
        }
        static StackObject* CopyToStack_factionCount_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // factionCount is an Int32 field and takes the plain Integer slot path, the same as
            // MapInstID and PlayerCnt.
            var result_of_this_method = ((Server.Data.ParallelData)o).factionCount;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_factionCount_3(ref object o, object v)
        {
            ((Server.Data.ParallelData)o).factionCount = (System.Int32)v;
        } static StackObject* AssignFromStack_factionCount_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @factionCount = ptr_of_this_method->Value;
            ((Server.Data.ParallelData)o).factionCount = factionCount;
            return ptr_of_this_method;
        }

        static object get_LastAssistTime_4(ref object o)
        {
            // Returns LastAssistTime boxed as Int64, the exact type set_LastAssistTime_4 expects
            // back.
            return ((Server.Data.ParallelData)o).LastAssistTime;
        }
        /// <summary>
        /// Needs v to be a boxed Int64. A boxed int throws InvalidCastException even when its value
        /// would fit.
        /// </summary>
        static void set_LastAssistTime_4(ref object o, object v)
        {
            ((Server.Data.ParallelData)o).LastAssistTime = (System.Int64)v;
        }


        /// <summary>
        /// The 64-bit value is passed to PushObject, which lays out a boxed long in the slot,
        /// instead of writing the 32-bit Value as the int fields do.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_LastAssistTime_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ParallelData)o).LastAssistTime;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_LastAssistTime_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Rebuilds the long through ToObject and CheckCLRTypes, then unboxes it. This reverses
            // what CopyToStack_LastAssistTime_4 stores.
            long @LastAssistTime = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ParallelData)o).LastAssistTime = @LastAssistTime;
            return ptr_of_this_method;
        }
    }
}
