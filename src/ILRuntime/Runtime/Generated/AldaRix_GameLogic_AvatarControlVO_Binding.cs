/*
 * Lets interpreted code reach AvatarControlVO directly: two instance methods are redirected, and
 * each of seven public fields gets four accessors. For each field, Register installs a boxed
 * getter and setter that work on plain objects. It also installs a stack pair that copies the
 * field onto the interpreter stack, or assigns it from a stack slot, without boxing. String fields
 * pass through PushObject and the managed object list, while int fields are written straight into
 * the slot as Integer entries. The method handlers use the usual layout: the instance at __esp-2,
 * the int argument at __esp-1, and the result written over the instance slot.
 */
using System;
using System.Collections.Generic;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_AvatarControlVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // One flag set serves both GetMethod and GetField. Because of DeclaredOnly, a member
            // declared on a base class would not be found here.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;

            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(global::AldaRix.GameLogic.AvatarControlVO);
            // GetMethod matches the parameter list exactly, so only the GetResource overload that
            // takes a single Int32 is redirected.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetResource", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetResource_0);
            args = new Type[]{typeof(System.Int32)};
            // GetControlName is looked up the same way, by one Int32 parameter.
            method = type.GetMethod("GetControlName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetControlName_1);

            // Each field is bound the same way: GetField with the shared flags, then a getter, a
            // setter and the copy/assign pair. The numeric suffix keeps each field's helpers
            // apart.
            field = type.GetField("uiname", flag);
            app.RegisterCLRFieldGetter(field, get_uiname_0);
            app.RegisterCLRFieldSetter(field, set_uiname_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_uiname_0, AssignFromStack_uiname_0);
            field = type.GetField("cameraBone", flag);
            app.RegisterCLRFieldGetter(field, get_cameraBone_1);
            app.RegisterCLRFieldSetter(field, set_cameraBone_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_cameraBone_1, AssignFromStack_cameraBone_1);
            field = type.GetField("cameraDis", flag);
            app.RegisterCLRFieldGetter(field, get_cameraDis_2);
            app.RegisterCLRFieldSetter(field, set_cameraDis_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_cameraDis_2, AssignFromStack_cameraDis_2);
            field = type.GetField("boneOffsetX", flag);
            app.RegisterCLRFieldGetter(field, get_boneOffsetX_3);
            app.RegisterCLRFieldSetter(field, set_boneOffsetX_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_boneOffsetX_3, AssignFromStack_boneOffsetX_3);
            field = type.GetField("boneOffsetY", flag);
            app.RegisterCLRFieldGetter(field, get_boneOffsetY_4);
            app.RegisterCLRFieldSetter(field, set_boneOffsetY_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_boneOffsetY_4, AssignFromStack_boneOffsetY_4);
            field = type.GetField("resource", flag);
            app.RegisterCLRFieldGetter(field, get_resource_5);
            app.RegisterCLRFieldSetter(field, set_resource_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_resource_5, AssignFromStack_resource_5);
            field = type.GetField("positionid", flag);
            app.RegisterCLRFieldGetter(field, get_positionid_6);
            app.RegisterCLRFieldSetter(field, set_positionid_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_positionid_6, AssignFromStack_positionid_6);


        }
        /// <summary>
        /// This is the boxed read used by the getter registration. If o does not hold an
        /// AvatarControlVO, the cast throws InvalidCastException.
        /// </summary>
        static object get_uiname_0(ref object o)
        {
            return ((AldaRix.GameLogic.AvatarControlVO)o).uiname;
        }
        /// <summary>
        /// Strings are references, so PushObject stores the value through __mStack rather than in
        /// the slot's Value, and returns the slot after it.
        /// </summary>
        static unsafe StackObject* CopyToStack_uiname_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AvatarControlVO)o).uiname;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The cast accepts null or a string; any other object throws InvalidCastException.
        /// </summary>
        static void set_uiname_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.AvatarControlVO)o).uiname = (System.String)v;
        }
        /// <summary>
        /// Converts the slot's object with CheckCLRTypes and assigns it. It returns the same slot
        /// it was given, so this helper does not move the stack.
        /// </summary>
        static unsafe StackObject* AssignFromStack_uiname_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @uiname = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.AvatarControlVO)o).uiname = @uiname;
            return ptr_of_this_method;
        }

        /// <summary>
        /// cameraBone is a string field and follows the same four accessors as uiname.
        /// </summary>
        static object get_cameraBone_1(ref object o)
        {
            return ((AldaRix.GameLogic.AvatarControlVO)o).cameraBone;
        }
        static unsafe StackObject* CopyToStack_cameraBone_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AvatarControlVO)o).cameraBone;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_cameraBone_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.AvatarControlVO)o).cameraBone = (System.String)v;
        }
        static unsafe StackObject* AssignFromStack_cameraBone_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @cameraBone = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.AvatarControlVO)o).cameraBone = @cameraBone;
            // As with uiname, the slot pointer is handed back unchanged.
            return ptr_of_this_method;
        }

        /// <summary>
        /// cameraDis is an int field, so this boxed getter returns the int boxed as object.
        /// </summary>
        static object get_cameraDis_2(ref object o)
        {
            return ((AldaRix.GameLogic.AvatarControlVO)o).cameraDis;
        }
        /// <summary>
        /// An int field skips PushObject: the slot gets type Integer and the raw value, and __ret+1
        /// is returned as the new top.
        /// </summary>
        static unsafe StackObject* CopyToStack_cameraDis_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result_of_this_method = ((AldaRix.GameLogic.AvatarControlVO)o).cameraDis;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The (System.Int32) unboxing works only when v is a boxed int. A boxed long or short
        /// throws InvalidCastException.
        /// </summary>
        static void set_cameraDis_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.AvatarControlVO)o).cameraDis = (System.Int32)v;
        }
        /// <summary>
        /// The int is read directly from the slot's Value with no object conversion, so the slot
        /// must hold an integer entry.
        /// </summary>
        static unsafe StackObject* AssignFromStack_cameraDis_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @cameraDis = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AvatarControlVO)o).cameraDis = @cameraDis;
            return ptr_of_this_method;
        }

        static object get_boneOffsetX_3(ref object o)
        {
            return ((AldaRix.GameLogic.AvatarControlVO)o).boneOffsetX;
        }
        /// <summary>
        /// This uses the same Integer layout as cameraDis. boneOffsetX, boneOffsetY and positionid
        /// differ only in which field they touch.
        /// </summary>
        static unsafe StackObject* CopyToStack_boneOffsetX_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result_of_this_method = ((AldaRix.GameLogic.AvatarControlVO)o).boneOffsetX;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_boneOffsetX_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.AvatarControlVO)o).boneOffsetX = (System.Int32)v;
        }
        static unsafe StackObject* AssignFromStack_boneOffsetX_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @boneOffsetX = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AvatarControlVO)o).boneOffsetX = @boneOffsetX;
            return ptr_of_this_method;
        }

        /// <summary>
        /// boneOffsetY follows boneOffsetX exactly.
        /// </summary>
        static object get_boneOffsetY_4(ref object o)
        {
            return ((AldaRix.GameLogic.AvatarControlVO)o).boneOffsetY;
        }
        static unsafe StackObject* CopyToStack_boneOffsetY_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result_of_this_method = ((AldaRix.GameLogic.AvatarControlVO)o).boneOffsetY;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_boneOffsetY_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.AvatarControlVO)o).boneOffsetY = (System.Int32)v;
        }
        static unsafe StackObject* AssignFromStack_boneOffsetY_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @boneOffsetY = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AvatarControlVO)o).boneOffsetY = @boneOffsetY;
            return ptr_of_this_method;
        }

        static object get_resource_5(ref object o)
        {
            return ((AldaRix.GameLogic.AvatarControlVO)o).resource;
        }
        /// <summary>
        /// resource is handled like uiname and cameraBone: it is pushed as an object and assigned
        /// through CheckCLRTypes.
        /// </summary>
        static unsafe StackObject* CopyToStack_resource_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.AvatarControlVO)o).resource;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_resource_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.AvatarControlVO)o).resource = (System.String)v;
        }
        static unsafe StackObject* AssignFromStack_resource_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @resource = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.AvatarControlVO)o).resource = @resource;
            return ptr_of_this_method;
        }

        /// <summary>
        /// positionid is the last int field and uses the same Integer-slot layout.
        /// </summary>
        static object get_positionid_6(ref object o)
        {
            return ((AldaRix.GameLogic.AvatarControlVO)o).positionid;
        }
        static unsafe StackObject* CopyToStack_positionid_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result_of_this_method = ((AldaRix.GameLogic.AvatarControlVO)o).positionid;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_positionid_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.AvatarControlVO)o).positionid = (System.Int32)v;
        }
        static unsafe StackObject* AssignFromStack_positionid_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // For example, a slot holding Integer 5 sets positionid to 5 with no conversion step.
            System.Int32 @positionid = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.AvatarControlVO)o).positionid = @positionid;
            return ptr_of_this_method;
        }


        /// <summary>
        /// GetResource returns an int, so its result is written as an Integer entry at the
        /// instance's old slot instead of being pushed as an object.
        /// </summary>
        static unsafe StackObject* GetResource_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The single int argument is at __esp-1, with the instance just below it at __esp-2.
            System.Int32 @sex = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.AvatarControlVO instance_of_this_method = (AldaRix.GameLogic.AvatarControlVO)typeof(AldaRix.GameLogic.AvatarControlVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is freed before the result overwrites it at __ret, which is the
            // same address.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetResource(@sex);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// This uses the same stack layout as GetResource, but the result goes through PushObject
        /// because it is handled as an object.
        /// </summary>
        static unsafe StackObject* GetControlName_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @sex = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.AvatarControlVO instance_of_this_method = (AldaRix.GameLogic.AvatarControlVO)typeof(AldaRix.GameLogic.AvatarControlVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Only sex is passed; the instance read from __esp-2 is the call's target.
            var result_of_this_method = instance_of_this_method.GetControlName(@sex);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
