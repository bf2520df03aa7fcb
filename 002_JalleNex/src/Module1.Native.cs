/*
 * Declares the native entry points and fixed-address statics that the rest of the partial class
 * Module1 reaches through raw pointers. Most methods are P/Invoke imports from Windows system
 * DLLs, the C and C++ runtimes and MFC. The others carry no DllImport and rely on
 * MethodImplOptions.Unmanaged with PreserveSig alone. No method here has a managed body, so every
 * call crosses into native code with unmanaged pointers, and ownership follows the native side:
 * memory a runtime or heap function hands out goes back to that same family's release function.
 * The statics keep fixed addresses so native code can hold pointers to them across calls.
 */
using System;
using System.Diagnostics.SymbolStore;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Windows.Threading;
using Microsoft.Win32;
using g;

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType gives each static field below one address for its whole lifetime, so a
    /// raw pointer that native code keeps to it stays valid. Without the attribute no fixed address
    /// is promised, and a stored pointer could end up referring to stale storage.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress progressA;

    [FixedAddressValueType]
    internal static int countA;

    [FixedAddressValueType]
    internal static Progress progressB;

    [FixedAddressValueType]
    internal static int countB;

    [FixedAddressValueType]
    internal static Progress progressC;

    [FixedAddressValueType]
    internal static bool flagA;

    [FixedAddressValueType]
    internal static Progress progressD;

    /// <summary>
    /// Has the same pointer-to-function-pointer type as __onexitbegin_app_domain. Pointer
    /// arithmetic or comparison between two such pointers is only meaningful when both point into
    /// one allocation, so any code that walks entries between them must keep that true.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Untyped pointer: it has to be cast to the right native type before it is dereferenced, and
    /// nothing at this declaration records what that type is.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* exitData;

    [FixedAddressValueType]
    internal static int exitState;

    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// Each element is a delegate*&lt;void&gt;, a function pointer taking and returning nothing, so
    /// a stored entry must point at code with exactly that signature before it is invoked.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Reverses EncodePointer within the same process only, so a value has to be decoded by the
    /// process that encoded it. Decoding a pointer that was never encoded yields a meaningless
    /// address that must not be dereferenced or called. The ReliabilityContract states it neither
    /// corrupts state nor fails, which allows calls from constrained execution regions.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* DecodePointer(void* _Ptr);

    /// <summary>
    /// Mixes the pointer with a per-process secret, so the stored result is not a usable address
    /// until DecodePointer turns it back. An encoded null is not generally zero, so a null test on
    /// a stored value belongs after decoding.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* EncodePointer(void* _Ptr);

    /// <summary>
    /// STAThread only matters if this method is the process entry point, where it puts the main
    /// thread in a COM single-threaded apartment. PreserveSig returns the uint exit value as-is
    /// instead of turning it into an exception.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [STAThread]
    internal static extern uint _WinMainCRTStartup();

    /// <summary>
    /// Carries no DllImport, so no library or calling convention is named here. A Windows critical
    /// section must not be moved or copied after it is initialised, so the struct behind p0 needs a
    /// fixed address until DeleteCriticalSection releases it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe int InitCriticalSection(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2);

    /// <summary>
    /// Takes and returns an ATL.CAtlComModule pointer. The storage behind p0 is supplied by the
    /// caller, so the caller also controls when it is freed.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe ATL.CAtlComModule* ConstructComModule(ATL.CAtlComModule* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void DestroyComModule(ATL.CAtlComModule* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void TermComModule(ATL.CAtlComModule* p0);

    /// <summary>
    /// CallingConvention.ThisCall passes p0 as the this pointer. On 32-bit x86 it travels in ECX,
    /// and on x64 the setting has no effect because only one convention exists there. So for every
    /// ThisCall import in this class, p0 must point at a live native object of the declared type.
    /// SetLastError makes the runtime save the Win32 last error after each call, which
    /// Marshal.GetLastWin32Error then returns.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe std._Locinfo* ConstructLocinfo(std._Locinfo* p0, sbyte* p1);

    /// <summary>
    /// Overload of the import above with an extra int before the string pointer. The static types
    /// of the arguments decide which native function runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe std._Locinfo* ConstructLocinfo(std._Locinfo* p0, int p1, sbyte* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe void DestroyLocinfo(std._Locinfo* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe sbyte* GetLocinfoName(std._Locinfo* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe _Cvtvec* GetCvtvec(std._Locinfo* p0, _Cvtvec* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe lconv* GetLconv(std._Locinfo* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe sbyte* GetDayNames(std._Locinfo* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe sbyte* GetMonthNames(std._Locinfo* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe uint GetLocaleId(std.locale.id* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe std.locale.facet* ConstructFacet(std.locale.facet* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe void DestroyFacet(std.locale.facet* p0);

    /// <summary>
    /// MarshalAs(UnmanagedType.U1) marshals the result as one byte. The default bool marshaling is
    /// a four-byte Win32 BOOL, which would read three bytes the native function never set. Each
    /// bool return or parameter marked U1 in this class follows the same rule.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool CtypeIs(std.fr* p0, short p1, sbyte p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe sbyte CtypeMapFirst(std.fr* p0, sbyte p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe sbyte CtypeMapSecond(std.fr* p0, sbyte p1);

    /// <summary>
    /// Cdecl, not ThisCall: the caller pops the arguments. p0 is a pointer to a facet pointer, so
    /// the callee can write a facet address into the caller's variable, and that variable must live
    /// at a fixed address for the call.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe uint GetCtypeFacet(std.locale.facet** p0, std.locale* p1);

    /// <summary>
    /// One-byte bool result, see the U1 rule above. p0 is an ios_base pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool StreamStateCheck(std.ios_base* p0);

    /// <summary>
    /// Overloaded by arity: this form takes only the object, the next adds a long argument. Both
    /// return a long.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe long StreamWidth(std.ios_base* p0);

    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long StreamWidth(std.ios_base* p0, long p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe std.locale* GetStreamLocale(std.ios_base* p0, std.locale* p1);

    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe sbyte* GetErrorMessage(std.gy* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe std.gy* ConstructError(std.gy* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyInputStream(std.hs* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyStreamBuffer(std.ht* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyStreamBase(std.hu* p0);

    [DllImport("mfc140u.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe ATL.dj* ConstructAtlObject(ATL.dj* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("mfc140u.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe sbyte* GetAtlString(ATL.jj* p0);

    /// <summary>
    /// The bool parameter is also marked U1, so it travels as a single byte that matches a one-byte
    /// native bool.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe std.hs* ConstructInputStream(std.hs* p0, std.ht* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe sbyte* GetBufferStart(std.ht* p0);

    /// <summary>
    /// Three-pointer form. The two-pointer overload below takes the same buffer object, and the
    /// argument count selects between them.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe void SetBufferArea(std.ht* p0, sbyte* p1, sbyte* p2, sbyte* p3);

    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void SetBufferArea(std.ht* p0, sbyte* p1, sbyte* p2);

    /// <summary>
    /// The int is passed by value to the native buffer object. No range is checked on the managed
    /// side before the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AdvanceRead(std.ht* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe sbyte* GetReadPointer(std.ht* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe void SetWriteArea(std.ht* p0, sbyte* p1, sbyte* p2, sbyte* p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void AdvanceWrite(std.ht* p0, int p1);

    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe sbyte* GetReadEnd(std.ht* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetWriteStart(std.ht* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe sbyte* GetWritePointer(std.ht* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe sbyte* GetWriteEnd(std.ht* p0);

    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetBufferBase(std.ht* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe std.hu* ConstructStreamBase(std.hu* p0);

    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ht* GetStreamBuffer(std.hu* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe void SetStreamState(std.hu* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    /// <summary>
    /// Both the bool parameter and the bool result are one byte wide through MarshalAs U1.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe bool PrepareInput(std.hs* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ht* ConstructStreamBuffer(std.ht* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int BufferSync(std.ht* p0);

    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int BufferRead(std.ht* p0);

    /// <summary>
    /// In the C runtime this reports an invalid parameter and does not return, so code after a call
    /// to it should not expect to run.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void _invalid_parameter_noinfo_noreturn();

    /// <summary>
    /// Imported under the C name strstr. It returns a pointer into p0 at the first occurrence of
    /// p1, or null when there is none. Both strings must be null-terminated. For example, searching
    /// "abcabc" for "ca" returns p0 + 2. Because the result aliases p0, it is valid only while p0's
    /// buffer is.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcrt.dll", EntryPoint = "strstr", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* FindSubstring(sbyte* p0, sbyte* p1);

    /// <summary>
    /// Returns the default heap of the process. That heap belongs to the process and is not to be
    /// passed to HeapDestroy.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* GetProcessHeap();

    /// <summary>
    /// Only for a section that was initialised and is not owned by any thread. After this call the
    /// section must be initialised again before it is entered.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// free(null) does nothing. It only takes memory from this same msvcrt allocator, such as
    /// calloc below, and not blocks from HeapAlloc or other runtimes.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void free(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    /// <summary>
    /// Scans at most p2 bytes from p0 for the byte value of p1 and returns its address or null. For
    /// example, with p0 = "abc" and p1 = 'b', a count of 3 returns p0 + 1, while a count of 1
    /// returns null because the scan stops first. The count is a uint, so one call covers at most
    /// uint.MaxValue bytes.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* memchr(void* p0, int p1, uint p2);

    /// <summary>
    /// Throws a native C++ exception and does not return normally. p1 describes the type of the
    /// object at p0, and the catch handlers on the native side use it to match.
    /// </summary>
    [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    /// <summary>
    /// Frees every block in the heap at once, so each pointer into it becomes invalid. Returns
    /// nonzero on success.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int HeapDestroy(void* p0);

    /// <summary>
    /// p2 is the byte count. The block comes back uninitialised unless the flags in p1 ask for
    /// zeroed memory. It returns null on failure unless p1 asks the heap to raise exceptions
    /// instead. A uint size caps one request below 4 GiB.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* HeapAlloc(void* p0, uint p1, uint p2);

    /// <summary>
    /// Raises a structured exception with code p0. p2 argument values are read from p3, and Windows
    /// caps that count at 15. A flags value of 1 marks it noncontinuable, so a handler cannot
    /// resume execution after it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void RaiseException(uint p0, uint p1, uint p2, uint* p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int __CxxDetectRethrow(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    /// <summary>
    /// MFC throws a memory exception here and the call does not return to its caller.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("mfc140u.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern void AfxThrowMemoryException();

    /// <summary>
    /// On success the block may have moved, so the old pointer p2 must not be used again. On
    /// failure it returns null and p2 stays allocated, so writing the result straight over the only
    /// copy of p2 would lose that block.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* HeapReAlloc(void* p0, uint p1, void* p2, uint p3);

    /// <summary>
    /// Returns the byte length without the terminator, and 0 for a null BSTR. For example, a
    /// two-character BSTR gives 4.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("OLEAUT32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe uint SysStringByteLen(char* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// MFC throws an OLE exception carrying the status code p0. The call does not return to its
    /// caller.
    /// </summary>
    [DllImport("mfc140u.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void AfxThrowOleException(int p0);

    /// <summary>
    /// Copies p1 raw bytes from p0 with no conversion to UTF-16 and appends a terminator. If p0 is
    /// null the contents are left uninitialised. Odd lengths are kept: p1 = 3 gives
    /// SysStringByteLen 3. It returns null when allocation fails, and the result is released with
    /// SysFreeString.
    /// </summary>
    [DllImport("OLEAUT32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe char* SysAllocStringByteLen(sbyte* p0, uint p1);

    /// <summary>
    /// The runtime itself can change the thread's last error between two separate P/Invoke calls.
    /// The error of an earlier import is therefore read through Marshal.GetLastWin32Error, which
    /// holds the value saved because of SetLastError.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern uint GetLastError();

    /// <summary>
    /// Releases one exception pointer held in the storage at p0. Each copy made with
    /// __ExceptionPtrCopy needs its own destroy, or its reference to the exception object stays
    /// alive.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void __ExceptionPtrDestroy(void* p0);

    /// <summary>
    /// Clears p0 before a deep copy of p1, including BSTRs and arrays. p0 must therefore already be
    /// a valid VARIANT, for example one set up by VariantInit, and not raw memory. Returns an
    /// HRESULT.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("OLEAUT32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

    /// <summary>
    /// Overload with a size argument and no DllImport. PreserveSig means no HRESULT-style
    /// translation takes place on the way back.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, uint p1);

    /// <summary>
    /// The EntryPoint string is the exported symbol that the loader looks up in msvcrt.dll. The C#
    /// name delete only serves the callers in this class.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "??3@YAXPAX@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);

    /// <summary>
    /// Returns the size of block p2 in bytes. On failure it returns (SIZE_T)-1, which is
    /// uint.MaxValue in this signature, and it does not set the last error, so that value is the
    /// only sign of failure.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe uint HeapSize(void* p0, uint p1, void* p2);

    /// <summary>
    /// Copies the exception data from p0 into p1. When the source marks its message as owned, the
    /// string is duplicated so that each side owns its own copy, and each side is later released
    /// with __std_exception_destroy.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

    /// <summary>
    /// Counts the bytes before the terminator and returns 0 for a null pointer. For example, "abc"
    /// gives 3.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int lstrlenA(sbyte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FailWithMessageA(sbyte* p0);

    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FailWithMessageB(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void FailWithoutMessage();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe std.locale._Locimp* GetGlobalLocale([MarshalAs(UnmanagedType.U1)] bool p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe std.locale._Locimp* GetClassicLocale();

    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale._Locimp* InitLocale([MarshalAs(UnmanagedType.U1)] bool p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe std.locale._Locimp* MakeLocale(std._Locinfo* p0, int p1, std.locale._Locimp* p2, std.locale* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void FailWithMessageC(sbyte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void EnterLock(int p0);

    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void LeaveLock(int p0);

    /// <summary>
    /// Copies the exception pointer from p1 into the storage at p0 and adds a reference. Each copy
    /// made here needs a matching __ExceptionPtrDestroy.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

    /// <summary>
    /// The @ prefix lets the C# keyword new serve as a method name. p0 is a uint byte count, so one
    /// request stays below 4 GiB.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint = "??2@YAPAXI@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(uint p0);

    /// <summary>
    /// Fails while any window of the class still exists. p1 must be the same module instance that
    /// registered the class. Returns nonzero on success.
    /// </summary>
    [DllImport("USER32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int UnregisterClassA(sbyte* p0, HINSTANCE__* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    /// <summary>
    /// p2 must be a block from heap p0. The result of passing null is not defined, so callers check
    /// the pointer first. Returns nonzero on success.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int HeapFree(void* p0, uint p1, void* p2);

    /// <summary>
    /// Unlike memcpy, it copies correctly when the two regions overlap, and it returns p0. The size
    /// here is nuint, so it follows the pointer width, whereas most other sizes in this class are
    /// uint.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, nuint p2);

    /// <summary>
    /// Returns p0 * p1 zeroed bytes, or null on failure, including when that product overflows. For
    /// example, calloc(4, 8) gives 32 zero bytes. The block is released with free above.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* calloc(uint p0, uint p1);

    /// <summary>
    /// Sized release with no DllImport. The uint is passed along with the pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteSized(void* p0, uint p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

    /// <summary>
    /// Overloads with the same name: the two-pointer form takes a second License as its source, the
    /// one-pointer form does not. Argument count and pointer types pick the native function.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe License* ConstructLicense(License* p0, License* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe License* ConstructLicense(License* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe License* AssignLicense(License* p0, License* p1);

    /// <summary>
    /// The equality result is one byte through U1, matching the native one-byte bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe bool LicensesEqual(License* p0, License* p1);

    /// <summary>
    /// p2 is an int pointer, so the callee can read and update an int owned by the caller. That int
    /// must stay at a fixed address during the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void WriteLicense(License* p0, std.xn* p1, int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReadLicense(License* p0, std.xn* p1, int* p2);

    /// <summary>
    /// The Serialize and Deserialize overloads differ only by pointer types, so the static type of
    /// each argument picks the native function. Casting a pointer, say byte* to int*, quietly
    /// routes the call to a different one.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void Serialize(std.fm* p0, std.xn* p1, int* p2, int p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void Serialize(int* p0, byte* p1, int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void Serialize(int* p0, std.xn* p1, int* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void Deserialize(std.xn* p0, std.fm* p1, int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void Deserialize(std.xn* p0, int* p1, int* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe std.fm* StringFromBytes(std.fm* p0, std.xn* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.xn* BytesFromString(std.xn* p0, std.fm* p1);

    /// <summary>
    /// Returns nonzero on success; this is a plain result code and not an HRESULT. The double
    /// counts days from the OLE automation epoch, with the fraction as the time of day, so 2.25 is
    /// 6 a.m. two days after day zero. Milliseconds in the SYSTEMTIME are ignored.
    /// </summary>
    [DllImport("OLEAUT32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int SystemTimeToVariantTime(_SYSTEMTIME* p0, double* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void SerializeIntToVector(int* p0, std.xn* p1, int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void Serialize(ATL.COleDateTime* p0, std.xn* p1, int* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void DeserializeInt(std.xn* p0, int* p1, int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void Deserialize(std.xn* p0, ATL.COleDateTime* p1, int* p2);

    /// <summary>
    /// Inverse of SystemTimeToVariantTime. The fraction of the day is turned back into hours,
    /// minutes and seconds, so 2.5 gives noon two days after the epoch's day zero. Returns 0 when
    /// the double is outside the supported range.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("OLEAUT32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    internal static extern unsafe int VariantTimeToSystemTime(double p0, _SYSTEMTIME* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void Serialize(byte* p0, byte* p1, int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SerializeIntToBytes(int* p0, byte* p1, int* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void Serialize(ATL.COleDateTime* p0, byte* p1, int* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void Deserialize(std.xn* p0, byte* p1, int* p2);

    /// <summary>
    /// Returns nonzero on success. It fails while the object is selected into a device context.
    /// After a successful call the handle is invalid and must not be reused.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("GDI32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int DeleteObject(void* p0);

    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe std.locale.id* ConstructLocaleId(std.locale.id* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetLicenseValue(License* p0);

    /// <summary>
    /// The COleDateTime is passed by value, so its whole native layout is copied onto the stack.
    /// The managed struct must match the native size exactly.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetLicenseDate(License* p0, ATL.COleDateTime p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.COleDateTime* GetLicenseDate(License* p0, ATL.COleDateTime* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe ushort GetLicenseCode(License* p0);

    /// <summary>
    /// The one-byte bool result follows the U1 rule above.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool HasLicenseFlag(License* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe std.ys* GetLicenseEntry(License* p0, std.ys* p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe LicenseCollection* GetLicenseCollection(License* p0, LicenseCollection* p1);

    /// <summary>
    /// Sets the type to empty without freeing earlier contents. It belongs on fresh memory, because
    /// on a VARIANT that holds a BSTR or an array that content would be lost without release.
    /// </summary>
    [DllImport("OLEAUT32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void VariantInit(tagVARIANT* p0);

    /// <summary>
    /// Returns null on success. A non-null return means failure, and the handle is still valid in
    /// that case.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* LocalFree(void* p0);

    /// <summary>
    /// Returns the seconds since the Unix epoch and also writes them to *p0 when p0 is not null.
    /// Returns -1 on error.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long _time64(long* p0);

    /// <summary>
    /// Fills *p0 from the time at p1 and returns 0 on success, or an errno code such as EINVAL for
    /// null pointers or a negative time. In the filled struct, tm_mon counts from 0 and tm_year
    /// counts from 1900.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _localtime64_s(tm* p0, long* p1);

    /// <summary>
    /// Turns the HRESULT p0 into a thrown COM error, so the call does not return normally.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _com_issue_error(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyKey(Key* p0);

    /// <summary>
    /// The one-byte bool result follows the U1 rule above.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool CheckKey(Key* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ResetKey(Key* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe std.fm* GetManagerText(LicenseManager* p0, std.fm* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetManagerCount(LicenseManager* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Key* GetManagerKey(LicenseManager* p0, Key* p1);

    /// <summary>
    /// The ios_base object is passed as this. The one-byte result follows the U1 rule.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool StreamFailed(std.ios_base* p0);

    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int GetStreamFlags(std.ios_base* p0);

    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyOutputStream(std.hp* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.hq* WriteInt(std.hq* p0, int p1);

    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe std.hp* ConstructOutputStream(std.hp* p0, std.ht* p1, int p2);

    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe sbyte GetFillChar(std.hu* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe std.hq* FlushStream(std.hq* p0);

    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ReleaseOutput(std.hq* p0);

    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe std.hq* GetTiedStream(std.hu* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int PutChar(std.ht* p0, sbyte p1);

    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe sbyte WidenChar(std.hu* p0, sbyte p1);

    /// <summary>
    /// p2 is passed by value while p1 is a pointer, so the full layout of that struct is copied
    /// onto the native stack and must match the native type in size and field order. p5 points to a
    /// filled tm.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.cs* PutTime(std.ge* p0, std.cs* p1, std.cs p2, std.ios_base* p3, sbyte p4, tm* p5, sbyte* p6, sbyte* p7);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.hq* PutCharToStream(std.hq* p0, sbyte p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long PutChars(std.ht* p0, sbyte* p1, long p2);

    /// <summary>
    /// Same out-pattern as GetCtypeFacet: the callee writes the facet address through p0.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe uint GetTimeFacet(std.locale.facet** p0, std.locale* p1);

    /// <summary>
    /// Takes two byte-vector pointers and a key pointer. Ownership of the returned pointer is not
    /// recorded at this declaration.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe std.xn* RsaTransform(std.xn* p0, std.xn* p1, RsaKey* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe MPZ* ConstructMpz(MPZ* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void DestroyMpz(MPZ* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetMpzFromString(MPZ* p0, std.fm* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe std.xn* MpzToBytes(MPZ* p0, std.xn* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe std.fm* getUserName(std.fm* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe std.fm* getComputerName(std.fm* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool IsSupported();

    /// <summary>
    /// Returns a tm struct by value, so the managed tm layout must match the native one field for
    /// field.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern tm getCurrentTM();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.fm* removeSeparators(std.fm* p0, std.fm* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Key* ConstructKey(Key* p0);

    /// <summary>
    /// Two overloads that differ only in the type of p1, KeyInfo* or Key*. The pointer type a
    /// caller passes picks the native function.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe Key* CopyKey(Key* p0, KeyInfo* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Key* CopyKey(Key* p0, Key* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe KeyInfo* ConstructKeyInfo(KeyInfo* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyKeyInfo(KeyInfo* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe KeyInfo* ConstructKeyInfo(KeyInfo* p0, Key* p1);

    /// <summary>
    /// The equality result is one byte through U1.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe bool KeyInfosEqual(KeyInfo* p0, KeyInfo* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe License* GetKeyLicense(KeyInfo* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetKeyTextFirst(KeyInfo* p0, std.fm* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetKeyTextSecond(KeyInfo* p0, std.fm* p1);

    /// <summary>
    /// The bool flag travels as one byte through U1 on the parameter.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.fm* EncodeKey(KeyInfo* p0, std.fm* p1, RsaKey* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void DecodeKey(KeyInfo* p0, std.fm* p1, RsaKey* p2);

    /// <summary>
    /// The one-byte bool result follows the U1 rule above.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe bool AlwaysNoConversion(std.codecvt_base* p0);

    /// <summary>
    /// Overload of the one-argument GetStreamBuffer above. The extra ht pointer is passed after the
    /// this pointer p0.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ht* GetStreamBuffer(std.hu* p0, std.ht* p1);

    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale* GetBufferLocale(std.ht* p0, std.locale* p1);

    /// <summary>
    /// Takes two groups of three out-pointers, each two sbyte** and one int*, so the callee can
    /// store addresses and counts in the caller's variables. Each of those variables must stay at a
    /// fixed address during the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe void InitBuffer(std.ht* p0, sbyte** p1, sbyte** p2, int* p3, sbyte** p4, sbyte** p5, int* p6);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    internal static extern unsafe void InitBuffer(std.ht* p0);

    /// <summary>
    /// Same out-pattern as GetCtypeFacet, and also Cdecl.
    /// </summary>
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe uint GetCodecvtFacet(std.locale.facet** p0, std.locale* p1);

    /// <summary>
    /// The triple pointers let the callee hand back the addresses of fields inside the C FILE
    /// structure at p0. Writes through them change that stream's state directly. Returns an int
    /// status.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _get_stream_buffer_pointers(_iobuf* p0, sbyte*** p1, sbyte*** p2, int** p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe _iobuf* OpenFile(sbyte* p0, int p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.xn* SerializeLicense(License* p0, std.xn* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe std.xn* ConstructByteVector(std.xn* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe std.fm* ConstructString(std.fm* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void FailWithMessageD(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int _To_byte(char* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcp140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int _To_wide(sbyte* p0, char* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetModuleFileNameA(HINSTANCE__* p0, sbyte* p1, uint p2);

    /// <summary>
    /// With p3 = -1 the input is read up to its terminator, and the output count includes it. With
    /// p5 = 0 nothing is written, and the required byte count is returned. For example, "abc" with
    /// p3 = -1 returns 4. For UTF-8, p6 and p7 must be null or the call fails. A return of 0 means
    /// failure, with the reason in the last error.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

    /// <summary>
    /// p1 is a 1-based dimension index. For a one-dimensional array of five elements with lower
    /// bound 0, *p2 becomes 4. Returns an HRESULT.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("OLEAUT32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SafeArrayGetUBound(tagSAFEARRAY* p0, uint p1, int* p2);

    /// <summary>
    /// Returns the address of the calling thread's errno. It is read right after the call it
    /// describes, since later runtime calls may overwrite it.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int* _errno();

    /// <summary>
    /// With p3 = -1 the input runs to its terminator, and the count includes it. With p5 = 0 the
    /// required number of UTF-16 units is returned and nothing is written. For example, "abc" with
    /// p3 = -1 returns 4. Returns 0 on failure.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void _invalid_parameter_noinfo();

    /// <summary>
    /// The @ prefix allows the keyword decimal as a namespace name. The trailing bool is one byte
    /// through U1.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe std.@decimal.decimal128* ConstructDecimal128(std.@decimal.decimal128* p0, long p1, ulong p2, int p3, [MarshalAs(UnmanagedType.U1)] bool p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.@decimal._DecNumber* ConstructDecNumber(std.@decimal._DecNumber* p0, std.@decimal.afr p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void UnpackDecimal(uint* p0, ulong* p1, byte* p2, byte* p3, std.@decimal._DecNumber* p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// Runs the registered exit-time handlers and flushes the C streams, then returns to the caller
    /// without ending the process.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void _cexit();

    /// <summary>
    /// The argument is in milliseconds. Sleep(0) gives up the rest of the time slice to ready
    /// threads, and 0xFFFFFFFF waits without end.
    /// </summary>
    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    /// <summary>
    /// Ends the process at once without running exit-time handlers and does not return.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();

    /// <summary>
    /// Sets the stack-protection cookie. It has to run before any function built with stack checks
    /// is entered, or that function would compare against a different cookie when it returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [DllImport("vcruntime140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// Part of thread-safe local static initialisation. It blocks for at most p0 milliseconds and
    /// returns whether it was woken before that time ran out.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern bool _Init_thread_wait(uint p0);

    /// <summary>
    /// Wakes the threads waiting in _Init_thread_wait once an initialisation has finished.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_notify();

    /// <summary>
    /// Pairs with _Init_thread_lock. Each lock needs one unlock on every path, or other threads
    /// block on their next static initialisation.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_unlock();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void _Init_thread_lock();

    /// <summary>
    /// Ends the program through the C++ termination path and does not return.
    /// </summary>
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();
}
