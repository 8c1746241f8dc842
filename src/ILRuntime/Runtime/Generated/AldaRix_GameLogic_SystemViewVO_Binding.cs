/*
 * Registers ILRuntime bindings so interpreted script code can call the Name getter and read and
 * write five fields of AldaRix.GameLogic.SystemViewVO as direct calls instead of by reflection.
 * Register finds each member once by reflection. It then passes the AppDomain a redirection for
 * get_Name and, for each field, a boxed getter/setter pair plus a stack-level copy/assign pair.
 * The stack-level pair moves the int fields as raw Integer slots, while the string fields go
 * through the managed object list __mStack. The other methods are reached only through the
 * delegates that Register hands over.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_SystemViewVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to public static or instance members declared on
            // SystemViewVO itself, so an inherited member would not be found and the lookup would
            // return null.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.SystemViewVO);

            // An empty argument list picks the parameterless get_Name, which is the getter of the
            // Name property.
            args = new Type[]{};
            method = type.GetMethod("get_Name", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Name_0);
            // Each field gets four callbacks: a getter and setter that work on boxed objects, and
            // CopyToStack/AssignFromStack that work on interpreter stack slots. The numeric suffix
            // only keeps the method names apart.
            field = type.GetField("SystemOpenId", flag);
            app.RegisterCLRFieldGetter(field, get_SystemOpenId_0);
            app.RegisterCLRFieldSetter(field, set_SystemOpenId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SystemOpenId_0, AssignFromStack_SystemOpenId_0);
            field = type.GetField("UIViewID", flag);
            app.RegisterCLRFieldGetter(field, get_UIViewID_1);
            app.RegisterCLRFieldSetter(field, set_UIViewID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_UIViewID_1, AssignFromStack_UIViewID_1);
            field = type.GetField("NormalIconPath", flag);
            app.RegisterCLRFieldGetter(field, get_NormalIconPath_2);
            app.RegisterCLRFieldSetter(field, set_NormalIconPath_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_NormalIconPath_2, AssignFromStack_NormalIconPath_2);
            field = type.GetField("PressedIconPath", flag);
            app.RegisterCLRFieldGetter(field, get_PressedIconPath_3);
            app.RegisterCLRFieldSetter(field, set_PressedIconPath_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_PressedIconPath_3, AssignFromStack_PressedIconPath_3);
            field = type.GetField("SystemID", flag);
            app.RegisterCLRFieldGetter(field, get_SystemID_4);
            app.RegisterCLRFieldSetter(field, set_SystemID_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_SystemID_4, AssignFromStack_SystemID_4);


        }


        /// <summary>
        /// A redirected call to the getter. The only argument is the instance at __esp - 1, and the
        /// result goes back into that same slot, because __ret and ptr_of_this_method point to the
        /// same place. The call therefore takes one slot and leaves one.
        /// </summary>
        static StackObject* get_Name_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes turns the interpreter's stored value into the CLR type before the
            // cast, so the getter runs on a real SystemViewVO.
            AldaRix.GameLogic.SystemViewVO instance_of_this_method = (AldaRix.GameLogic.SystemViewVO)typeof(AldaRix.GameLogic.SystemViewVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed before PushObject reuses it for the result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Name;

            // PushObject writes the result into the slot that held the instance and returns the
            // pointer just past it, which becomes the new top of the stack.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed read: the int field comes back boxed as an object.
        /// </summary>
        static object get_SystemOpenId_0(ref object o)
        {
            return ((AldaRix.GameLogic.SystemViewVO)o).SystemOpenId;
        }

        /// <summary>
        /// Writes the int straight into the slot and tags it Integer. It returns the next free
        /// slot, so if __ret is slot 5, slot 6 comes back.
        /// </summary>
        static StackObject* CopyToStack_SystemOpenId_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((AldaRix.GameLogic.SystemViewVO)o).SystemOpenId;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// The (Int32) cast unboxes, so v must be a boxed int exactly. A boxed long, for example,
        /// throws InvalidCastException.
        /// </summary>
        static void set_SystemOpenId_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.SystemViewVO)o).SystemOpenId = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int from the slot's Value. This works only if the slot holds an Integer. The
        /// pointer comes back unchanged, because assigning leaves no new value on the stack.
        /// </summary>
        static StackObject* AssignFromStack_SystemOpenId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @SystemOpenId = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SystemViewVO)o).SystemOpenId = @SystemOpenId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same boxed read as SystemOpenId, for UIViewID.
        /// </summary>
        static object get_UIViewID_1(ref object o)
        {
            return ((AldaRix.GameLogic.SystemViewVO)o).UIViewID;
        }

        /// <summary>
        /// Same raw Integer write as SystemOpenId: one slot is filled and the pointer moves forward
        /// by one.
        /// </summary>
        static StackObject* CopyToStack_UIViewID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((AldaRix.GameLogic.SystemViewVO)o).UIViewID;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast; v must be a boxed int.
        /// </summary>
        static void set_UIViewID_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.SystemViewVO)o).UIViewID = (System.Int32)v;
        }

        /// <summary>
        /// Reads UIViewID from the Integer slot and leaves the stack pointer where it was.
        /// </summary>
        static StackObject* AssignFromStack_UIViewID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @UIViewID = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SystemViewVO)o).UIViewID = @UIViewID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the string reference; it can be null.
        /// </summary>
        static object get_NormalIconPath_2(ref object o)
        {
            return ((AldaRix.GameLogic.SystemViewVO)o).NormalIconPath;
        }

        /// <summary>
        /// A string is a reference type, so it cannot sit in Value. PushObject keeps the reference
        /// in __mStack, records its position in the slot, and returns the pointer past it.
        /// </summary>
        static StackObject* CopyToStack_NormalIconPath_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((AldaRix.GameLogic.SystemViewVO)o).NormalIconPath;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast lets null through, but a non-string v throws.
        /// </summary>
        static void set_NormalIconPath_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.SystemViewVO)o).NormalIconPath = (System.String)v;
        }

        /// <summary>
        /// A string argument lives in __mStack, so it is read through ToObject rather than from
        /// Value.
        /// </summary>
        static StackObject* AssignFromStack_NormalIconPath_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes changes the interpreter's object into the CLR string before the cast;
            // a null reference passes through the cast unchanged.
            System.String @NormalIconPath = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.SystemViewVO)o).NormalIconPath = @NormalIconPath;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same boxed read as NormalIconPath, for PressedIconPath.
        /// </summary>
        static object get_PressedIconPath_3(ref object o)
        {
            return ((AldaRix.GameLogic.SystemViewVO)o).PressedIconPath;
        }

        /// <summary>
        /// Pushes the reference through __mStack, just as CopyToStack_NormalIconPath_2 does.
        /// </summary>
        static StackObject* CopyToStack_PressedIconPath_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((AldaRix.GameLogic.SystemViewVO)o).PressedIconPath;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Cast to string; null is kept, any other type throws.
        /// </summary>
        static void set_PressedIconPath_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.SystemViewVO)o).PressedIconPath = (System.String)v;
        }

        /// <summary>
        /// Takes the string out of __mStack and returns the same pointer.
        /// </summary>
        static StackObject* AssignFromStack_PressedIconPath_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @PressedIconPath = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.SystemViewVO)o).PressedIconPath = @PressedIconPath;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of the int SystemID.
        /// </summary>
        static object get_SystemID_4(ref object o)
        {
            return ((AldaRix.GameLogic.SystemViewVO)o).SystemID;
        }

        /// <summary>
        /// Raw Integer write like SystemOpenId; the returned pointer is one past __ret.
        /// </summary>
        static StackObject* CopyToStack_SystemID_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((AldaRix.GameLogic.SystemViewVO)o).SystemID;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast; v must be a boxed int.
        /// </summary>
        static void set_SystemID_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.SystemViewVO)o).SystemID = (System.Int32)v;
        }

        /// <summary>
        /// Reads SystemID from the Integer slot's Value and does not move the stack pointer.
        /// </summary>
        static StackObject* AssignFromStack_SystemID_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @SystemID = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SystemViewVO)o).SystemID = @SystemID;
            return ptr_of_this_method;
        }
    }
}
