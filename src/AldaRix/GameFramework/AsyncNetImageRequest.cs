/*
 * Pairs a requested open id with a list of texture callbacks, each keyed by a long value.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;

using ZalbeRia;

namespace AldaRix.GameFramework
{
    public class AsyncNetImageRequest
    {
        public string requestOpenId;
        public List<KeyValuePair<long, Action<Texture2D>>> callbacks;
    }
}
