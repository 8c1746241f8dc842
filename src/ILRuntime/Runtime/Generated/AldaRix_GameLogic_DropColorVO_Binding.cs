/*
 * Binds the host type AldaRix.GameLogic.DropColorVO into the ILRuntime interpreter so that
 * interpreted code can call its methods and read or write its string fields through direct
 * delegates instead of reflection. Register runs once against an AppDomain. It looks up each
 * member by name and hands the AppDomain a handler for it: eight method redirections, and four
 * handlers for each of the seventeen fields. Every method handler reads its single stack argument
 * just below __esp, calls the real member and writes the result back into that same slot. The
 * field handlers either move boxed objects or work directly on interpreter stack slots.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Generated;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Has only static members. The numeric suffix on each handler matches its position in
    /// Register, with methods counted from 0 to 7 and fields counted separately from 0 to 16.
    /// </summary>
    unsafe class AldaRix_GameLogic_DropColorVO_Binding
    {
        /// <summary>
        /// Registers handlers on the given AppDomain. Each lookup reuses the shared method, field
        /// and args locals, overwriting them before every registration, so the order of these
        /// statements within a group matters.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to members declared on DropColorVO itself, so a
            // member inherited from a base type would not be found. Static and Instance together
            // let one flag set locate both the static GetVO family and the instance accessor
            // get_Quality.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            // All lookups below are made on this one type, so renaming a member on DropColorVO
            // breaks the matching string here.
            Type type = typeof(AldaRix.GameLogic.DropColorVO);
            // The args array selects the overload by exact parameter types. GetVO and six of the
            // other methods are looked up with a single Int32 parameter.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetVO", flag, null, args, null);
            // Redirection replaces the interpreter's normal call path for this method with
            // GetVO_0, which does the stack work itself.
            app.RegisterCLRMethodRedirection(method, GetVO_0);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetQualityName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetQualityName_1);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetRichTextColorKey", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetRichTextColorKey_2);
            // An empty type array matches a parameterless method. The lookup uses the
            // compiler-emitted accessor name get_Quality, because a C# property getter is a method
            // with that name.
            args = new Type[]{};
            // Quality is the only instance method bound here. Its handler, get_Quality_3, must
            // therefore read and free the target object instead of an int.
            method = type.GetMethod("get_Quality", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Quality_3);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetFontColorValue", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetFontColorValue_4);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetPetQualityImage", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetPetQualityImage_5);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetPetCategoryImage", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetPetCategoryImage_6);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetPetConditionImage", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetPetConditionImage_7);

            // Field lookups use the same flags. The setters below cast to System.String, so every
            // bound field is handled as a string.
            field = type.GetField("TextColor", flag);
            // The getter and setter pair move the value as a boxed object, given the owning
            // instance by reference.
            app.RegisterCLRFieldGetter(field, get_TextColor_0);
            app.RegisterCLRFieldSetter(field, set_TextColor_0);
            // The binding pair copies the field straight onto the interpreter stack, or assigns it
            // from a stack slot, without going through a boxed object first.
            app.RegisterCLRFieldBinding(field, CopyToStack_TextColor_0, AssignFromStack_TextColor_0);
            field = type.GetField("FontColor", flag);
            app.RegisterCLRFieldGetter(field, get_FontColor_1);
            app.RegisterCLRFieldSetter(field, set_FontColor_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_FontColor_1, AssignFromStack_FontColor_1);
            field = type.GetField("DropColor", flag);
            app.RegisterCLRFieldGetter(field, get_DropColor_2);
            app.RegisterCLRFieldSetter(field, set_DropColor_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_DropColor_2, AssignFromStack_DropColor_2);
            field = type.GetField("IconSquareImage", flag);
            app.RegisterCLRFieldGetter(field, get_IconSquareImage_3);
            app.RegisterCLRFieldSetter(field, set_IconSquareImage_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_IconSquareImage_3, AssignFromStack_IconSquareImage_3);
            field = type.GetField("StoreImage", flag);
            app.RegisterCLRFieldGetter(field, get_StoreImage_4);
            app.RegisterCLRFieldSetter(field, set_StoreImage_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_StoreImage_4, AssignFromStack_StoreImage_4);
            field = type.GetField("IconCricleImage", flag);
            app.RegisterCLRFieldGetter(field, get_IconCricleImage_5);
            app.RegisterCLRFieldSetter(field, set_IconCricleImage_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_IconCricleImage_5, AssignFromStack_IconCricleImage_5);
            field = type.GetField("FairySkillDi", flag);
            app.RegisterCLRFieldGetter(field, get_FairySkillDi_6);
            app.RegisterCLRFieldSetter(field, set_FairySkillDi_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairySkillDi_6, AssignFromStack_FairySkillDi_6);
            field = type.GetField("FairySkillTipsTopImage", flag);
            app.RegisterCLRFieldGetter(field, get_FairySkillTipsTopImage_7);
            app.RegisterCLRFieldSetter(field, set_FairySkillTipsTopImage_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairySkillTipsTopImage_7, AssignFromStack_FairySkillTipsTopImage_7);
            field = type.GetField("LoginReward_Image", flag);
            app.RegisterCLRFieldGetter(field, get_LoginReward_Image_8);
            app.RegisterCLRFieldSetter(field, set_LoginReward_Image_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_LoginReward_Image_8, AssignFromStack_LoginReward_Image_8);
            // The field name TipsImahe is used exactly as declared. Correcting the spelling here
            // without changing it on DropColorVO would make GetField find no field.
            field = type.GetField("TipsImahe", flag);
            app.RegisterCLRFieldGetter(field, get_TipsImahe_9);
            app.RegisterCLRFieldSetter(field, set_TipsImahe_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_TipsImahe_9, AssignFromStack_TipsImahe_9);
            field = type.GetField("FashionStoreImage", flag);
            app.RegisterCLRFieldGetter(field, get_FashionStoreImage_10);
            app.RegisterCLRFieldSetter(field, set_FashionStoreImage_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_FashionStoreImage_10, AssignFromStack_FashionStoreImage_10);
            field = type.GetField("Lottery_Fairy_Effect", flag);
            app.RegisterCLRFieldGetter(field, get_Lottery_Fairy_Effect_11);
            app.RegisterCLRFieldSetter(field, set_Lottery_Fairy_Effect_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_Lottery_Fairy_Effect_11, AssignFromStack_Lottery_Fairy_Effect_11);
            field = type.GetField("Lottery_Goods_Effect", flag);
            app.RegisterCLRFieldGetter(field, get_Lottery_Goods_Effect_12);
            app.RegisterCLRFieldSetter(field, set_Lottery_Goods_Effect_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_Lottery_Goods_Effect_12, AssignFromStack_Lottery_Goods_Effect_12);
            field = type.GetField("FairyQualityImage2", flag);
            app.RegisterCLRFieldGetter(field, get_FairyQualityImage2_13);
            app.RegisterCLRFieldSetter(field, set_FairyQualityImage2_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyQualityImage2_13, AssignFromStack_FairyQualityImage2_13);
            field = type.GetField("FairyQuality", flag);
            app.RegisterCLRFieldGetter(field, get_FairyQuality_14);
            app.RegisterCLRFieldSetter(field, set_FairyQuality_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyQuality_14, AssignFromStack_FairyQuality_14);
            field = type.GetField("FairyQualityDi", flag);
            app.RegisterCLRFieldGetter(field, get_FairyQualityDi_15);
            app.RegisterCLRFieldSetter(field, set_FairyQualityDi_15);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyQualityDi_15, AssignFromStack_FairyQualityDi_15);
            field = type.GetField("Equip_EffectSquare", flag);
            app.RegisterCLRFieldGetter(field, get_Equip_EffectSquare_16);
            app.RegisterCLRFieldSetter(field, set_Equip_EffectSquare_16);
            // This is the last of the seventeen field registrations. Its handlers carry suffix 16.
            app.RegisterCLRFieldBinding(field, CopyToStack_Equip_EffectSquare_16, AssignFromStack_Equip_EffectSquare_16);


        }


        /// <summary>
        /// Handles an interpreted call to the static DropColorVO.GetVO(int).
        /// </summary>
        static StackObject* GetVO_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The return slot is __esp minus the argument count. With one int argument that slot
            // is __esp - 1, the same slot the argument occupies, so the result overwrites the
            // argument.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A primitive int sits inline in the slot's Value, so nothing is looked up in __mStack
            // and nothing needs freeing before the slot is reused.
            System.Int32 @idx = ptr_of_this_method->Value;

            // The call goes straight to the host method. Any exception it throws passes out of
            // this handler unchanged.
            var result_of_this_method = AldaRix.GameLogic.DropColorVO.GetVO(@idx);

            // PushObject stores the result in the reused slot and returns the stack pointer that
            // the interpreter continues from.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Has the same one-int shape as GetVO_0. The int is read from __esp - 1, passed as idx,
        /// and the result replaces it in that slot.
        /// </summary>
        static StackObject* GetQualityName_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @idx = ptr_of_this_method->Value;

            // The result type is whatever GetQualityName returns. PushObject picks the storage for
            // it, so this handler does not change if that type does.
            var result_of_this_method = AldaRix.GameLogic.DropColorVO.GetQualityName(@idx);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Forwards a quality int to the static GetRichTextColorKey and returns its result in the
        /// argument's slot.
        /// </summary>
        static StackObject* GetRichTextColorKey_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 quality = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.DropColorVO.GetRichTextColorKey(quality);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handles reads of the instance property Quality. The only stack entry is the target
        /// object, so __esp - 1 holds this, and that slot also receives the result.
        /// </summary>
        static StackObject* get_Quality_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes turns the stack entry into a CLR object before the cast. A wrong type
            // makes the cast throw. A null passes the cast, and reading Quality on the next step
            // then throws NullReferenceException.
            AldaRix.GameLogic.DropColorVO instance_of_this_method = (AldaRix.GameLogic.DropColorVO)typeof(AldaRix.GameLogic.DropColorVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed once the instance has been read into a local. The instance stays
            // reachable through that local, and the freed slot is then overwritten by the result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Quality;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Forwards a quality int to the static GetFontColorValue. As with the other int methods,
        /// the argument needs no freeing.
        /// </summary>
        static StackObject* GetFontColorValue_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 quality = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.DropColorVO.GetFontColorValue(quality);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Takes a quality int and returns GetPetQualityImage's result in the argument's slot.
        /// </summary>
        static StackObject* GetPetQualityImage_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 quality = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.DropColorVO.GetPetQualityImage(quality);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Takes a quality int and returns GetPetCategoryImage's result in the argument's slot.
        /// </summary>
        static StackObject* GetPetCategoryImage_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 quality = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.DropColorVO.GetPetCategoryImage(quality);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The argument is named index rather than quality here. It is still one Int32, read and
        /// passed unchanged to GetPetConditionImage.
        /// </summary>
        static StackObject* GetPetConditionImage_7(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 index = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.DropColorVO.GetPetConditionImage(index);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed read of TextColor. o must hold a DropColorVO, or the cast throws
        /// InvalidCastException.
        /// </summary>
        static object get_TextColor_0(ref object o)
        {
            return ((AldaRix.GameLogic.DropColorVO)o).TextColor;
        }

        /// <summary>
        /// Reads TextColor and pushes it into the caller's __ret slot directly. The return value is
        /// the stack pointer after that push.
        /// </summary>
        static StackObject* CopyToStack_TextColor_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DropColorVO)o).TextColor;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v is stored as null. Any non-string v makes the cast throw before the field
        /// changes.
        /// </summary>
        static void set_TextColor_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.DropColorVO)o).TextColor = (System.String)v;
        }

        /// <summary>
        /// Converts the stack entry at ptr_of_this_method to a string and stores it in the field. A
        /// null entry stores null, and a non-string entry fails the cast.
        /// </summary>
        static StackObject* AssignFromStack_TextColor_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @TextColor = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.DropColorVO)o).TextColor = @TextColor;
            // The same pointer is returned. The slot is neither freed nor moved here.
            return ptr_of_this_method;
        }

        /// <summary>
        /// The FontColor handlers carry suffix 1 because FontColor is registered second.
        /// </summary>
        static object get_FontColor_1(ref object o)
        {
            return ((AldaRix.GameLogic.DropColorVO)o).FontColor;
        }

        static StackObject* CopyToStack_FontColor_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DropColorVO)o).FontColor;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The field is written through the cast expression. C# only allows that when DropColorVO
        /// is a reference type, so the write lands on the shared instance and o itself is not
        /// replaced.
        /// </summary>
        static void set_FontColor_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.DropColorVO)o).FontColor = (System.String)v;
        }

        /// <summary>
        /// Mirrors the TextColor assignment. CheckCLRTypes runs on the raw stack entry before the
        /// string cast.
        /// </summary>
        static StackObject* AssignFromStack_FontColor_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @FontColor = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.DropColorVO)o).FontColor = @FontColor;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The DropColor getter, suffix 2, returns the current string reference held by the
        /// instance.
        /// </summary>
        static object get_DropColor_2(ref object o)
        {
            return ((AldaRix.GameLogic.DropColorVO)o).DropColor;
        }

        static StackObject* CopyToStack_DropColor_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DropColorVO)o).DropColor;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_DropColor_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.DropColorVO)o).DropColor = (System.String)v;
        }

        /// <summary>
        /// Assigns DropColor from the stack slot and returns the slot pointer unchanged, as in the
        /// other assign handlers.
        /// </summary>
        static StackObject* AssignFromStack_DropColor_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @DropColor = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.DropColorVO)o).DropColor = @DropColor;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The IconSquareImage getter, suffix 3. A cast failure on o surfaces as
        /// InvalidCastException to the interpreted caller.
        /// </summary>
        static object get_IconSquareImage_3(ref object o)
        {
            return ((AldaRix.GameLogic.DropColorVO)o).IconSquareImage;
        }

        static StackObject* CopyToStack_IconSquareImage_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DropColorVO)o).IconSquareImage;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_IconSquareImage_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.DropColorVO)o).IconSquareImage = (System.String)v;
        }

        /// <summary>
        /// Converts the stack value to string and assigns IconSquareImage. The value is not checked
        /// for null or emptiness.
        /// </summary>
        static StackObject* AssignFromStack_IconSquareImage_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @IconSquareImage = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.DropColorVO)o).IconSquareImage = @IconSquareImage;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The StoreImage getter, suffix 4.
        /// </summary>
        static object get_StoreImage_4(ref object o)
        {
            return ((AldaRix.GameLogic.DropColorVO)o).StoreImage;
        }

        static StackObject* CopyToStack_StoreImage_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DropColorVO)o).StoreImage;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_StoreImage_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.DropColorVO)o).StoreImage = (System.String)v;
        }

        /// <summary>
        /// Assigns StoreImage from the stack. A null stack entry leaves the field null.
        /// </summary>
        static StackObject* AssignFromStack_StoreImage_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @StoreImage = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.DropColorVO)o).StoreImage = @StoreImage;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Uses the field name IconCricleImage exactly as declared, with suffix 5.
        /// </summary>
        static object get_IconCricleImage_5(ref object o)
        {
            return ((AldaRix.GameLogic.DropColorVO)o).IconCricleImage;
        }

        static StackObject* CopyToStack_IconCricleImage_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DropColorVO)o).IconCricleImage;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_IconCricleImage_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.DropColorVO)o).IconCricleImage = (System.String)v;
        }

        /// <summary>
        /// The assigned name must match the declared field IconCricleImage, or this handler will
        /// not compile.
        /// </summary>
        static StackObject* AssignFromStack_IconCricleImage_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @IconCricleImage = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.DropColorVO)o).IconCricleImage = @IconCricleImage;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The FairySkillDi getter, suffix 6, returns the field directly with no conversion.
        /// </summary>
        static object get_FairySkillDi_6(ref object o)
        {
            return ((AldaRix.GameLogic.DropColorVO)o).FairySkillDi;
        }

        static StackObject* CopyToStack_FairySkillDi_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DropColorVO)o).FairySkillDi;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_FairySkillDi_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.DropColorVO)o).FairySkillDi = (System.String)v;
        }

        /// <summary>
        /// Assigns FairySkillDi from the stack slot after the string conversion.
        /// </summary>
        static StackObject* AssignFromStack_FairySkillDi_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @FairySkillDi = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.DropColorVO)o).FairySkillDi = @FairySkillDi;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The FairySkillTipsTopImage getter, suffix 7.
        /// </summary>
        static object get_FairySkillTipsTopImage_7(ref object o)
        {
            return ((AldaRix.GameLogic.DropColorVO)o).FairySkillTipsTopImage;
        }

        static StackObject* CopyToStack_FairySkillTipsTopImage_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DropColorVO)o).FairySkillTipsTopImage;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_FairySkillTipsTopImage_7(ref object o, object v)
        {
            ((AldaRix.GameLogic.DropColorVO)o).FairySkillTipsTopImage = (System.String)v;
        }

        /// <summary>
        /// Assigns FairySkillTipsTopImage. The returned pointer is the one passed in.
        /// </summary>
        static StackObject* AssignFromStack_FairySkillTipsTopImage_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @FairySkillTipsTopImage = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.DropColorVO)o).FairySkillTipsTopImage = @FairySkillTipsTopImage;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The LoginReward_Image getter, suffix 8. The underscore is part of the declared field
        /// name.
        /// </summary>
        static object get_LoginReward_Image_8(ref object o)
        {
            return ((AldaRix.GameLogic.DropColorVO)o).LoginReward_Image;
        }

        static StackObject* CopyToStack_LoginReward_Image_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DropColorVO)o).LoginReward_Image;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_LoginReward_Image_8(ref object o, object v)
        {
            ((AldaRix.GameLogic.DropColorVO)o).LoginReward_Image = (System.String)v;
        }

        /// <summary>
        /// Assigns LoginReward_Image from the stack after CheckCLRTypes.
        /// </summary>
        static StackObject* AssignFromStack_LoginReward_Image_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @LoginReward_Image = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.DropColorVO)o).LoginReward_Image = @LoginReward_Image;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The TipsImahe getter, suffix 9, reads the field under its declared spelling.
        /// </summary>
        static object get_TipsImahe_9(ref object o)
        {
            return ((AldaRix.GameLogic.DropColorVO)o).TipsImahe;
        }

        static StackObject* CopyToStack_TipsImahe_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DropColorVO)o).TipsImahe;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_TipsImahe_9(ref object o, object v)
        {
            ((AldaRix.GameLogic.DropColorVO)o).TipsImahe = (System.String)v;
        }

        /// <summary>
        /// Assigns TipsImahe. This must use the same spelling as the GetField lookup in Register.
        /// </summary>
        static StackObject* AssignFromStack_TipsImahe_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @TipsImahe = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.DropColorVO)o).TipsImahe = @TipsImahe;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The FashionStoreImage getter, suffix 10.
        /// </summary>
        static object get_FashionStoreImage_10(ref object o)
        {
            return ((AldaRix.GameLogic.DropColorVO)o).FashionStoreImage;
        }

        static StackObject* CopyToStack_FashionStoreImage_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DropColorVO)o).FashionStoreImage;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_FashionStoreImage_10(ref object o, object v)
        {
            ((AldaRix.GameLogic.DropColorVO)o).FashionStoreImage = (System.String)v;
        }

        /// <summary>
        /// Assigns FashionStoreImage from the stack slot after the string conversion.
        /// </summary>
        static StackObject* AssignFromStack_FashionStoreImage_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @FashionStoreImage = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.DropColorVO)o).FashionStoreImage = @FashionStoreImage;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The Lottery_Fairy_Effect getter, suffix 11.
        /// </summary>
        static object get_Lottery_Fairy_Effect_11(ref object o)
        {
            return ((AldaRix.GameLogic.DropColorVO)o).Lottery_Fairy_Effect;
        }

        static StackObject* CopyToStack_Lottery_Fairy_Effect_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DropColorVO)o).Lottery_Fairy_Effect;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Lottery_Fairy_Effect_11(ref object o, object v)
        {
            ((AldaRix.GameLogic.DropColorVO)o).Lottery_Fairy_Effect = (System.String)v;
        }

        /// <summary>
        /// Assigns Lottery_Fairy_Effect. A non-string stack value throws before the field changes.
        /// </summary>
        static StackObject* AssignFromStack_Lottery_Fairy_Effect_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @Lottery_Fairy_Effect = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.DropColorVO)o).Lottery_Fairy_Effect = @Lottery_Fairy_Effect;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The Lottery_Goods_Effect getter, suffix 12.
        /// </summary>
        static object get_Lottery_Goods_Effect_12(ref object o)
        {
            return ((AldaRix.GameLogic.DropColorVO)o).Lottery_Goods_Effect;
        }

        static StackObject* CopyToStack_Lottery_Goods_Effect_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DropColorVO)o).Lottery_Goods_Effect;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Lottery_Goods_Effect_12(ref object o, object v)
        {
            ((AldaRix.GameLogic.DropColorVO)o).Lottery_Goods_Effect = (System.String)v;
        }

        /// <summary>
        /// Assigns Lottery_Goods_Effect from the stack after the string conversion.
        /// </summary>
        static StackObject* AssignFromStack_Lottery_Goods_Effect_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @Lottery_Goods_Effect = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.DropColorVO)o).Lottery_Goods_Effect = @Lottery_Goods_Effect;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The FairyQualityImage2 getter, suffix 13. The trailing 2 is part of the field name, not
        /// a handler index.
        /// </summary>
        static object get_FairyQualityImage2_13(ref object o)
        {
            return ((AldaRix.GameLogic.DropColorVO)o).FairyQualityImage2;
        }

        static StackObject* CopyToStack_FairyQualityImage2_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DropColorVO)o).FairyQualityImage2;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_FairyQualityImage2_13(ref object o, object v)
        {
            ((AldaRix.GameLogic.DropColorVO)o).FairyQualityImage2 = (System.String)v;
        }

        /// <summary>
        /// Assigns FairyQualityImage2 from the stack slot.
        /// </summary>
        static StackObject* AssignFromStack_FairyQualityImage2_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @FairyQualityImage2 = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.DropColorVO)o).FairyQualityImage2 = @FairyQualityImage2;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The FairyQuality getter, suffix 14. It is a string field, separate from the Quality
        /// property handled by get_Quality_3.
        /// </summary>
        static object get_FairyQuality_14(ref object o)
        {
            return ((AldaRix.GameLogic.DropColorVO)o).FairyQuality;
        }

        static StackObject* CopyToStack_FairyQuality_14(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DropColorVO)o).FairyQuality;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_FairyQuality_14(ref object o, object v)
        {
            ((AldaRix.GameLogic.DropColorVO)o).FairyQuality = (System.String)v;
        }

        /// <summary>
        /// Assigns FairyQuality. The Quality property read by get_Quality_3 is not touched here.
        /// </summary>
        static StackObject* AssignFromStack_FairyQuality_14(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @FairyQuality = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.DropColorVO)o).FairyQuality = @FairyQuality;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The FairyQualityDi getter, suffix 15.
        /// </summary>
        static object get_FairyQualityDi_15(ref object o)
        {
            return ((AldaRix.GameLogic.DropColorVO)o).FairyQualityDi;
        }

        static StackObject* CopyToStack_FairyQualityDi_15(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DropColorVO)o).FairyQualityDi;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_FairyQualityDi_15(ref object o, object v)
        {
            ((AldaRix.GameLogic.DropColorVO)o).FairyQualityDi = (System.String)v;
        }

        /// <summary>
        /// Assigns FairyQualityDi from the stack after the string conversion.
        /// </summary>
        static StackObject* AssignFromStack_FairyQualityDi_15(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @FairyQualityDi = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.DropColorVO)o).FairyQualityDi = @FairyQualityDi;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The Equip_EffectSquare getter, suffix 16, is the last field binding registered.
        /// </summary>
        static object get_Equip_EffectSquare_16(ref object o)
        {
            return ((AldaRix.GameLogic.DropColorVO)o).Equip_EffectSquare;
        }

        static StackObject* CopyToStack_Equip_EffectSquare_16(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.DropColorVO)o).Equip_EffectSquare;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Equip_EffectSquare_16(ref object o, object v)
        {
            ((AldaRix.GameLogic.DropColorVO)o).Equip_EffectSquare = (System.String)v;
        }

        /// <summary>
        /// Assigns Equip_EffectSquare and returns the incoming slot pointer, like every other
        /// assign handler in this class.
        /// </summary>
        static StackObject* AssignFromStack_Equip_EffectSquare_16(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @Equip_EffectSquare = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.DropColorVO)o).Equip_EffectSquare = @Equip_EffectSquare;
            return ptr_of_this_method;
        }


    }
}
