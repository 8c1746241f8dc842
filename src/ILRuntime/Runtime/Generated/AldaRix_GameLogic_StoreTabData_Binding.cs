/*
 * Exposes StoreTabData to the interpreter by redirecting its static SortByPlaceId call and binding
 * its public string field mStoreName. The sort redirect takes the list argument off the
 * interpreter stack, calls the native method, and writes whatever it returns into that same slot.
 * Because mStoreName holds a reference, both of its stack paths go through the managed object list
 * __mStack rather than the slot's raw Value.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_StoreTabData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.StoreTabData);

            // The parameter list must match the native signature exactly, one List of
            // StoreItemData, or GetMethod finds no match.
            args = new Type[]{typeof(System.Collections.Generic.List<AldaRix.GameLogic.StoreItemData>)};
            method = type.GetMethod("SortByPlaceId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SortByPlaceId_0);

            field = type.GetField("mStoreName", flag);
            app.RegisterCLRFieldGetter(field, get_mStoreName_0);
            app.RegisterCLRFieldSetter(field, set_mStoreName_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_mStoreName_0, AssignFromStack_mStoreName_0);
        }


        static StackObject* SortByPlaceId_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            // With one argument and no instance, the result slot is the argument slot, one below
            // __esp, so the return value overwrites the list entry.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Collections.Generic.List<AldaRix.GameLogic.StoreItemData> @items = (System.Collections.Generic.List<AldaRix.GameLogic.StoreItemData>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.StoreItemData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The argument slot is released before PushObject reuses it for the return value.
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = AldaRix.GameLogic.StoreTabData.SortByPlaceId(@items);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static object get_mStoreName_0(ref object o)
        {
            return ((AldaRix.GameLogic.StoreTabData)o).mStoreName;
        }
        /// <summary>
        /// A string cannot be held in the slot's Value field, so PushObject stores it through
        /// __mStack.
        /// </summary>
        static StackObject* CopyToStack_mStoreName_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.StoreTabData)o).mStoreName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null, but any non-string v throws InvalidCastException.
        /// </summary>
        static void set_mStoreName_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.StoreTabData)o).mStoreName = (System.String)v;
        }
        /// <summary>
        /// Fetches the string from the slot through __mStack, where reference values are kept, and
        /// then checks it against System.String before the cast.
        /// </summary>
        static StackObject* AssignFromStack_mStoreName_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            var @mStoreName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.StoreTabData)o).mStoreName = mStoreName;

            return ptr_of_this_method;
        }



    }
}
