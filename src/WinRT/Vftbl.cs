/*
 * Defines sequential structs that mirror native COM memory: a bare vtable pointer, and a delegate
 * vtable.
 */
using Windows.Foundation;
using Windows.Foundation.Collections;
using System;
using System.Text.Json.Serialization;
using System.Runtime.InteropServices;

namespace WinRT
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct VftblPtr
    {
        public IntPtr Vftbl;
    }
}

namespace WinRT.Interop
{
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential)]
    internal struct IDelegateVftbl
    {
        public global::WinRT.Interop.IUnknownVftbl IUnknownVftbl;
        /// <summary>
        /// Invoke follows the IUnknown slots because sequential layout keeps that native slot
        /// order.
        /// </summary>
        public IntPtr Invoke;
    }
}
