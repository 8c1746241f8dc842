/*
 * Lets scripts running in the ILRuntime interpreter read, write and construct
 * AldaRix.GameLogic.SkillCoolDownUI directly instead of through reflection. Register looks up each
 * public field by name and gives the AppDomain two kinds of accessor for it. One is a getter and
 * setter pair that works on plain boxed objects. The other is a CopyToStack and AssignFromStack
 * pair that moves the value straight between the field and an interpreter stack slot.
 * Reference-typed values go through the managed object list __mStack, while bool and int values
 * are written into the slot's Value as integers. The using directive brings the CheckCLRTypes
 * extension method into scope for the typeof(...).CheckCLRTypes(...) calls below.
 */
using ILRuntime.CLR.Utils;
namespace ILRuntime.Runtime.Generated
{
    partial class AldaRix_GameLogic_SkillCoolDownUI_Binding
    {
        /// <summary>
        /// Binds eighteen fields, each with a getter, a setter and a stack binding in that order,
        /// and then redirects the parameterless constructor. The numeric suffix on every helper
        /// keeps the names distinct per field. MaskAlpha and the constructor both end in 0 because
        /// fields and methods are counted in separate series.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means a field inherited from a base class of SkillCoolDownUI is not
            // matched by these lookups. Public leaves out private and internal fields. Instance
            // together with Static lets a field of either kind match, and the same flags also
            // drive the constructor lookup at the end.
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            // method, field and args are declared once and reused for every lookup. Each
            // registration uses whatever field was assigned last, so every GetField call must stay
            // directly above its own three Register calls.
            System.Reflection.MethodBase method;
            System.Reflection.FieldInfo field;
            System.Type[] args;
            // Every field and constructor lookup below runs against this single Type object.
            System.Type type = typeof(global::AldaRix.GameLogic.SkillCoolDownUI);
            // MaskAlpha is a float. Its stack binding pair, CopyToStack_MaskAlpha_0 and
            // AssignFromStack_MaskAlpha_0, is declared at the bottom of the class, which C# allows
            // regardless of order.
            field = type.GetField("MaskAlpha", flag);
            // The getter is called with the instance as object and returns the field's value
            // boxed, for code paths that work with plain objects.
            app.RegisterCLRFieldGetter(field, get_MaskAlpha_0);
            // The setter receives the instance and a boxed value and writes it into the field
            // after a cast.
            app.RegisterCLRFieldSetter(field, set_MaskAlpha_0);
            // The stack binding pair lets the interpreter copy the field onto its evaluation stack
            // and assign it from a stack slot without boxing through the getter and setter.
            app.RegisterCLRFieldBinding(field, CopyToStack_MaskAlpha_0, AssignFromStack_MaskAlpha_0);
            // prefabWidget has type PELLAREX.PrefabWidget and is handled as a reference field,
            // with the object pushed through __mStack.
            field = type.GetField("prefabWidget", flag);
            app.RegisterCLRFieldGetter(field, get_prefabWidget_1);
            app.RegisterCLRFieldSetter(field, set_prefabWidget_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_prefabWidget_1, AssignFromStack_prefabWidget_1);
            // Icon and IconLock are both PELLAREX.TMImage fields and share the same binding shape.
            field = type.GetField("Icon", flag);
            app.RegisterCLRFieldGetter(field, get_Icon_2);
            app.RegisterCLRFieldSetter(field, set_Icon_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Icon_2, AssignFromStack_Icon_2);
            field = type.GetField("IconLock", flag);
            app.RegisterCLRFieldGetter(field, get_IconLock_3);
            app.RegisterCLRFieldSetter(field, set_IconLock_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_IconLock_3, AssignFromStack_IconLock_3);
            // Text_Limit and Text_Cast are PELLAREX.TMTextBlock fields.
            field = type.GetField("Text_Limit", flag);
            app.RegisterCLRFieldGetter(field, get_Text_Limit_4);
            app.RegisterCLRFieldSetter(field, set_Text_Limit_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_Text_Limit_4, AssignFromStack_Text_Limit_4);
            // CastPanel has type PELLAREX.CanvasPanel.
            field = type.GetField("CastPanel", flag);
            app.RegisterCLRFieldGetter(field, get_CastPanel_5);
            app.RegisterCLRFieldSetter(field, set_CastPanel_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_CastPanel_5, AssignFromStack_CastPanel_5);
            field = type.GetField("Text_Cast", flag);
            app.RegisterCLRFieldGetter(field, get_Text_Cast_6);
            app.RegisterCLRFieldSetter(field, set_Text_Cast_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_Text_Cast_6, AssignFromStack_Text_Cast_6);
            // Image_Mask and Image_MaskOut are PELLAREX.Image fields.
            field = type.GetField("Image_Mask", flag);
            app.RegisterCLRFieldGetter(field, get_Image_Mask_7);
            app.RegisterCLRFieldSetter(field, set_Image_Mask_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_Image_Mask_7, AssignFromStack_Image_Mask_7);
            field = type.GetField("Image_MaskOut", flag);
            app.RegisterCLRFieldGetter(field, get_Image_MaskOut_8);
            app.RegisterCLRFieldSetter(field, set_Image_MaskOut_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_Image_MaskOut_8, AssignFromStack_Image_MaskOut_8);
            // prefabWidgetEffect is another PELLAREX.PrefabWidget field, bound the same way as
            // prefabWidget.
            field = type.GetField("prefabWidgetEffect", flag);
            app.RegisterCLRFieldGetter(field, get_prefabWidgetEffect_9);
            app.RegisterCLRFieldSetter(field, set_prefabWidgetEffect_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_prefabWidgetEffect_9, AssignFromStack_prefabWidgetEffect_9);
            // TMImage_Black and TMImage_BG are PELLAREX.TMImage fields.
            field = type.GetField("TMImage_Black", flag);
            app.RegisterCLRFieldGetter(field, get_TMImage_Black_10);
            app.RegisterCLRFieldSetter(field, set_TMImage_Black_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_TMImage_Black_10, AssignFromStack_TMImage_Black_10);
            // YuShuRu_Effect is typed as PELLAREX.Widget, so its setter accepts any object
            // castable to Widget.
            field = type.GetField("YuShuRu_Effect", flag);
            app.RegisterCLRFieldGetter(field, get_YuShuRu_Effect_11);
            app.RegisterCLRFieldSetter(field, set_YuShuRu_Effect_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_YuShuRu_Effect_11, AssignFromStack_YuShuRu_Effect_11);
            field = type.GetField("TMImage_BG", flag);
            app.RegisterCLRFieldGetter(field, get_TMImage_BG_12);
            app.RegisterCLRFieldSetter(field, set_TMImage_BG_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_TMImage_BG_12, AssignFromStack_TMImage_BG_12);
            // CurMagicInfoVO has type AldaRix.GameLogic.MagicInfoVO and is handled by reference
            // like the UI fields.
            field = type.GetField("CurMagicInfoVO", flag);
            app.RegisterCLRFieldGetter(field, get_CurMagicInfoVO_13);
            app.RegisterCLRFieldSetter(field, set_CurMagicInfoVO_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_CurMagicInfoVO_13, AssignFromStack_CurMagicInfoVO_13);
            // IsLianJi, SkillID, IsJiHuo and IsShowActive are the value-typed fields. Their stack
            // bindings write the raw Value of a slot instead of pushing an object.
            field = type.GetField("IsLianJi", flag);
            app.RegisterCLRFieldGetter(field, get_IsLianJi_14);
            app.RegisterCLRFieldSetter(field, set_IsLianJi_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsLianJi_14, AssignFromStack_IsLianJi_14);
            field = type.GetField("SkillID", flag);
            app.RegisterCLRFieldGetter(field, get_SkillID_15);
            app.RegisterCLRFieldSetter(field, set_SkillID_15);
            app.RegisterCLRFieldBinding(field, CopyToStack_SkillID_15, AssignFromStack_SkillID_15);
            field = type.GetField("IsJiHuo", flag);
            app.RegisterCLRFieldGetter(field, get_IsJiHuo_16);
            app.RegisterCLRFieldSetter(field, set_IsJiHuo_16);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsJiHuo_16, AssignFromStack_IsJiHuo_16);
            field = type.GetField("IsShowActive", flag);
            app.RegisterCLRFieldGetter(field, get_IsShowActive_17);
            app.RegisterCLRFieldSetter(field, set_IsShowActive_17);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsShowActive_17, AssignFromStack_IsShowActive_17);
            // An empty Type array asks GetConstructor for the overload that takes no parameters.
            // With the flags above, only a public one declared on SkillCoolDownUI itself can
            // match.
            args = new System.Type[] { };
            method = type.GetConstructor(flag, null, args, null);
            // After this redirection, interpreted code that creates a SkillCoolDownUI with no
            // arguments runs Ctor_0 rather than invoking the constructor by reflection.
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }
        /// <summary>
        /// Returns MaskAlpha boxed as object, so a value of 0.5f comes back as an object holding
        /// 0.5f.
        /// </summary>
        static object get_MaskAlpha_0(ref object o)
        {
            // The cast requires o to be a SkillCoolDownUI. Another type throws
            // InvalidCastException, and a null o throws NullReferenceException on the field read.
            return ((global::AldaRix.GameLogic.SkillCoolDownUI)o).MaskAlpha;
        }
        /// <summary>
        /// (System.Single)v is an unboxing conversion, so v must hold a boxed float exactly. A
        /// boxed double or int throws InvalidCastException rather than being converted.
        /// </summary>
        static void set_MaskAlpha_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).MaskAlpha = (System.Single)v;
        }
        /// <summary>
        /// Returns the reference stored in the field. The PrefabWidget object is handed back as it
        /// is.
        /// </summary>
        static object get_prefabWidget_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.SkillCoolDownUI)o).prefabWidget;
        }
        /// <summary>
        /// Reads the field and places it on the interpreter stack at __ret. PushObject records the
        /// object through __mStack and returns the pointer the interpreter takes as its new stack
        /// top.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_prefabWidget_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<System.Object> __mStack)
        {
            // SkillCoolDownUI must be a reference type, since assigning a field through an
            // unboxing cast would not compile. Reads and writes here therefore act on the caller's
            // live instance.
            var result_of_this_method = ((global::AldaRix.GameLogic.SkillCoolDownUI)o).prefabWidget;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// A null v passes through the reference cast and clears the field. An object of an
        /// unrelated type throws InvalidCastException.
        /// </summary>
        static void set_prefabWidget_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).prefabWidget = (PELLAREX.PrefabWidget)v;
        }
        /// <summary>
        /// Assigns the field from the stack slot at ptr_of_this_method. ToObject turns the slot
        /// into a CLR object, and CheckCLRTypes adapts it toward PrefabWidget before the final
        /// cast.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_prefabWidget_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<System.Object> __mStack)
        {
            // The AppDomain is needed by ToObject to resolve what the slot refers to.
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.PrefabWidget @prefabWidget = (PELLAREX.PrefabWidget)typeof(PELLAREX.PrefabWidget).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).prefabWidget = @prefabWidget;
            // The pointer is returned unchanged, so this binding does not consume the slot. Moving
            // the stack pointer is left to the caller.
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for Icon, returning the TMImage reference.
        /// </summary>
        static object get_Icon_2(ref object o)
        {
            return ((global::AldaRix.GameLogic.SkillCoolDownUI)o).Icon;
        }
        /// <summary>
        /// Pushes the Icon reference through __mStack and returns the slot after it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Icon_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<System.Object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.SkillCoolDownUI)o).Icon;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Writes Icon from a boxed object. A null v clears it, and a non-TMImage value throws
        /// InvalidCastException.
        /// </summary>
        static void set_Icon_2(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).Icon = (PELLAREX.TMImage)v;
        }
        /// <summary>
        /// Same ToObject, CheckCLRTypes and cast sequence as the other reference fields, here
        /// targeting PELLAREX.TMImage.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Icon_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<System.Object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.TMImage @Icon = (PELLAREX.TMImage)typeof(PELLAREX.TMImage).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).Icon = @Icon;
            // Leaves ptr_of_this_method where it was.
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for IconLock.
        /// </summary>
        static object get_IconLock_3(ref object o)
        {
            return ((global::AldaRix.GameLogic.SkillCoolDownUI)o).IconLock;
        }
        /// <summary>
        /// Pushes IconLock onto the interpreter stack via __mStack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_IconLock_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<System.Object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.SkillCoolDownUI)o).IconLock;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The cast to TMImage must succeed, or the assignment throws before the field changes.
        /// </summary>
        static void set_IconLock_3(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).IconLock = (PELLAREX.TMImage)v;
        }
        /// <summary>
        /// Converts the slot to a TMImage and stores it in IconLock.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_IconLock_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<System.Object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.TMImage @IconLock = (PELLAREX.TMImage)typeof(PELLAREX.TMImage).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).IconLock = @IconLock;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for Text_Limit.
        /// </summary>
        static object get_Text_Limit_4(ref object o)
        {
            return ((global::AldaRix.GameLogic.SkillCoolDownUI)o).Text_Limit;
        }
        /// <summary>
        /// Pushes the Text_Limit reference and returns the next free slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Text_Limit_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<System.Object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.SkillCoolDownUI)o).Text_Limit;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The setter accepts null or a TMTextBlock.
        /// </summary>
        static void set_Text_Limit_4(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).Text_Limit = (PELLAREX.TMTextBlock)v;
        }
        /// <summary>
        /// Converts the slot to PELLAREX.TMTextBlock before assigning Text_Limit.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Text_Limit_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<System.Object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.TMTextBlock @Text_Limit = (PELLAREX.TMTextBlock)typeof(PELLAREX.TMTextBlock).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).Text_Limit = @Text_Limit;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for CastPanel.
        /// </summary>
        static object get_CastPanel_5(ref object o)
        {
            return ((global::AldaRix.GameLogic.SkillCoolDownUI)o).CastPanel;
        }
        /// <summary>
        /// Pushes CastPanel onto the interpreter stack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_CastPanel_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<System.Object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.SkillCoolDownUI)o).CastPanel;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The cast to PELLAREX.CanvasPanel decides whether the assignment happens.
        /// </summary>
        static void set_CastPanel_5(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).CastPanel = (PELLAREX.CanvasPanel)v;
        }
        /// <summary>
        /// Converts the slot to a CanvasPanel and stores it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_CastPanel_5(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<System.Object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.CanvasPanel @CastPanel = (PELLAREX.CanvasPanel)typeof(PELLAREX.CanvasPanel).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).CastPanel = @CastPanel;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for Text_Cast.
        /// </summary>
        static object get_Text_Cast_6(ref object o)
        {
            return ((global::AldaRix.GameLogic.SkillCoolDownUI)o).Text_Cast;
        }
        /// <summary>
        /// Pushes Text_Cast through __mStack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Text_Cast_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<System.Object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.SkillCoolDownUI)o).Text_Cast;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The setter stores a TMTextBlock or null into Text_Cast.
        /// </summary>
        static void set_Text_Cast_6(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).Text_Cast = (PELLAREX.TMTextBlock)v;
        }
        /// <summary>
        /// Converts the slot to a TMTextBlock and stores it in Text_Cast.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Text_Cast_6(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<System.Object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.TMTextBlock @Text_Cast = (PELLAREX.TMTextBlock)typeof(PELLAREX.TMTextBlock).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).Text_Cast = @Text_Cast;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for Image_Mask.
        /// </summary>
        static object get_Image_Mask_7(ref object o)
        {
            return ((global::AldaRix.GameLogic.SkillCoolDownUI)o).Image_Mask;
        }
        /// <summary>
        /// Pushes Image_Mask onto the interpreter stack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Image_Mask_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<System.Object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.SkillCoolDownUI)o).Image_Mask;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Casts to PELLAREX.Image, so v must be an Image or null.
        /// </summary>
        static void set_Image_Mask_7(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).Image_Mask = (PELLAREX.Image)v;
        }
        /// <summary>
        /// Converts the slot to an Image and stores it in Image_Mask.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Image_Mask_7(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<System.Object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.Image @Image_Mask = (PELLAREX.Image)typeof(PELLAREX.Image).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).Image_Mask = @Image_Mask;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for Image_MaskOut.
        /// </summary>
        static object get_Image_MaskOut_8(ref object o)
        {
            return ((global::AldaRix.GameLogic.SkillCoolDownUI)o).Image_MaskOut;
        }
        /// <summary>
        /// Pushes Image_MaskOut through __mStack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Image_MaskOut_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<System.Object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.SkillCoolDownUI)o).Image_MaskOut;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Stores an Image or null into Image_MaskOut.
        /// </summary>
        static void set_Image_MaskOut_8(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).Image_MaskOut = (PELLAREX.Image)v;
        }
        /// <summary>
        /// Same conversion sequence as Image_Mask, writing Image_MaskOut instead.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Image_MaskOut_8(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<System.Object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.Image @Image_MaskOut = (PELLAREX.Image)typeof(PELLAREX.Image).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).Image_MaskOut = @Image_MaskOut;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for prefabWidgetEffect.
        /// </summary>
        static object get_prefabWidgetEffect_9(ref object o)
        {
            return ((global::AldaRix.GameLogic.SkillCoolDownUI)o).prefabWidgetEffect;
        }
        /// <summary>
        /// Pushes prefabWidgetEffect onto the interpreter stack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_prefabWidgetEffect_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<System.Object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.SkillCoolDownUI)o).prefabWidgetEffect;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Casts to PELLAREX.PrefabWidget before storing.
        /// </summary>
        static void set_prefabWidgetEffect_9(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).prefabWidgetEffect = (PELLAREX.PrefabWidget)v;
        }
        /// <summary>
        /// Converts the slot to a PrefabWidget and stores it in prefabWidgetEffect.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_prefabWidgetEffect_9(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<System.Object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.PrefabWidget @prefabWidgetEffect = (PELLAREX.PrefabWidget)typeof(PELLAREX.PrefabWidget).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).prefabWidgetEffect = @prefabWidgetEffect;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for TMImage_Black.
        /// </summary>
        static object get_TMImage_Black_10(ref object o)
        {
            return ((global::AldaRix.GameLogic.SkillCoolDownUI)o).TMImage_Black;
        }
        /// <summary>
        /// Pushes TMImage_Black through __mStack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_TMImage_Black_10(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<System.Object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.SkillCoolDownUI)o).TMImage_Black;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Stores a TMImage or null into TMImage_Black.
        /// </summary>
        static void set_TMImage_Black_10(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).TMImage_Black = (PELLAREX.TMImage)v;
        }
        /// <summary>
        /// Converts the slot to a TMImage and stores it in TMImage_Black.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_TMImage_Black_10(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<System.Object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.TMImage @TMImage_Black = (PELLAREX.TMImage)typeof(PELLAREX.TMImage).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).TMImage_Black = @TMImage_Black;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for YuShuRu_Effect, returning the Widget reference.
        /// </summary>
        static object get_YuShuRu_Effect_11(ref object o)
        {
            return ((global::AldaRix.GameLogic.SkillCoolDownUI)o).YuShuRu_Effect;
        }
        /// <summary>
        /// Pushes YuShuRu_Effect onto the interpreter stack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_YuShuRu_Effect_11(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<System.Object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.SkillCoolDownUI)o).YuShuRu_Effect;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Because the cast target is the Widget type, any object castable to Widget is accepted.
        /// </summary>
        static void set_YuShuRu_Effect_11(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).YuShuRu_Effect = (PELLAREX.Widget)v;
        }
        /// <summary>
        /// Converts the slot toward PELLAREX.Widget and stores it in YuShuRu_Effect.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_YuShuRu_Effect_11(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<System.Object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.Widget @YuShuRu_Effect = (PELLAREX.Widget)typeof(PELLAREX.Widget).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).YuShuRu_Effect = @YuShuRu_Effect;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for TMImage_BG.
        /// </summary>
        static object get_TMImage_BG_12(ref object o)
        {
            return ((global::AldaRix.GameLogic.SkillCoolDownUI)o).TMImage_BG;
        }
        /// <summary>
        /// Pushes TMImage_BG through __mStack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_TMImage_BG_12(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<System.Object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.SkillCoolDownUI)o).TMImage_BG;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Stores a TMImage or null into TMImage_BG.
        /// </summary>
        static void set_TMImage_BG_12(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).TMImage_BG = (PELLAREX.TMImage)v;
        }
        /// <summary>
        /// Converts the slot to a TMImage and stores it in TMImage_BG.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_TMImage_BG_12(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<System.Object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            PELLAREX.TMImage @TMImage_BG = (PELLAREX.TMImage)typeof(PELLAREX.TMImage).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).TMImage_BG = @TMImage_BG;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for CurMagicInfoVO.
        /// </summary>
        static object get_CurMagicInfoVO_13(ref object o)
        {
            return ((global::AldaRix.GameLogic.SkillCoolDownUI)o).CurMagicInfoVO;
        }
        /// <summary>
        /// Pushes the MagicInfoVO reference onto the interpreter stack the same way as the UI
        /// references.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_CurMagicInfoVO_13(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<System.Object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.SkillCoolDownUI)o).CurMagicInfoVO;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The value must cast to AldaRix.GameLogic.MagicInfoVO, or InvalidCastException is thrown.
        /// </summary>
        static void set_CurMagicInfoVO_13(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).CurMagicInfoVO = (global::AldaRix.GameLogic.MagicInfoVO)v;
        }
        /// <summary>
        /// Converts the slot toward MagicInfoVO with CheckCLRTypes, then casts and stores it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_CurMagicInfoVO_13(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<System.Object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::AldaRix.GameLogic.MagicInfoVO @CurMagicInfoVO = (global::AldaRix.GameLogic.MagicInfoVO)typeof(global::AldaRix.GameLogic.MagicInfoVO).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).CurMagicInfoVO = @CurMagicInfoVO;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns IsLianJi boxed as a bool.
        /// </summary>
        static object get_IsLianJi_14(ref object o)
        {
            return ((global::AldaRix.GameLogic.SkillCoolDownUI)o).IsLianJi;
        }
        /// <summary>
        /// Writes the bool straight into the slot rather than through __mStack. ObjectType becomes
        /// Integer and Value becomes 1 for true or 0 for false. The slot after __ret is returned
        /// because exactly one slot is filled.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_IsLianJi_14(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<System.Object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.SkillCoolDownUI)o).IsLianJi;
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxes v as a bool, so a boxed int such as 1 throws InvalidCastException here.
        /// </summary>
        static void set_IsLianJi_14(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).IsLianJi = (System.Boolean)v;
        }
        /// <summary>
        /// Reads IsLianJi back from a slot written as an Integer.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_IsLianJi_14(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<System.Object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value 1 becomes true and 0 becomes false. This matches CopyToStack, so true becomes
            // 1 and then true again.
            bool @IsLianJi = ptr_of_this_method->Value == 1;
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).IsLianJi = @IsLianJi;
            // Does not advance the pointer, the same as the reference bindings.
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns SkillID boxed as an int.
        /// </summary>
        static object get_SkillID_15(ref object o)
        {
            return ((global::AldaRix.GameLogic.SkillCoolDownUI)o).SkillID;
        }
        /// <summary>
        /// Stores the int directly: ObjectType is Integer and Value is the field itself. For
        /// SkillID 1024, the slot holds 1024 and the returned pointer is __ret + 1.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_SkillID_15(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<System.Object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.SkillCoolDownUI)o).SkillID;
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxes v as an int. A boxed long or short throws InvalidCastException instead of
        /// converting.
        /// </summary>
        static void set_SkillID_15(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).SkillID = (System.Int32)v;
        }
        /// <summary>
        /// Reads the slot's Value unchanged as an int, mirroring CopyToStack, so 1024 round-trips
        /// as 1024.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_SkillID_15(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<System.Object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @SkillID = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).SkillID = @SkillID;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns IsJiHuo boxed as a bool.
        /// </summary>
        static object get_IsJiHuo_16(ref object o)
        {
            return ((global::AldaRix.GameLogic.SkillCoolDownUI)o).IsJiHuo;
        }
        /// <summary>
        /// Encodes IsJiHuo as Integer 1 or 0 in one slot and returns the slot after it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_IsJiHuo_16(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<System.Object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.SkillCoolDownUI)o).IsJiHuo;
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxes v as a bool before assigning IsJiHuo.
        /// </summary>
        static void set_IsJiHuo_16(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).IsJiHuo = (System.Boolean)v;
        }
        /// <summary>
        /// Decodes IsJiHuo from a slot written as an Integer.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_IsJiHuo_16(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<System.Object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value 1 becomes true and 0 becomes false, the same encoding CopyToStack uses.
            bool @IsJiHuo = ptr_of_this_method->Value == 1;
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).IsJiHuo = @IsJiHuo;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns IsShowActive boxed as a bool.
        /// </summary>
        static object get_IsShowActive_17(ref object o)
        {
            return ((global::AldaRix.GameLogic.SkillCoolDownUI)o).IsShowActive;
        }
        /// <summary>
        /// Encodes IsShowActive as Integer 1 or 0 and fills one slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_IsShowActive_17(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<System.Object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.SkillCoolDownUI)o).IsShowActive;
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxes v as a bool before assigning IsShowActive.
        /// </summary>
        static void set_IsShowActive_17(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).IsShowActive = (System.Boolean)v;
        }
        /// <summary>
        /// Decodes IsShowActive from an Integer slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_IsShowActive_17(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<System.Object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value 1 becomes true and 0 becomes false, matching CopyToStack.
            bool @IsShowActive = ptr_of_this_method->Value == 1;
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).IsShowActive = @IsShowActive;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Runs in place of the parameterless constructor. It builds the instance natively and
        /// pushes it onto the interpreter stack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Minus(__esp, 0) steps back zero slots because the constructor has no arguments to
            // pop, so __ret is the current stack top.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            // Calls the constructor directly; anything it throws propagates to the interpreter.
            var result_of_this_method = new global::AldaRix.GameLogic.SkillCoolDownUI();

            // The new object is recorded through __mStack at __ret, and the slot above it becomes
            // the new stack top.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Unlike the bool and int bindings, this passes MaskAlpha to PushObject as a boxed float
        /// and leaves the slot layout to PushObject.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_MaskAlpha_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.SkillCoolDownUI)o).MaskAlpha;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assigns MaskAlpha from an interpreter stack slot by way of an object.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_MaskAlpha_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // This is the static-call form of the same CheckCLRTypes extension used elsewhere. The
            // (float) unbox then requires the converted result to be a boxed float exactly, or
            // InvalidCastException is thrown.
            float @MaskAlpha = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.SkillCoolDownUI)o).MaskAlpha = @MaskAlpha;
            // Returns the slot pointer unchanged, like every other AssignFromStack here.
            return ptr_of_this_method;
        }
    }
}
