/*
 * Lets interpreted code call into BuffIconItem. Register maps the static PreLoadUI, GetItem and
 * ReleaseItem, the instance Init method, the MainWidget getter and the constructor taking a
 * PELLAREX.PrefabWidget to redirection functions. The public OnClick field gets the same getter,
 * setter and stack-binding set used for plain fields. Each redirection function gets __esp, the
 * pointer just past the last argument, with an instance receiver counted as an argument. It reads
 * the arguments downward from __esp, frees each slot, calls the real member and writes any result
 * at __esp minus the argument count. The pointer it returns is the new stack top, so argument
 * count and return type together fix how far the stack shrinks.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class BuffIconItem_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(BuffIconItem);

            // GetMethod matches on exact parameter types, so each args array must list the
            // signature in declaration order; an empty array selects the parameterless overload.
            args = new Type[] { };
            method = type.GetMethod("PreLoadUI", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, PreLoadUI_0);
            args = new Type[] { typeof(BuffIconItem) };
            method = type.GetMethod("ReleaseItem", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ReleaseItem_1);
            args = new Type[] { };
            method = type.GetMethod("GetItem", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetItem_2);
            args = new Type[] { typeof(System.String), typeof(System.Int32), typeof(System.Int64), typeof(BuffDurType) };
            method = type.GetMethod("Init", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Init_3);
            args = new Type[] { };
            // get_MainWidget is the accessor method behind the MainWidget property, so redirecting
            // it covers property reads from interpreted code.
            method = type.GetMethod("get_MainWidget", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_MainWidget_4);

            field = type.GetField("OnClick", flag);
            app.RegisterCLRFieldGetter(field, get_OnClick_0);
            app.RegisterCLRFieldSetter(field, set_OnClick_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OnClick_0, AssignFromStack_OnClick_0);

            args = new Type[] { typeof(PELLAREX.PrefabWidget) };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);


        }

        static StackObject* PreLoadUI_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments __ret equals __esp, and returning it leaves the stack height as it
            // was, since PreLoadUI pushes no result.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            BuffIconItem.PreLoadUI();
            return __ret;
        }

        static StackObject* ReleaseItem_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The single argument sits at __esp - 1, which is also where the top falls back to, so
            // this void call removes one slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            BuffIconItem @item = (BuffIconItem)typeof(BuffIconItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The object is copied out before Free releases the slot, so the local reference is
            // what ReleaseItem receives.
            __intp.Free(ptr_of_this_method);

            BuffIconItem.ReleaseItem(@item);
            return __ret;
        }

        static StackObject* GetItem_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = BuffIconItem.GetItem();
            // No slots are consumed, so the returned item is pushed at __esp and the stack grows
            // by one.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* get_MainWidget_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // For an instance getter the receiver is the only entry, and the property value is
            // pushed into that same slot, replacing the instance.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            BuffIconItem instance_of_this_method = (BuffIconItem)typeof(BuffIconItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.MainWidget;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        static object get_OnClick_0(ref object o)
        {
            // Returns the delegate held in OnClick, which is null when nothing has been assigned.
            return ((BuffIconItem)o).OnClick;
        }

        static StackObject* CopyToStack_OnClick_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((BuffIconItem)o).OnClick;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_OnClick_0(ref object o, object v)
        {
            ((BuffIconItem)o).OnClick = (System.Action)v;
        }

        static StackObject* AssignFromStack_OnClick_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's object is converted to System.Action through CheckCLRTypes, so a value
            // that cannot become an Action fails here before the field is touched.
            var @OnClick = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((BuffIconItem)o).OnClick = @OnClick;
            return ptr_of_this_method;
        }



        static StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // isNewObj is not consulted; the constructor argument at __esp - 1 is replaced by the
            // new BuffIconItem, so the stack height is unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            PELLAREX.PrefabWidget @prefab = (PELLAREX.PrefabWidget)typeof(PELLAREX.PrefabWidget).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = new BuffIconItem(@prefab);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static unsafe ILRuntime.Runtime.Stack.StackObject* Init_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Five slots are used: the instance is deepest at __esp - 5 and the four arguments
            // follow in declaration order, so durType, the last one, is at __esp - 1. With __esp
            // at 20, the instance is at 15, iconPath 16, count 17, endTime 18 and durType 19, and
            // returning __ret leaves the top at 15.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::BuffDurType @durType = (global::BuffDurType)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::BuffDurType), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            long @endTime = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            int @count = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            string @iconPath = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);
            global::BuffIconItem instance_of_this_method = (global::BuffIconItem)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::BuffIconItem), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // All five values were copied out before their slots were freed, so Init runs on
            // locals; it returns nothing, so no result is pushed.
            instance_of_this_method.Init(@iconPath, @count, @endTime, @durType);
            return __ret;
        }
    }
}
