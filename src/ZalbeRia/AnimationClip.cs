/*
 * Holds a clip length that only this class can set.
 */
using System;
using System.Runtime.CompilerServices;

namespace ZalbeRia
{
    public class AnimationClip : Object
    {
        public float length
        {
            get;
            private set;
        }
    }
}
