// Stand-in for UnityScript's runtime helper that the converted scripts call.
using System;

namespace UnityScript.Lang
{
    public static class Extensions
    {
        public static int get_length(Array a) => a.Length;
    }
}
