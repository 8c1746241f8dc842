/*
 * Lets code running inside the ILRuntime interpreter call two methods of
 * AldaRix.GameLogic.ZongLanData and read or write three of its public fields directly, without
 * going through reflection. Register looks each member up and hands the AppDomain a static
 * function for it. The method wrappers pop the instance and arguments off the interpreter stack,
 * call the real CLR method and push the result back. Each field gets four hooks: a getter and
 * setter that work on boxed objects, and a CopyToStack/AssignFromStack pair that work on raw stack
 * slots. No state is kept between calls.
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
    /// <summary>
    /// Holds only static hooks; every call gets its target object and stack pointers as arguments.
    /// </summary>
    unsafe class AldaRix_GameLogic_ZongLanData_Binding
    {
        /// <summary>
        /// Methods are matched by exact parameter list, so GetZongLanItemData is looked up with one
        /// Int32 and GetSelectedZongLanItemData with an empty array; a different overload would not
        /// be bound to these wrappers.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to public members declared on ZongLanData itself, so
            // inherited members are not found here.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ZongLanData);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetZongLanItemData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetZongLanItemData_0);
            args = new Type[]{};
            method = type.GetMethod("GetSelectedZongLanItemData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSelectedZongLanItemData_1);


            // The numeric suffix pairs each field with its own set of four hooks: 0 for
            // propertyDataList, 1 for zongLanItemDataList, 2 for selectedIndex.
            field = type.GetField("propertyDataList", flag);
            app.RegisterCLRFieldGetter(field, get_propertyDataList_0);
            app.RegisterCLRFieldSetter(field, set_propertyDataList_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_propertyDataList_0, AssignFromStack_propertyDataList_0);

            field = type.GetField("zongLanItemDataList", flag);
            app.RegisterCLRFieldGetter(field, get_zongLanItemDataList_1);
            app.RegisterCLRFieldSetter(field, set_zongLanItemDataList_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_zongLanItemDataList_1, AssignFromStack_zongLanItemDataList_1);

            field = type.GetField("selectedIndex", flag);
            app.RegisterCLRFieldGetter(field, get_selectedIndex_2);
            app.RegisterCLRFieldSetter(field, set_selectedIndex_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_selectedIndex_2, AssignFromStack_selectedIndex_2);


        }


        /// <summary>
        /// On entry the caller has pushed the instance and then the id, so the id sits at esp-1 and
        /// the instance at esp-2.
        /// </summary>
        static StackObject* GetZongLanItemData_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result is written over the instance slot, so the two argument slots collapse
            // into one return slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An Int32 argument lives inline in the slot's Value, so it is read directly and its
            // slot needs no Free.
            System.Int32 @id = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.ZongLanData instance_of_this_method = (AldaRix.GameLogic.ZongLanData)typeof(AldaRix.GameLogic.ZongLanData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is released before the call because __ret reuses that slot for the
            // result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetZongLanItemData(@id);

            // PushObject stores the returned reference at __ret and returns the pointer to the
            // next free slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Only the instance is on the stack, so it and the return slot are both esp-1.
        /// </summary>
        static StackObject* GetSelectedZongLanItemData_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.ZongLanData instance_of_this_method = (AldaRix.GameLogic.ZongLanData)typeof(AldaRix.GameLogic.ZongLanData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetSelectedZongLanItemData();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Used for boxed access, where the owning object arrives as a plain object and the value
        /// leaves as one.
        /// </summary>
        static object get_propertyDataList_0(ref object o)
        {
            return ((AldaRix.GameLogic.ZongLanData)o).propertyDataList;
        }

        /// <summary>
        /// Pushes the list reference onto the interpreter stack at __ret, for interpreted field
        /// loads.
        /// </summary>
        static StackObject* CopyToStack_propertyDataList_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ZongLanData)o).propertyDataList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v passes the cast and clears the field; any non-list object makes the cast throw
        /// InvalidCastException.
        /// </summary>
        static void set_propertyDataList_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZongLanData)o).propertyDataList = (System.Collections.Generic.List<AldaRix.GameLogic.PrestigePropertyData>)v;
        }

        /// <summary>
        /// Reads the stored value from the given slot and assigns it. The pointer comes back
        /// unchanged, and the slot is neither freed nor advanced here.
        /// </summary>
        static StackObject* AssignFromStack_propertyDataList_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<AldaRix.GameLogic.PrestigePropertyData> @propertyDataList = (System.Collections.Generic.List<AldaRix.GameLogic.PrestigePropertyData>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.PrestigePropertyData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.ZongLanData)o).propertyDataList = propertyDataList;
            return ptr_of_this_method;
        }

        static object get_zongLanItemDataList_1(ref object o)
        {
            return ((AldaRix.GameLogic.ZongLanData)o).zongLanItemDataList;
        }

        static StackObject* CopyToStack_zongLanItemDataList_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ZongLanData)o).zongLanItemDataList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_zongLanItemDataList_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZongLanData)o).zongLanItemDataList = (System.Collections.Generic.List<AldaRix.GameLogic.ZongLanItemData>)v;
        }

        static StackObject* AssignFromStack_zongLanItemDataList_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<AldaRix.GameLogic.ZongLanItemData> @zongLanItemDataList = (System.Collections.Generic.List<AldaRix.GameLogic.ZongLanItemData>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.ZongLanItemData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.ZongLanData)o).zongLanItemDataList = zongLanItemDataList;

            return ptr_of_this_method;
        }

        static object get_selectedIndex_2(ref object o)
        {
            return ((AldaRix.GameLogic.ZongLanData)o).selectedIndex;
        }

        static StackObject* CopyToStack_selectedIndex_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.ZongLanData)o).selectedIndex;
            // Integers are stored inline instead of through PushObject: for selectedIndex 3 the
            // slot becomes Integer with Value 3, and __ret+1 is the next free slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing demands a boxed Int32: a null v or a boxed value of another type throws.
        /// </summary>
        static void set_selectedIndex_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZongLanData)o).selectedIndex = (System.Int32)v;
        }

        static StackObject* AssignFromStack_selectedIndex_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is expected to hold an Integer, whose Value is taken as the new index.
            System.Int32 @selectedIndex = ptr_of_this_method->Value;

            ((AldaRix.GameLogic.ZongLanData)o).selectedIndex = selectedIndex;
            return ptr_of_this_method;
        }



    }
}
