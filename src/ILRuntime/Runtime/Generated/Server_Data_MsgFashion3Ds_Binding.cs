/*
 * Gives interpreted code typed access to the four fields of MsgFashion3Ds, plus a redirected
 * parameterless constructor. Register looks up each field once and registers boxed getter and
 * setter delegates together with stack copy and assign routines. It then routes construction
 * through new to Ctor_0. HideEffect is the only field passed by value in a tagged Integer slot.
 * The two int-keyed dictionaries and the MeiLiItem object go through the managed object list. Each
 * assign routine converts the slot contents to the field's declared type before storing it, and
 * returns the slot pointer it received.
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
    unsafe class Server_Data_MsgFashion3Ds_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The flags restrict lookups to public fields declared on MsgFashion3Ds itself. A
            // field inherited from a base type would not be found by these calls.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.MsgFashion3Ds);

            // The field variable is overwritten by each lookup, so its three registrations must
            // follow their own GetField directly.
            field = type.GetField("HideEffect", flag);
            app.RegisterCLRFieldGetter(field, get_HideEffect_0);
            app.RegisterCLRFieldSetter(field, set_HideEffect_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_HideEffect_0, AssignFromStack_HideEffect_0);
            field = type.GetField("F3dItems", flag);
            app.RegisterCLRFieldGetter(field, get_F3dItems_1);
            app.RegisterCLRFieldSetter(field, set_F3dItems_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_F3dItems_1, AssignFromStack_F3dItems_1);
            field = type.GetField("F3dSlotItems", flag);
            app.RegisterCLRFieldGetter(field, get_F3dSlotItems_2);
            app.RegisterCLRFieldSetter(field, set_F3dSlotItems_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_F3dSlotItems_2, AssignFromStack_F3dSlotItems_2);
            field = type.GetField("MeiLiItem", flag);
            app.RegisterCLRFieldGetter(field, get_MeiLiItem_3);
            app.RegisterCLRFieldSetter(field, set_MeiLiItem_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_MeiLiItem_3, AssignFromStack_MeiLiItem_3);

            // An empty argument array picks the parameterless constructor, which Ctor_0 replaces.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);


        }



        static object get_HideEffect_0(ref object o)
        {
            return ((global::Server.Data.MsgFashion3Ds)o).HideEffect;
        }

        /// <summary>
        /// HideEffect is written into the slot as an Integer tag plus value. The returned __ret + 1
        /// marks one slot pushed.
        /// </summary>
        static StackObject* CopyToStack_HideEffect_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3Ds)o).HideEffect;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The setter unboxes to Int32, so a boxed value of another type throws
        /// InvalidCastException.
        /// </summary>
        static void set_HideEffect_0(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3Ds)o).HideEffect = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's int into HideEffect and returns the same pointer, leaving the slot for
        /// the caller to release.
        /// </summary>
        static StackObject* AssignFromStack_HideEffect_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @HideEffect = ptr_of_this_method->Value;
            ((global::Server.Data.MsgFashion3Ds)o).HideEffect = HideEffect;
            return ptr_of_this_method;
        }

        static object get_F3dItems_1(ref object o)
        {
            return ((global::Server.Data.MsgFashion3Ds)o).F3dItems;
        }

        /// <summary>
        /// The dictionary is a reference, so PushObject keeps it in __mStack and the slot at __ret
        /// points to that entry.
        /// </summary>
        static StackObject* CopyToStack_F3dItems_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3Ds)o).F3dItems;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_F3dItems_1(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3Ds)o).F3dItems = (System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.MsgFashion3DItem>)v;
        }

        /// <summary>
        /// ToObject recovers the referenced object, and CheckCLRTypes adapts it for a Dictionary of
        /// Int32 to MsgFashion3DItem. An object of any other type makes the cast throw before
        /// F3dItems changes.
        /// </summary>
        static StackObject* AssignFromStack_F3dItems_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.MsgFashion3DItem> @F3dItems = (System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.MsgFashion3DItem>)typeof(System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.MsgFashion3DItem>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MsgFashion3Ds)o).F3dItems = @F3dItems;
            return ptr_of_this_method;
        }

        static object get_F3dSlotItems_2(ref object o)
        {
            return ((global::Server.Data.MsgFashion3Ds)o).F3dSlotItems;
        }

        /// <summary>
        /// Pushed like F3dItems, with the dictionary held in __mStack.
        /// </summary>
        static StackObject* CopyToStack_F3dSlotItems_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3Ds)o).F3dSlotItems;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_F3dSlotItems_2(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3Ds)o).F3dSlotItems = (System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.MsgFashion3DPropSlotTypeInfo>)v;
        }

        /// <summary>
        /// Same conversion as F3dItems, but the dictionary values are MsgFashion3DPropSlotTypeInfo.
        /// </summary>
        static StackObject* AssignFromStack_F3dSlotItems_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.MsgFashion3DPropSlotTypeInfo> @F3dSlotItems = (System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.MsgFashion3DPropSlotTypeInfo>)typeof(System.Collections.Generic.Dictionary<System.Int32, global::Server.Data.MsgFashion3DPropSlotTypeInfo>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MsgFashion3Ds)o).F3dSlotItems = @F3dSlotItems;
            return ptr_of_this_method;
        }

        static object get_MeiLiItem_3(ref object o)
        {
            return ((global::Server.Data.MsgFashion3Ds)o).MeiLiItem;
        }

        /// <summary>
        /// MeiLiItem is a single object rather than a collection, yet it takes the same PushObject
        /// path as the dictionaries.
        /// </summary>
        static StackObject* CopyToStack_MeiLiItem_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3Ds)o).MeiLiItem;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_MeiLiItem_3(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3Ds)o).MeiLiItem = (global::Server.Data.MsgFashion3DMeiLiItem)v;
        }

        /// <summary>
        /// The slot's object is converted for MsgFashion3DMeiLiItem and cast. A mismatched type
        /// throws instead of being stored.
        /// </summary>
        static StackObject* AssignFromStack_MeiLiItem_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.MsgFashion3DMeiLiItem @MeiLiItem = (global::Server.Data.MsgFashion3DMeiLiItem)typeof(global::Server.Data.MsgFashion3DMeiLiItem).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MsgFashion3Ds)o).MeiLiItem = @MeiLiItem;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Runs in place of the constructor when interpreted code creates MsgFashion3Ds.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The constructor takes no arguments, so Minus(__esp, 0) keeps __ret at __esp. The
            // result is written at the current top with nothing popped.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new global::Server.Data.MsgFashion3Ds();

            // PushObject records the new MsgFashion3Ds in __mStack and returns the slot above it
            // as the new top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
