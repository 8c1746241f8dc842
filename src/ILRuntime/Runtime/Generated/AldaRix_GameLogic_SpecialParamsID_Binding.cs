/*
 * Exposes fifteen static fields of AldaRix.GameLogic.SpecialParamsID to the ILRuntime interpreter
 * so script code can read them without going through reflection. Register looks up each field by
 * name and gives the app domain two delegates for it: a getter that returns the value boxed as
 * object, and a copy-to-stack routine that writes the value into an interpreter stack slot. No
 * setter and no assign-from-stack routine is registered for any of these fields, so this binding
 * covers only reads. Register has to run on the AppDomain before script code that reads these
 * fields, or these delegates are not used.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using ILRuntime.Runtime;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Stack;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds no state; every member is static, and the class is unsafe because the copy routines
    /// take and return raw StackObject pointers into the interpreter stack.
    /// </summary>
    unsafe class AldaRix_GameLogic_SpecialParamsID_Binding
    {
        /// <summary>
        /// Called with the domain that will run the script code; each registration is keyed by the
        /// FieldInfo passed in, so a delegate only applies to the exact reflected field it was
        /// registered with.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits GetField to fields declared on SpecialParamsID itself, not
            // inherited ones; Public plus Static is what lets it find the public static fields
            // named below.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.SpecialParamsID);

            // Field names are matched exactly and case-sensitively, so renaming a field on
            // SpecialParamsID means updating its string here, or GetField returns null for it.
            field = type.GetField("NPCTalkCamHeight", flag);
            // The getter returns the field's current value boxed as object, for access paths that
            // work with objects rather than stack slots.
            app.RegisterCLRFieldGetter(field, get_NPCTalkCamHeight_0);
            // The copy-to-stack delegate is the read path that writes the value straight into the
            // interpreter stack; the null in the assign position means no stack-store routine is
            // bound for this field.
            app.RegisterCLRFieldBinding(field, CopyToStack_NPCTalkCamHeight_0, null);

            // Every later block repeats the same three steps; the numeric suffix on the delegate
            // names runs from 0 to 14 in registration order and only keeps each field's method
            // names distinct.
            field = type.GetField("NPCTalkSwitchTime", flag);
            app.RegisterCLRFieldGetter(field, get_NPCTalkSwitchTime_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_NPCTalkSwitchTime_1, null);

            field = type.GetField("SingleFuBenAllCount", flag);
            app.RegisterCLRFieldGetter(field, get_SingleFuBenAllCount_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_SingleFuBenAllCount_2, null);

            field = type.GetField("CrystalGetNumber", flag);
            app.RegisterCLRFieldGetter(field, get_CrystalGetNumber_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_CrystalGetNumber_3, null);

            field = type.GetField("PackageDownloadGoods", flag);
            app.RegisterCLRFieldGetter(field, get_PackageDownloadGoods_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_PackageDownloadGoods_4, null);

            field = type.GetField("HeChengNpcChatCD", flag);
            app.RegisterCLRFieldGetter(field, get_HeChengNpcChatCD_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_HeChengNpcChatCD_5, null);

            field = type.GetField("HeChengButtonCD", flag);
            app.RegisterCLRFieldGetter(field, get_HeChengButtonCD_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_HeChengButtonCD_6, null);

            field = type.GetField("CrystalDoubleTime", flag);
            app.RegisterCLRFieldGetter(field, get_CrystalDoubleTime_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_CrystalDoubleTime_7, null);

            field = type.GetField("QuickUseTime", flag);
            app.RegisterCLRFieldGetter(field, get_QuickUseTime_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_QuickUseTime_8, null);

            field = type.GetField("CreateRoleFirstJob", flag);
            app.RegisterCLRFieldGetter(field, get_CreateRoleFirstJob_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_CreateRoleFirstJob_9, null);

            field = type.GetField("AutoDonation", flag);
            app.RegisterCLRFieldGetter(field, get_AutoDonation_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_AutoDonation_10, null);

            field = type.GetField("TrainingAccumtime", flag);
            app.RegisterCLRFieldGetter(field, get_TrainingAccumtime_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_TrainingAccumtime_11, null);

            field = type.GetField("TrainingTimes", flag);
            app.RegisterCLRFieldGetter(field, get_TrainingTimes_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_TrainingTimes_12, null);

            field = type.GetField("TrainingLimittime", flag);
            app.RegisterCLRFieldGetter(field, get_TrainingLimittime_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_TrainingLimittime_13, null);

            // Last of the fifteen blocks; a field added to SpecialParamsID needs its own block and
            // getter and copy-to-stack pair here to be covered by this binding.
            field = type.GetField("BossAreaRadius", flag);
            app.RegisterCLRFieldGetter(field, get_BossAreaRadius_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_BossAreaRadius_14, null);
        }
        /// <summary>
        /// The ref object o parameter carries the owning instance for instance fields; it is not
        /// read here because the field is reached through the type.
        /// </summary>
        static object get_NPCTalkCamHeight_0(ref object o)
        {
            return global::AldaRix.GameLogic.SpecialParamsID.NPCTalkCamHeight;
        }

        /// <summary>
        /// Reads the static field and hands it to PushObject, which stores it starting at __ret and
        /// returns the pointer to the next free slot, which becomes the interpreter's new stack
        /// top.
        /// </summary>
        static StackObject* CopyToStack_NPCTalkCamHeight_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.SpecialParamsID.NPCTalkCamHeight;
            // The value travels as object, so PushObject works out how to store it from its
            // runtime type; __mStack is the list of managed objects that stack slots refer to by
            // index.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static object get_NPCTalkSwitchTime_1(ref object o)
        {
            return global::AldaRix.GameLogic.SpecialParamsID.NPCTalkSwitchTime;
        }

        static StackObject* CopyToStack_NPCTalkSwitchTime_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.SpecialParamsID.NPCTalkSwitchTime;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static object get_SingleFuBenAllCount_2(ref object o)
        {
            return global::AldaRix.GameLogic.SpecialParamsID.SingleFuBenAllCount;
        }

        static StackObject* CopyToStack_SingleFuBenAllCount_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.SpecialParamsID.SingleFuBenAllCount;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static object get_CrystalGetNumber_3(ref object o)
        {
            return global::AldaRix.GameLogic.SpecialParamsID.CrystalGetNumber;
        }

        static StackObject* CopyToStack_CrystalGetNumber_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.SpecialParamsID.CrystalGetNumber;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static object get_PackageDownloadGoods_4(ref object o)
        {
            return global::AldaRix.GameLogic.SpecialParamsID.PackageDownloadGoods;
        }

        static StackObject* CopyToStack_PackageDownloadGoods_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.SpecialParamsID.PackageDownloadGoods;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static object get_HeChengNpcChatCD_5(ref object o)
        {
            return global::AldaRix.GameLogic.SpecialParamsID.HeChengNpcChatCD;
        }

        static StackObject* CopyToStack_HeChengNpcChatCD_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.SpecialParamsID.HeChengNpcChatCD;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// As with every pair here, the getter and the copy routine read the same field at call
        /// time, so both paths see the same value for any single read.
        /// </summary>
        static object get_HeChengButtonCD_6(ref object o)
        {
            return global::AldaRix.GameLogic.SpecialParamsID.HeChengButtonCD;
        }

        static StackObject* CopyToStack_HeChengButtonCD_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.SpecialParamsID.HeChengButtonCD;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static object get_CrystalDoubleTime_7(ref object o)
        {
            return global::AldaRix.GameLogic.SpecialParamsID.CrystalDoubleTime;
        }

        static StackObject* CopyToStack_CrystalDoubleTime_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.SpecialParamsID.CrystalDoubleTime;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static object get_QuickUseTime_8(ref object o)
        {
            return global::AldaRix.GameLogic.SpecialParamsID.QuickUseTime;
        }

        static StackObject* CopyToStack_QuickUseTime_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.SpecialParamsID.QuickUseTime;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static object get_CreateRoleFirstJob_9(ref object o)
        {
            return global::AldaRix.GameLogic.SpecialParamsID.CreateRoleFirstJob;
        }

        static StackObject* CopyToStack_CreateRoleFirstJob_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.SpecialParamsID.CreateRoleFirstJob;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static object get_AutoDonation_10(ref object o)
        {
            return global::AldaRix.GameLogic.SpecialParamsID.AutoDonation;
        }

        static StackObject* CopyToStack_AutoDonation_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.SpecialParamsID.AutoDonation;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Nothing is cached: each call reads the field again, so a change made to SpecialParamsID
        /// from host code is seen by the next read from script code.
        /// </summary>
        static object get_TrainingAccumtime_11(ref object o)
        {
            return global::AldaRix.GameLogic.SpecialParamsID.TrainingAccumtime;
        }

        static StackObject* CopyToStack_TrainingAccumtime_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.SpecialParamsID.TrainingAccumtime;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static object get_TrainingTimes_12(ref object o)
        {
            return global::AldaRix.GameLogic.SpecialParamsID.TrainingTimes;
        }

        static StackObject* CopyToStack_TrainingTimes_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.SpecialParamsID.TrainingTimes;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static object get_TrainingLimittime_13(ref object o)
        {
            return global::AldaRix.GameLogic.SpecialParamsID.TrainingLimittime;
        }

        static StackObject* CopyToStack_TrainingLimittime_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.SpecialParamsID.TrainingLimittime;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static object get_BossAreaRadius_14(ref object o)
        {
            return global::AldaRix.GameLogic.SpecialParamsID.BossAreaRadius;
        }

        /// <summary>
        /// Like the other copy routines it returns whatever PushObject returns, so the stack top
        /// advances by exactly the slots PushObject filled.
        /// </summary>
        static StackObject* CopyToStack_BossAreaRadius_14(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.SpecialParamsID.BossAreaRadius;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
