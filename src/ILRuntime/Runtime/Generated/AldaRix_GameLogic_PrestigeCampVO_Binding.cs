/*
 * Exposes the host type PrestigeCampVO to interpreted script code. Register redirects the instance
 * property getter Name and the static GetName(int) to wrappers that work directly on the
 * interpreter stack. It also binds seven public fields: six strings and ThroneOpenTyp, an int.
 * Each field gets a boxed getter and setter, plus a CopyToStack and AssignFromStack pair that move
 * the value between the field and a stack slot. Every handler casts its object argument to
 * PrestigeCampVO, so passing any other type throws an InvalidCastException.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_PrestigeCampVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Instance is included because Name and all bound fields are instance members; Static
            // covers GetName.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            // field is reused for each of the seven fields in turn, so each registration must use
            // the FieldInfo fetched just before it.
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.PrestigeCampVO);
            args = new Type[]{};
            // The Name property's getter is looked up as the method get_Name; the empty Type[]
            // selects the overload with no parameters.
            method = type.GetMethod("get_Name", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Name_0);
            args = new Type[]{typeof(System.Int32)};
            // GetName is static and takes one int, which is matched by the exact parameter list.
            method = type.GetMethod("GetName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetName_1);

            // Each field gets four handlers in the same pattern, and the numeric suffix differs
            // per field.
            field = type.GetField("ShowImage", flag);
            app.RegisterCLRFieldGetter(field, get_ShowImage_0);
            app.RegisterCLRFieldSetter(field, set_ShowImage_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowImage_0, AssignFromStack_ShowImage_0);
            field = type.GetField("Image", flag);
            app.RegisterCLRFieldGetter(field, get_Image_1);
            app.RegisterCLRFieldSetter(field, set_Image_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Image_1, AssignFromStack_Image_1);
            field = type.GetField("AttributeBottomImage", flag);
            app.RegisterCLRFieldGetter(field, get_AttributeBottomImage_2);
            app.RegisterCLRFieldSetter(field, set_AttributeBottomImage_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_AttributeBottomImage_2, AssignFromStack_AttributeBottomImage_2);
            field = type.GetField("TaskImage", flag);
            app.RegisterCLRFieldGetter(field, get_TaskImage_3);
            app.RegisterCLRFieldSetter(field, set_TaskImage_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_TaskImage_3, AssignFromStack_TaskImage_3);
            // ThroneOpenTyp is the only int field, which is why its stack handlers below write and
            // read the slot's Value directly.
            field = type.GetField("ThroneOpenTyp", flag);
            app.RegisterCLRFieldGetter(field, get_ThroneOpenTyp_4);
            app.RegisterCLRFieldSetter(field, set_ThroneOpenTyp_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_ThroneOpenTyp_4, AssignFromStack_ThroneOpenTyp_4);
            field = type.GetField("ThroneOpenLevel", flag);
            app.RegisterCLRFieldGetter(field, get_ThroneOpenLevel_5);
            app.RegisterCLRFieldSetter(field, set_ThroneOpenLevel_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_ThroneOpenLevel_5, AssignFromStack_ThroneOpenLevel_5);
            // SpecialImage is registered last; the suffix 6 ties its four handlers together.
            field = type.GetField("SpecialImage", flag);
            app.RegisterCLRFieldGetter(field, get_SpecialImage_6);
            app.RegisterCLRFieldSetter(field, set_SpecialImage_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_SpecialImage_6, AssignFromStack_SpecialImage_6);


        }

        static StackObject* get_Name_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // For an instance getter the only stack entry is the instance itself, so the result
            // replaces it at __esp - 1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The instance is an object reference, so it is fetched through the managed stack and
            // cast to PrestigeCampVO via CheckCLRTypes.
            AldaRix.GameLogic.PrestigeCampVO instance_of_this_method = (AldaRix.GameLogic.PrestigeCampVO)typeof(AldaRix.GameLogic.PrestigeCampVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed once the instance is held in a local; the pushed result then
            // overwrites it.
            __intp.Free(ptr_of_this_method);

            // Name is read through the property on the resolved instance; a null instance throws a
            // NullReferenceException here.
            var result_of_this_method = instance_of_this_method.Name;

            // PushObject writes the result at __ret and returns the stack pointer the interpreter
            // continues from.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetName_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // One int argument is consumed, so the result lands in its slot at __esp - 1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The camp id is inline in the slot's Value, and as an int it needs no free.
            System.Int32 @camp = ptr_of_this_method->Value;

            // GetName is called statically, so no instance slot is read or freed.
            var result_of_this_method = AldaRix.GameLogic.PrestigeCampVO.GetName(@camp);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// The boxed getter returns the string field as object.
        /// </summary>
        static object get_ShowImage_0(ref object o)
        {
            return ((AldaRix.GameLogic.PrestigeCampVO)o).ShowImage;
        }
        /// <summary>
        /// Pushes the field's string onto the interpreter stack at __ret and returns the pointer
        /// that PushObject gives back.
        /// </summary>
        static StackObject* CopyToStack_ShowImage_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PrestigeCampVO)o).ShowImage;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The boxed setter needs v to be a string or null; any other type makes the cast throw.
        /// </summary>
        static void set_ShowImage_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.PrestigeCampVO)o).ShowImage = (System.String)v;
        }
        static StackObject* AssignFromStack_ShowImage_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot holds a reference, so it is resolved from the managed stack and checked
            // against string before the field is set. The slot pointer is returned unchanged.
            System.String @ShowImage = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.PrestigeCampVO)o).ShowImage = @ShowImage;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Image, AttributeBottomImage, TaskImage and SpecialImage follow the same four-handler
        /// pattern as ShowImage.
        /// </summary>
        static object get_Image_1(ref object o)
        {
            return ((AldaRix.GameLogic.PrestigeCampVO)o).Image;
        }
        static StackObject* CopyToStack_Image_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PrestigeCampVO)o).Image;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_Image_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.PrestigeCampVO)o).Image = (System.String)v;
        }
        static StackObject* AssignFromStack_Image_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @Image = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.PrestigeCampVO)o).Image = @Image;
            return ptr_of_this_method;
        }
        static object get_AttributeBottomImage_2(ref object o)
        {
            return ((AldaRix.GameLogic.PrestigeCampVO)o).AttributeBottomImage;
        }
        static StackObject* CopyToStack_AttributeBottomImage_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PrestigeCampVO)o).AttributeBottomImage;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_AttributeBottomImage_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.PrestigeCampVO)o).AttributeBottomImage = (System.String)v;
        }
        static StackObject* AssignFromStack_AttributeBottomImage_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @AttributeBottomImage = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.PrestigeCampVO)o).AttributeBottomImage = @AttributeBottomImage;
            return ptr_of_this_method;
        }
        static object get_TaskImage_3(ref object o)
        {
            return ((AldaRix.GameLogic.PrestigeCampVO)o).TaskImage;
        }
        static StackObject* CopyToStack_TaskImage_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PrestigeCampVO)o).TaskImage;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_TaskImage_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.PrestigeCampVO)o).TaskImage = (System.String)v;
        }
        static StackObject* AssignFromStack_TaskImage_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @TaskImage = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.PrestigeCampVO)o).TaskImage = @TaskImage;
            return ptr_of_this_method;
        }
        static object get_ThroneOpenTyp_4(ref object o)
        {
            return ((AldaRix.GameLogic.PrestigeCampVO)o).ThroneOpenTyp;
        }
        /// <summary>
        /// Unlike the string fields, the int is written inline: ObjectType is set to Integer and
        /// Value holds the number (a field value of 3 gives Value 3). __ret + 1 is then returned as
        /// the next free slot.
        /// </summary>
        static StackObject* CopyToStack_ThroneOpenTyp_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PrestigeCampVO)o).ThroneOpenTyp;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must box exactly an int; unboxing any other numeric type, such as a boxed long,
        /// throws.
        /// </summary>
        static void set_ThroneOpenTyp_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.PrestigeCampVO)o).ThroneOpenTyp = (System.Int32)v;
        }
        static StackObject* AssignFromStack_ThroneOpenTyp_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int is read directly from the slot's Value, with no managed-stack lookup.
            System.Int32 @ThroneOpenTyp = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.PrestigeCampVO)o).ThroneOpenTyp = @ThroneOpenTyp;
            return ptr_of_this_method;
        }
        /// <summary>
        /// The boxed getter returns a boxed Int32, so callers must unbox it as int.
        /// </summary>
        static object get_ThroneOpenLevel_5(ref object o)
        {
            return ((AldaRix.GameLogic.PrestigeCampVO)o).ThroneOpenLevel;
        }
        /// <summary>
        /// ThroneOpenLevel is a string field, so it goes through PushObject rather than the inline
        /// int path used for ThroneOpenTyp.
        /// </summary>
        static StackObject* CopyToStack_ThroneOpenLevel_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PrestigeCampVO)o).ThroneOpenLevel;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The cast here is to string, so a boxed int passed for ThroneOpenLevel would throw.
        /// </summary>
        static void set_ThroneOpenLevel_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.PrestigeCampVO)o).ThroneOpenLevel = (System.String)v;
        }
        static StackObject* AssignFromStack_ThroneOpenLevel_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same reference resolution and string check as the other string fields.
            System.String @ThroneOpenLevel = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.PrestigeCampVO)o).ThroneOpenLevel = @ThroneOpenLevel;
            return ptr_of_this_method;
        }
        static object get_SpecialImage_6(ref object o)
        {
            return ((AldaRix.GameLogic.PrestigeCampVO)o).SpecialImage;
        }
        static StackObject* CopyToStack_SpecialImage_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PrestigeCampVO)o).SpecialImage;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_SpecialImage_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.PrestigeCampVO)o).SpecialImage = (System.String)v;
        }
        /// <summary>
        /// Returns ptr_of_this_method unchanged, as every AssignFromStack handler here does.
        /// </summary>
        static StackObject* AssignFromStack_SpecialImage_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @SpecialImage = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.PrestigeCampVO)o).SpecialImage = @SpecialImage;
            return ptr_of_this_method;
        }




    }
}
