/*
 * Declares the method-only attribute type that C# extension methods, such as those in
 * ArrayExtensions, rely on.
 */
using System;

namespace System.Runtime.CompilerServices
{
    [System.AttributeUsage(System.AttributeTargets.Method)]
    public sealed class ExtensionAttribute: Attribute { }
}
