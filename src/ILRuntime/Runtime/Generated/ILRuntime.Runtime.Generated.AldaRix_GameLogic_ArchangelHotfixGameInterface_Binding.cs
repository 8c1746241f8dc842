/*
 * Lets interpreted hotfix code call five static methods of ArchangelHotfixGameInterface directly
 * instead of through reflection. Register looks up each method by name and exact parameter types
 * and gives the runtime a handler for it. When a script calls one of these methods, the runtime
 * calls the handler with a pointer just past the top of the evaluation stack. Each handler reads
 * its single argument from the slot below that pointer, calls the real method, and writes any
 * result into that same slot, so the return value replaces the argument. Register has to run on
 * the AppDomain before scripts make these calls.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_ArchangelHotfixGameInterface_Binding
    {
        /// <summary>
        /// The binding flags cover public static and instance members declared on this type itself,
        /// so an inherited method with one of these names would not be found. Each Type[] picks the
        /// one overload whose single parameter matches exactly: Int32, Int64 or RoleData.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ArchangelHotfixGameInterface);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetSlotName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSlotName_0);

            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetHasWearArchangel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetHasWearArchangel_1);

            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("OpenArchangelDevelopUI", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OpenArchangelDevelopUI_2);

            args = new Type[]{typeof(System.Int64)};
            method = type.GetMethod("UnWearArchangel_Evt", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UnWearArchangel_Evt_3);

            args = new Type[]{typeof(Server.Data.RoleData)};
            method = type.GetMethod("OpenOtherArchangelDevelopUI", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OpenOtherArchangelDevelopUI_4);


        }

        /// <summary>
        /// With one int argument on the stack, __esp sits one slot above it. Minus(__esp, 1)
        /// therefore addresses both the argument and the slot that the string result will
        /// overwrite.
        /// </summary>
        static StackObject* GetSlotName_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //System.String GetSlotName(System.Int32 type_)
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An Int32 is stored inline in the slot's Value field, so no managed-stack lookup or
            // Free is needed.
            System.Int32 @type_ = ptr_of_this_method->Value;


            var result_of_this_method = AldaRix.GameLogic.ArchangelHotfixGameInterface.GetSlotName(@type_);
            // PushObject records the string in __ret through the managed object list and returns
            // __ret + 1 as the new top. An argument at slot N is replaced by the result at N, and
            // the top moves to N+1.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetHasWearArchangel_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //Server.Data.GoodsData GetHasWearArchangel(System.Int32 type_)
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @type_ = ptr_of_this_method->Value;


            var result_of_this_method = AldaRix.GameLogic.ArchangelHotfixGameInterface.GetHasWearArchangel(@type_);
            object obj_result_of_this_method = result_of_this_method;
            // If the returned GoodsData is a cross-binding adaptor wrapping a script-defined
            // object, the wrapped ILInstance is pushed instead. Interpreted code then gets back
            // its own instance rather than the CLR wrapper.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        
        static StackObject* OpenArchangelDevelopUI_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //System.Void OpenArchangelDevelopUI(System.Int32 type_)
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @type_ = ptr_of_this_method->Value;

            AldaRix.GameLogic.ArchangelHotfixGameInterface.OpenArchangelDevelopUI(@type_);
            // For a void method, returning __ret (the old argument slot) pops the argument and
            // pushes nothing.
            return __ret;
        }

        static StackObject* OpenOtherArchangelDevelopUI_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //System.Void OpenOtherArchangelDevelopUI(Server.Data.RoleData data_)
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // RoleData is a reference type, so the slot only refers into __mStack. ToObject
            // fetches the object, and CheckCLRTypes adjusts it to the declared CLR type before the
            // cast.
            Server.Data.RoleData @data_ = (Server.Data.RoleData)typeof(Server.Data.RoleData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The argument's managed-stack entry is released before the call; the local @data_
            // still holds the object.
            __intp.Free(ptr_of_this_method);
            AldaRix.GameLogic.ArchangelHotfixGameInterface.OpenOtherArchangelDevelopUI(@data_);
            return __ret;
        }




        static unsafe ILRuntime.Runtime.Stack.StackObject* UnWearArchangel_Evt_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // Unlike the Int32 handlers, this one reads the 64-bit goods id through ToObject and
            // CheckCLRTypes as a boxed value and unboxes it. It then frees the slot before the
            // call.
            long @goodsDbId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameLogic.ArchangelHotfixGameInterface.UnWearArchangel_Evt(@goodsDbId);
            return __ret;
        }
    }
}
