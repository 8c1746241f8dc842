/*
 * Lets interpreted script code call five members of two concrete generic lists by running the real
 * CLR list code through redirection handlers. Each class's Register looks up the indexer getter,
 * the Count getter, Clear, Add and the parameterless constructor by exact signature, and maps each
 * one to a static handler. Each handler reads its arguments off the interpreter's evaluation stack
 * below __esp and frees those slots. It then calls the real List member, writes any result into
 * the lowest argument slot and returns the new stack top. The two classes differ only in the
 * list's element type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Redirection handlers for List&lt;AdvanceEquipItemData&gt;; every handler has the delegate
    /// shape that RegisterCLRMethodRedirection expects.
    /// </summary>
    class System_Collections_Generic_List_1_AdvanceEquipItemData_Binding
    {
        /// <summary>
        /// Must run against the AppDomain before script code calls these list members, since the
        /// handlers are only used once the redirections are registered.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on List<T> itself, so members
            // inherited from object are not matched.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.    Public;
MethodBase method;
Type[] args;
Type type = typeof(System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemData>);
// The argument type array selects the overload: a single Int32 parameter picks the indexer getter,
// get_Item.
args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("get_Item", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Item_0);
            args = new Type[]{};
            method = type.GetMethod("get_Count", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Count_1);

            args = new Type[]{};
            method = type.GetMethod("Clear", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Clear_2);

            // Add is matched by the exact element type, so the lookup depends on that type's
            // assembly being loaded.
            args = new Type[]{typeof(AldaRix.GameLogic.AdvanceEquipItemData)};
            method = type.GetMethod("Add", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Add_3);

            args = new Type[]{};
            // An empty parameter array selects the parameterless constructor, and it is registered
            // through the same redirection call as the methods.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        /// <summary>
        /// Stack layout on entry: the list is pushed first and the index last. With __esp at slot
        /// k, the index is at k-1 and the list at k-2.
        /// </summary>
        static unsafe StackObject* get_Item_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp ,IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
{
ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
StackObject* ptr_of_this_method;
            // The result overwrites the list's slot, so the two argument slots are replaced by a
            // single return value.
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The index is read straight from the slot's inline Value field, because integers are
            // stored in the slot itself rather than on the managed stack.
            System.Int32 @index = ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemData> instance_of_this_method = (System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemData>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemData>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is released before the list is used; the list reference has already been
            // copied into a local.
            __intp.Free(ptr_of_this_method);

            // An index below zero or not below Count makes the List indexer throw
            // ArgumentOutOfRangeException.
            var result_of_this_method = instance_of_this_method[@index];

            // PushObject stores the element in slot k-2 and returns the next slot, k-1, as the new
            // top.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
}

        /// <summary>
        /// Takes only the list as its argument. With __esp at slot k, the list sits at k-1 and the
        /// count is written back into that same slot.
        /// </summary>
        static unsafe StackObject* get_Count_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp ,IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
{
ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
StackObject* ptr_of_this_method;
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemData> instance_of_this_method = (System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemData>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemData>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Count;

            // The count is stored inline as an Integer slot, with no managed-stack entry.
            // Returning __ret + 1 leaves the top at k, one value above the consumed argument.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
}

        /// <summary>
        /// A void call: the return value is esp-1 and nothing is written there, so the list slot is
        /// simply popped.
        /// </summary>
        static unsafe StackObject* Clear_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp ,IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
{
ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
StackObject* ptr_of_this_method;
StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemData> instance_of_this_method = (System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemData>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemData>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Clear();

            return __ret;
}

        /// <summary>
        /// Pops two slots: the item at esp-1 is read first and then the list at esp-2. Because the
        /// return value is esp-2 and Add returns nothing, both slots are consumed.
        /// </summary>
        static unsafe StackObject* Add_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp ,IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
{
ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
// The item is converted from its stack slot (possibly via the managed stack __mStack) into the CLR
// element type before it is added.
AldaRix.GameLogic.AdvanceEquipItemData @item = (AldaRix.GameLogic.AdvanceEquipItemData)typeof(AldaRix.GameLogic.AdvanceEquipItemData).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
__intp.Free(ptr_of_this_method);

ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemData> instance_of_this_method = (System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemData>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemData>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The list keeps a reference to the converted item, so a change to that object is
            // visible through later get_Item calls.
            instance_of_this_method.Add(@item);

            return __ret;
}


        /// <summary>
        /// Takes no arguments, so Minus(__esp, 0) is __esp itself. The new list is pushed at the
        /// current top, and the stack grows by one slot.
        /// </summary>
        static unsafe StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp ,IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
{
ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);
var result_obj = new System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemData>();
// The list object goes into __mStack through PushObject; the returned pointer is the slot after
// it.
return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_obj);
}



    }

    /// <summary>
    /// Same five redirections as the data-list binding, but with AdvanceEquipItemWidget as the
    /// element type.
    /// </summary>
    class System_Collections_Generic_List_1_AdvanceEquipItemWidget_Binding
    {
        /// <summary>
        /// As with the other class, this has to be registered on the AppDomain before script code
        /// calls these list members.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.    Public;
MethodBase method;
Type[] args;
Type type = typeof(System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemWidget>);
args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("get_Item", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Item_0);
            args = new Type[]{};
            method = type.GetMethod("get_Count", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Count_1);

            args = new Type[]{};
            method = type.GetMethod("Clear", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Clear_2);

            // The Add overload is chosen by the widget element type, which has to match
            // List<AdvanceEquipItemWidget>.Add exactly.
            args = new Type[]{typeof(AldaRix.GameLogic.AdvanceEquipItemWidget)};
            method = type.GetMethod("Add", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Add_3);

            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        /// <summary>
        /// With __esp at slot 10, the index is read from slot 9 and the list from slot 8. The
        /// element is pushed into slot 8 and the method returns slot 9.
        /// </summary>
        static unsafe StackObject* get_Item_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp ,IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
{
ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
StackObject* ptr_of_this_method;
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Int32 @index = ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemWidget> instance_of_this_method = (System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemWidget>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemWidget>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // An out-of-range index throws from the List indexer here, after both argument slots
            // have been freed.
            var result_of_this_method = instance_of_this_method[@index];

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
}

        /// <summary>
        /// With __esp at slot 5, the list is at slot 4, an Integer count is written into slot 4,
        /// and slot 5 is returned.
        /// </summary>
        static unsafe StackObject* get_Count_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp ,IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
{
ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
StackObject* ptr_of_this_method;
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemWidget> instance_of_this_method = (System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemWidget>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemWidget>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Count;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
}

        /// <summary>
        /// Pops the single list slot and pushes nothing, which matches Clear's void return.
        /// </summary>
        static unsafe StackObject* Clear_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp ,IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
{
ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
StackObject* ptr_of_this_method;
StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemWidget> instance_of_this_method = (System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemWidget>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemWidget>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Clear empties the list in place, so every other reference to this list sees it empty
            // from now on.
            instance_of_this_method.Clear();

            return __ret;
}

        /// <summary>
        /// The widget argument is on top, above the list, so it is converted and freed first. Both
        /// slots are consumed and nothing is pushed.
        /// </summary>
        static unsafe StackObject* Add_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp ,IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
{
ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
AldaRix.GameLogic.AdvanceEquipItemWidget @item = (AldaRix.GameLogic.AdvanceEquipItemWidget)typeof(AldaRix.GameLogic.AdvanceEquipItemWidget).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
__intp.Free(ptr_of_this_method);

ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemWidget> instance_of_this_method = (System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemWidget>)typeof(System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemWidget>).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Add(@item);

            return __ret;
}


        /// <summary>
        /// Creates an empty widget list and pushes it at the current top without consuming any
        /// slot, so a script-side new expression leaves exactly one value on the stack.
        /// </summary>
        static unsafe StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp ,IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
{
ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);
var result_obj = new System.Collections.Generic.List<AldaRix.GameLogic.AdvanceEquipItemWidget>();
return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_obj);
}



    }
}
