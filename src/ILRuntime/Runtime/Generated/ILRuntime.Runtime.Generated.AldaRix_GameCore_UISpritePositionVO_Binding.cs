/*
 * Gives interpreted scripts direct access to the MonsterPos and LeaderPos fields of
 * AldaRix.GameCore.UISpritePositionVO, both of type ZalbeRia.Vector3. For each field, Register
 * installs four delegates. A boxed getter and setter serve object-based access, and a
 * CopyToStack/AssignFromStack pair moves the value between the field and an interpreter stack
 * slot. Every delegate casts the target o to UISpritePositionVO and reads or assigns the field on
 * it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameCore_UISpritePositionVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.UISpritePositionVO);

            // GetField uses the same flags as the method lookups, so only public fields declared
            // on this type are found.
            field = type.GetField("MonsterPos", flag);
            app.RegisterCLRFieldGetter(field, get_MonsterPos_0);
            app.RegisterCLRFieldSetter(field, set_MonsterPos_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_MonsterPos_0, AssignFromStack_MonsterPos_0);
            field = type.GetField("LeaderPos", flag);
            app.RegisterCLRFieldGetter(field, get_LeaderPos_1);
            app.RegisterCLRFieldSetter(field, set_LeaderPos_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_LeaderPos_1, AssignFromStack_LeaderPos_1);


        }



        /// <summary>
        /// Returns the field boxed as object.
        /// </summary>
        static object get_MonsterPos_0(ref object o)
        {
            return ((AldaRix.GameCore.UISpritePositionVO)o).MonsterPos;
        }
        /// <summary>
        /// Pushes the field value into __ret and returns the slot above it as the new top.
        /// </summary>
        static StackObject* CopyToStack_MonsterPos_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.UISpritePositionVO)o).MonsterPos;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Assigning a field through this cast compiles only because UISpritePositionVO is a
        /// reference type. The change therefore lands on the object o refers to, and o itself is
        /// not replaced.
        /// </summary>
        static void set_MonsterPos_0(ref object o, object v)
        {
            ((AldaRix.GameCore.UISpritePositionVO)o).MonsterPos = (ZalbeRia.Vector3)v;
        }
        /// <summary>
        /// Converts the slot to Vector3 with CheckCLRTypes and stores it in the field. The slot
        /// pointer is returned unchanged because nothing is pushed.
        /// </summary>
        static StackObject* AssignFromStack_MonsterPos_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ZalbeRia.Vector3 @MonsterPos = (ZalbeRia.Vector3)typeof(ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameCore.UISpritePositionVO)o).MonsterPos = @MonsterPos;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same as get_MonsterPos_0, for LeaderPos.
        /// </summary>
        static object get_LeaderPos_1(ref object o)
        {
            return ((AldaRix.GameCore.UISpritePositionVO)o).LeaderPos;
        }
        /// <summary>
        /// Same as CopyToStack_MonsterPos_0, for LeaderPos.
        /// </summary>
        static StackObject* CopyToStack_LeaderPos_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.UISpritePositionVO)o).LeaderPos;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Same in-place assignment as set_MonsterPos_0, for LeaderPos.
        /// </summary>
        static void set_LeaderPos_1(ref object o, object v)
        {
            ((AldaRix.GameCore.UISpritePositionVO)o).LeaderPos = (ZalbeRia.Vector3)v;
        }
        /// <summary>
        /// Same as AssignFromStack_MonsterPos_0, for LeaderPos.
        /// </summary>
        static StackObject* AssignFromStack_LeaderPos_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ZalbeRia.Vector3 @LeaderPos = (ZalbeRia.Vector3)typeof(ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameCore.UISpritePositionVO)o).LeaderPos = @LeaderPos;
            return ptr_of_this_method;
        }

    }
}
