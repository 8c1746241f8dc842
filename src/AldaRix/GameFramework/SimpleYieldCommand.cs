/*
 * Runs deferred actions once a condition holds, using one static list shared by every instance.
 * The constructor registers the instance. Each InternalUpdate call tests every pending condition,
 * and when one returns true it removes that command, runs its action and clears both delegates.
 * The factory methods build the condition from PassThrough, WaitForFrames or WaitForMilliSeconds.
 * Dispose cancels a pending command by making its condition pass with no action, so it is dropped
 * on the next poll. Clear disposes every command and empties the list.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// 通知执行类，条件满足后执行
    /// </summary>
    public class SimpleYieldCommand
    {
        /// <summary>
        /// 静态列表，所有对象
        /// </summary>
        private static List<SimpleYieldCommand> InternalCommandList;
        /// <summary>
        /// 等待条件
        /// </summary>
        public Func<bool> mYieldInstruction;
        /// <summary>
        /// 执行函数，满足条件后执行
        /// </summary>
        public Action mYieldCommand;

        public static void Clear()
        {
            if (InternalCommandList == null)
                return;
            // Disposing before clearing the list nulls each action, so a caller still holding a
            // command cannot have it run later.
            foreach (var item in InternalCommandList)
            {
                if (item == null)
                    continue;
                item.Dispose();
            }
            InternalCommandList.Clear();
        }

        /// <summary>
        /// 轮询检测是否需要执行
        /// </summary>
        public static void InternalUpdate()
        {
            if (InternalCommandList == null)
                return;
            // Walking backwards lets RemoveAt run without skipping entries. Commands created by an
            // action are appended past the current index, so they are first polled on the next
            // call.
            for (int index = InternalCommandList.Count - 1; index >= 0; index--)
            {
                SimpleYieldCommand cmd = InternalCommandList[index];
                if (cmd.mYieldInstruction())
                {
                    // The command is removed before its action runs, so it cannot fire again even
                    // if the action throws.
                    InternalCommandList.RemoveAt(index);
                    try
                    {
                        cmd.mYieldCommand?.Invoke();
                    }
                    catch (Exception e)
                    {
                        Debug.LogError("Exception on excute yield command " + e.Message);
                    }
                    finally
                    {
                        // Cleared in finally so a finished command keeps no delegate references,
                        // whether its action succeeded or threw.
                        cmd.mYieldCommand = null;
                        cmd.mYieldInstruction = null;
                    }
                }
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public SimpleYieldCommand(Func<bool> instruction, Action command)
        {
            if (InternalCommandList == null)
                InternalCommandList = new List<SimpleYieldCommand>();
            mYieldCommand = command;
            mYieldInstruction = instruction;
            InternalCommandList.Add(this);
        }

        public void Dispose()
        {
            // A PassThrough condition makes the next InternalUpdate remove this command, and with
            // a null action nothing runs.
            mYieldInstruction = PassThrough;
            mYieldCommand = null;
        }

        /// <summary>
        /// 下一帧执行
        /// </summary>
        public static SimpleYieldCommand WaitForNextFrame(Action command)
        {
            // PassThrough returns true on the first poll, so the action runs on the first
            // InternalUpdate after registration.
            return new SimpleYieldCommand(PassThrough, command);
        }

        /// <summary>
        /// 下n帧执行
        /// </summary>
        public static SimpleYieldCommand WaitForFrames(int frameCount, Action command)
        {
            WaitForFrames waitCmd = new WaitForFrames(frameCount);
            // The condition is the counter's MoveNext. With frameCount 2 it returns false, false,
            // then true, so the action runs on the third poll.
            return new SimpleYieldCommand(waitCmd.MoveNext, command);
        }

        /// <summary>
        /// 延时多少毫秒执行
        /// </summary>
        public static SimpleYieldCommand WaitForMilliSeconds(int milliseconds, Action command)
        {
            WaitForMilliSeconds waitCmd = new WaitForMilliSeconds(milliseconds);
            // The target time is fixed when this call builds the waiter, not when polling starts.
            return new SimpleYieldCommand(waitCmd.MoveNext, command);
        }

        /// <summary>
        /// 直通，没有任何效果，只是为了满足参数签名
        /// </summary>
        static bool PassThrough() { return true; }
    }
}
