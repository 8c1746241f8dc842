/*
 * Gives interpreted code direct access to EquipForgeBuffVO: one instance property getter,
 * ImageText, and two instance fields, ImageType and Image. Register looks up each member on the
 * type and registers handlers with the AppDomain, and it must run before interpreted code uses
 * them. The property handler pops the object reference and pushes the property value in its place.
 * The field handlers either box and unbox values or copy them directly between the object and an
 * interpreter stack slot.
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
    unsafe class AldaRix_GameLogic_EquipForgeBuffVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.EquipForgeBuffVO);

            args = new Type[]{};
            // ImageText is a property, so its accessor method get_ImageText is what gets
            // redirected, and it is looked up with an empty parameter list.
            method = type.GetMethod("get_ImageText", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ImageText_0);

            var field = type.GetField("ImageType", flag);
            app.RegisterCLRFieldGetter(field, get_ImageType_0);
            app.RegisterCLRFieldSetter(field, set_ImageType_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ImageType_0, AssignFromStack_ImageType_0);
            field = type.GetField("Image", flag);
            app.RegisterCLRFieldGetter(field, get_Image_1);
            app.RegisterCLRFieldSetter(field, set_Image_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Image_1, AssignFromStack_Image_1);
        }

        static StackObject* get_ImageText_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The only slot consumed is the instance itself, so the property value replaces the
            // object reference at esp-1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The instance is fetched from the managed object list and converted with
            // CheckCLRTypes, and its slot is freed before the getter runs.
            AldaRix.GameLogic.EquipForgeBuffVO instance_of_this_method = (AldaRix.GameLogic.EquipForgeBuffVO)typeof(AldaRix.GameLogic.EquipForgeBuffVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ImageText;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static object get_ImageType_0(ref object o)
        {
            return ((AldaRix.GameLogic.EquipForgeBuffVO)o).ImageType;
        }

        /// <summary>
        /// ImageType is an Int32, so it is written inline: the slot is tagged Integer, the int goes
        /// into Value, and the next slot is returned. For example, an ImageType of 3 leaves __ret
        /// holding Integer 3 and returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_ImageType_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.EquipForgeBuffVO)o).ImageType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The unboxing cast requires v to be a boxed Int32; a boxed value of any other type
        /// throws.
        /// </summary>
        static void set_ImageType_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.EquipForgeBuffVO)o).ImageType = (System.Int32)v;
        }
        static StackObject* AssignFromStack_ImageType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int is taken straight from Value with no conversion and no Free, unlike the
            // string field below.
            System.Int32 @ImageType = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.EquipForgeBuffVO)o).ImageType = @ImageType;
            return ptr_of_this_method;
        }

        static object get_Image_1(ref object o)
        {
            return ((AldaRix.GameLogic.EquipForgeBuffVO)o).Image;
        }

        /// <summary>
        /// Image is a string, so PushObject keeps it in the managed object list rather than inline
        /// in the slot.
        /// </summary>
        static StackObject* CopyToStack_Image_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.EquipForgeBuffVO)o).Image;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_Image_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.EquipForgeBuffVO)o).Image = (System.String)v;
        }
        static StackObject* AssignFromStack_Image_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The string is converted through ToObject and CheckCLRTypes and assigned; the
            // returned pointer is the one passed in.
            System.String @Image = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.EquipForgeBuffVO)o).Image = @Image;
            return ptr_of_this_method;
        }
    }
}
