/*
 * Lets interpreted ILRuntime code use the host PetRelationVO type through direct delegates instead
 * of reflective invocation. Register looks up the parameterless Name getter and GetName_Language
 * and hands each to the AppDomain as a method redirection. It then gives each of five public
 * fields a boxed getter/setter pair plus a stack-level copy/assign pair. The redirection functions
 * pop the instance off the interpreter stack and push the call's result into that same slot. The
 * field functions either go through boxed objects or read and write StackObject slots directly.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using ILRuntime.Other;
using ILRuntime.CLR.Utils;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Stack;
using ILRuntime.Runtime;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Reflection;
namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_PetRelationVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on PetRelationVO itself, so
            // inherited members are not matched; Instance and Static together let one flag set
            // find either kind.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.PetRelationVO);
            // An empty argument-type array makes GetMethod pick the overload with no parameters,
            // which is the shape of a property getter such as get_Name.
            args = new Type[]{};
            method = type.GetMethod("get_Name", flag, null, args, null);
            // After this, interpreted calls to Name run get_Name_0 instead of invoking the CLR
            // getter reflectively.
            app.RegisterCLRMethodRedirection(method, get_Name_0);
            args = new Type[]{};
            method = type.GetMethod("GetName_Language", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetName_Language_1);

            // Each field gets two binding layers: the getter/setter pair works on values boxed as
            // object, while CopyToStack/AssignFromStack move values directly between the field and
            // interpreter stack slots.
            field = type.GetField("AttributeID", flag);
            app.RegisterCLRFieldGetter(field, get_AttributeID_0);
            app.RegisterCLRFieldSetter(field, set_AttributeID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_AttributeID_0, AssignFromStack_AttributeID_0);
            field = type.GetField("AttributeIncreaseP", flag);
            app.RegisterCLRFieldGetter(field, get_AttributeIncreaseP_1);
            app.RegisterCLRFieldSetter(field, set_AttributeIncreaseP_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_AttributeIncreaseP_1, AssignFromStack_AttributeIncreaseP_1);
            field = type.GetField("FairyID1", flag);
            app.RegisterCLRFieldGetter(field, get_FairyID1_2);
            app.RegisterCLRFieldSetter(field, set_FairyID1_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyID1_2, AssignFromStack_FairyID1_2);
            field = type.GetField("FairyID2", flag);
            app.RegisterCLRFieldGetter(field, get_FairyID2_3);
            app.RegisterCLRFieldSetter(field, set_FairyID2_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyID2_3, AssignFromStack_FairyID2_3);
            field = type.GetField("ZhanLi", flag);
            app.RegisterCLRFieldGetter(field, get_ZhanLi_4);
            app.RegisterCLRFieldSetter(field, set_ZhanLi_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhanLi_4, AssignFromStack_ZhanLi_4);


        }



        /// <summary>
        /// __esp points one past the stack top, so Minus(__esp, 1) is the only argument, the
        /// instance, and __ret is that same slot. The call consumes one slot and its result
        /// overwrites it: with the instance in slot 7, the result lands in slot 7 and the returned
        /// pointer is slot 8.
        /// </summary>
        static StackObject* get_Name_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject reads the managed object the slot refers to through __mStack, and
            // CheckCLRTypes adapts it to the CLR type before the cast, which throws if the object
            // is not a PetRelationVO.
            AldaRix.GameLogic.PetRelationVO instance_of_this_method = (AldaRix.GameLogic.PetRelationVO)typeof(AldaRix.GameLogic.PetRelationVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance is already held in a local, so its slot can be released before __ret
            // reuses the same position for the result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Name;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same shape as get_Name_0: one slot in (the instance), one slot out (the return value),
        /// so stack depth is unchanged across the call.
        /// </summary>
        static StackObject* GetName_Language_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.PetRelationVO instance_of_this_method = (AldaRix.GameLogic.PetRelationVO)typeof(AldaRix.GameLogic.PetRelationVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetName_Language();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// o is the instance as object; the array reference is returned as is, so callers share the
        /// host object's array rather than receiving a copy.
        /// </summary>
        static object get_AttributeID_0(ref object o)
        {
            return ((AldaRix.GameLogic.PetRelationVO)o).AttributeID;
        }

        /// <summary>
        /// The array is pushed as an object entry stored through __mStack, and the pointer to the
        /// slot after __ret is returned.
        /// </summary>
        static StackObject* CopyToStack_AttributeID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PetRelationVO)o).AttributeID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v assigns null; a boxed value of any other type makes the cast throw.
        /// </summary>
        static void set_AttributeID_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.PetRelationVO)o).AttributeID = (System.Int32[])v;
        }

        /// <summary>
        /// Unlike the method redirections, nothing is freed here and ptr_of_this_method is returned
        /// unchanged.
        /// </summary>
        static StackObject* AssignFromStack_AttributeID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32[] @AttributeID = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.PetRelationVO)o).AttributeID = @AttributeID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Mirrors the AttributeID bindings, but for a float array.
        /// </summary>
        static object get_AttributeIncreaseP_1(ref object o)
        {
            return ((AldaRix.GameLogic.PetRelationVO)o).AttributeIncreaseP;
        }

        static StackObject* CopyToStack_AttributeIncreaseP_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PetRelationVO)o).AttributeIncreaseP;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_AttributeIncreaseP_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.PetRelationVO)o).AttributeIncreaseP = (System.Single[])v;
        }

        static StackObject* AssignFromStack_AttributeIncreaseP_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single[] @AttributeIncreaseP = (System.Single[])typeof(System.Single[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.PetRelationVO)o).AttributeIncreaseP = @AttributeIncreaseP;
            return ptr_of_this_method;
        }

        static object get_FairyID1_2(ref object o)
        {
            return ((AldaRix.GameLogic.PetRelationVO)o).FairyID1;
        }

        /// <summary>
        /// Value-type fast path: the int is written straight into the slot as ObjectTypes.Integer,
        /// with no boxing and no __mStack entry, and __ret + 1 is the next free slot. For example,
        /// FairyID1 = 42 leaves ObjectType Integer and Value 42.
        /// </summary>
        static StackObject* CopyToStack_FairyID1_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PetRelationVO)o).FairyID1;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs v to be a boxed Int32 exactly; a boxed long or a null throws.
        /// </summary>
        static void set_FairyID1_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.PetRelationVO)o).FairyID1 = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FairyID1_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int is read straight from the slot's Value with no ToObject or type check, so
            // the slot is expected to hold an Integer entry.
            System.Int32 @FairyID1 = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.PetRelationVO)o).FairyID1 = @FairyID1;
            return ptr_of_this_method;
        }

        static object get_FairyID2_3(ref object o)
        {
            return ((AldaRix.GameLogic.PetRelationVO)o).FairyID2;
        }

        /// <summary>
        /// Same direct Integer write as CopyToStack_FairyID1_2, applied to FairyID2.
        /// </summary>
        static StackObject* CopyToStack_FairyID2_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PetRelationVO)o).FairyID2;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_FairyID2_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.PetRelationVO)o).FairyID2 = (System.Int32)v;
        }

        static StackObject* AssignFromStack_FairyID2_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @FairyID2 = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.PetRelationVO)o).FairyID2 = @FairyID2;
            return ptr_of_this_method;
        }

        static object get_ZhanLi_4(ref object o)
        {
            return ((AldaRix.GameLogic.PetRelationVO)o).ZhanLi;
        }

        /// <summary>
        /// ZhanLi is an int array, so it goes through PushObject like AttributeID rather than
        /// taking the Integer fast path used for the scalar FairyID fields.
        /// </summary>
        static StackObject* CopyToStack_ZhanLi_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PetRelationVO)o).ZhanLi;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ZhanLi_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.PetRelationVO)o).ZhanLi = (System.Int32[])v;
        }

        static StackObject* AssignFromStack_ZhanLi_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes the same ToObject and CheckCLRTypes path as AttributeID; the cast throws if
            // the slot's object is not an int array.
            System.Int32[] @ZhanLi = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.PetRelationVO)o).ZhanLi = @ZhanLi;
            return ptr_of_this_method;
        }



    }
}
