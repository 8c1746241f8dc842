/*
 * Lets ILRuntime-interpreted scripts call PaiHangTypeVO's IsOpened and IsItemOpened, and read or
 * write its BangDanTypeList field, through direct stack handlers instead of reflection. Nothing is
 * bound until Register is called on the AppDomain. Register finds each member by name and exact
 * parameter types and hands the static functions below to the interpreter. Each method handler
 * takes its arguments off the interpreter stack from the top down and calls the real method. It
 * then writes the bool result as 1 or 0 into the slot that held the instance.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_PaiHangTypeVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly keeps inherited members out of these lookups, so a member declared only
            // on a base class of PaiHangTypeVO is not found.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.PaiHangTypeVO);

            args = new Type[]{typeof(System.Collections.Generic.List<System.Int32>)};
            method = type.GetMethod("IsOpened", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsOpened_0);

            args = new Type[]{typeof(System.Int32), typeof(System.Collections.Generic.List<System.Int32>)};
            method = type.GetMethod("IsItemOpened", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsItemOpened_1);


            field = type.GetField("BangDanTypeList", flag);
            app.RegisterCLRFieldGetter(field, get_BangDanTypeList_0);
            app.RegisterCLRFieldSetter(field, set_BangDanTypeList_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_BangDanTypeList_0, AssignFromStack_BangDanTypeList_0);



        }


        static StackObject* IsOpened_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The instance sits below the list, so __ret is the instance slot: the result
            // overwrites it and __ret + 1 becomes the new top. With __esp at slot 10, the list is
            // at 9 and the instance at 8, and 9 is returned.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Collections.Generic.List<System.Int32> @bangDanTypeList = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The instance is copied to a local before __ret is written, because both point at the
            // same slot and writing first would lose it.
            AldaRix.GameLogic.PaiHangTypeVO instance_of_this_method = (AldaRix.GameLogic.PaiHangTypeVO)typeof(AldaRix.GameLogic.PaiHangTypeVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsOpened(@bangDanTypeList);

            __ret->ObjectType = ObjectTypes.Integer;
            // A bool travels as an Integer slot, with true as 1 and false as 0.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static StackObject* IsItemOpened_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // This is the same layout with one more argument: the instance at __esp - 3, ItemId at
            // __esp - 2 and the list at __esp - 1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Collections.Generic.List<System.Int32> @bangDanTypeList = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The int is read straight from Value with no object lookup, and this slot is not
            // passed to Free.
            System.Int32 @ItemId = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameLogic.PaiHangTypeVO instance_of_this_method = (AldaRix.GameLogic.PaiHangTypeVO)typeof(AldaRix.GameLogic.PaiHangTypeVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsItemOpened(@ItemId, @bangDanTypeList);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }



        static object get_BangDanTypeList_0(ref object o)
        {
            return ((AldaRix.GameLogic.PaiHangTypeVO)o).BangDanTypeList;
        }

        static StackObject* CopyToStack_BangDanTypeList_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PaiHangTypeVO)o).BangDanTypeList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must be a List&lt;int&gt; or null, and any other object makes the cast throw
        /// InvalidCastException.
        /// </summary>
        static void set_BangDanTypeList_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.PaiHangTypeVO)o).BangDanTypeList = (System.Collections.Generic.List<System.Int32>)v;
        }

        static StackObject* AssignFromStack_BangDanTypeList_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Int32> v = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.PaiHangTypeVO)o).BangDanTypeList = v;
            // The slot pointer comes back unchanged, since the value is only read.
            return ptr_of_this_method;
        }



    }
}
