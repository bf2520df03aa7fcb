/*
 * Holds the entry point and a set of low-level helpers over raw memory laid out with 4-byte
 * pointers. Main passes control to WinMain, which hands the process to the Windows service host.
 * StartApplication is a separate route that runs the WPF App until it is shut down explicitly. The
 * remaining routines read and write structures at fixed byte offsets. Vectors of Module pointers
 * are three words (first, last, end), and shared handles to License are an object word plus a
 * control-block word. Strings keep their size at offset 16 and capacity at 20. Handles must be
 * zeroed before they are reset or swapped, because a reset releases whatever control block is
 * already stored.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Windows;

internal partial class Module1
{
    /// <summary>
    /// Builds an iterator by storing the element pointer as its only word; the container argument
    /// is not recorded.
    /// </summary>
    internal static unsafe std.aaw* cui(std.aaw* self, Module** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe void cuj(std.abb* self, Module** _Ptr, uint _Count)
    {
        // Frees a block of _Count four-byte slots; the element size passed to bjm must match the
        // 4u used when cuu or cuy allocated it.
        bjm((void*)_Ptr, _Count, 4u);
    }

    internal static unsafe Module*** cuk(std.aay* self)
    {
        // The vector's third word, at offset 8, is the end-of-capacity pointer; it is returned by
        // address so callers can update it in place.
        return (Module***)((byte*)self + 8);
    }

    internal static unsafe std.aaz* ekq(std.aay* self)
    {
        return (std.aaz*)self;
    }

    internal static unsafe std.abb* cul(std.aay* self)
    {
        return (std.abb*)self;
    }

    /// <summary>
    /// Picks a new capacity in elements by growing the current capacity by half. Capacity is (end -
    /// first) / 4, read from offsets 8 and 0. If adding the half would pass 1073741823, the largest
    /// count of 4-byte slots, num becomes 0 and the request wins. Example: capacity 10, _Count 12
    /// gives 10 + 5 = 15, and 15 is returned; with _Count 20 the result is 20.
    /// </summary>
    internal static unsafe uint cuo(std.aav* self, uint _Count)
    {
        uint num;
        // The right shift by 2 turns a byte distance into a count of four-byte pointers.
        uint num2 = (uint)(*(int*)((byte*)self + 8) - *(int*)self >> 2);
        uint num3 = num2 >> 1;
        // Written as a subtraction so that the sum num3 + num2 is never formed when it could
        // overflow the limit.
        if (1073741823u - num3 < num2)
        {
            num = 0u;
        }
        else
        {
            num = num3 + num2;
        }

        if (num >= _Count)
        {
            return num;
        }

        return _Count;
    }

    internal static unsafe uint cuq(std.aav* self)
    {
        return 1073741823u;
    }

    internal static unsafe uint cur(std.aav* self)
    {
        // Reports spare capacity, not size: it measures end (offset 8) minus last (offset 4), in
        // elements.
        return (uint)(*(int*)((byte*)self + 8) - *(int*)((byte*)self + 4) >> 2);
    }

    internal static unsafe std.aaz* ekr(std.aba* self)
    {
        return (std.aaz*)self;
    }

    internal static unsafe std.abb* cus(std.aba* self)
    {
        return (std.abb*)self;
    }

    internal static unsafe uint cut(std.abb* self, std._Nil nil)
    {
        return 1073741823u;
    }

    internal static unsafe Module** cuu(std.abb* self, uint _Count)
    {
        // Allocates room for _Count pointers of 4 bytes each; the release path (cuj/cuw) must be
        // given the same count.
        return (Module**)bjl(_Count, 4u, true);
    }

    internal static unsafe Module*** eks(std.aay* self)
    {
        return (Module***)((byte*)self + 8);
    }

    internal static unsafe std.abb* ekt(std.aay* self)
    {
        return (std.abb*)self;
    }

    internal static unsafe uint cuv(std.aav* self)
    {
        // Reports total capacity in elements, from end (offset 8) minus first (offset 0).
        return (uint)(*(int*)((byte*)self + 8) - *(int*)self >> 2);
    }

    internal static unsafe void cuw(std.abd* self, Module** _Ptr, uint _Count)
    {
        bjm((void*)_Ptr, _Count, 4u);
    }

    internal static unsafe std.abb* eku(std.aba* self)
    {
        return (std.abb*)self;
    }

    internal static unsafe uint cux(std.abd* _Al)
    {
        return 1073741823u;
    }

    internal static unsafe Module** cuy(std.abd* self, uint _Count)
    {
        return (Module**)bjl(_Count, 4u, true);
    }

    internal static unsafe uint cuz(std.abd* self)
    {
        return 1073741823u;
    }

    internal static unsafe Module** cva(Module** _Val)
    {
        return _Val;
    }

    internal static unsafe Module** cvb(Module** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Puts the vector into the empty state with all three words zero, so size and capacity both
    /// read as 0 and no block is owned.
    /// </summary>
    internal static unsafe std.aba* cvc(std.aba* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe void cvd(Module** _First, uint _Count, Module** _Pval, std.abb* _Al)
    {
        std.cx cx = default(std.cx);
        // The default-constructed tag only selects the overload of cvj that performs the fill.
        cvj(_First, _Count, _Pval, _Al, cx);
    }

    /// <summary>
    /// Destroying a range of plain pointers needs no per-element work, so this is intentionally
    /// empty.
    /// </summary>
    internal static unsafe void cve(Module** _First, Module** _Last, std.abb* _Al)
    {
    }

    /// <summary>
    /// Relocates a range of pointers by raw byte copy and returns the destination end, which
    /// callers use as the new last pointer. memmove is used so that source and destination may
    /// overlap, as when elements shift within one buffer.
    /// </summary>
    internal static unsafe Module** cvf(std.aav* self, Module** _First, Module** _Last, Module** _Ptr)
    {
        uint num = (uint)((byte*)_Last - (byte*)_First);
        memmove(_Ptr, _First, num);
        return (Module**)((byte*)_Ptr + num);
    }

    /// <summary>
    /// Zeroes the three words so no stale first/last/end pointers survive before the vector is
    /// used.
    /// </summary>
    internal static unsafe std.aaz* cvg(std.aaz* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.abb* cvh(std.abb* self)
    {
        return self;
    }

    internal static unsafe std.abd* cvi(std.abd* self)
    {
        return self;
    }

    internal static unsafe void cvk(Module** first, Module** last, std.abb* allocator, std.cm tag)
    {
    }

    /// <summary>
    /// Same raw relocation as cvf. Example: 3 pointers span 12 bytes, so the result is _Dest + 12
    /// bytes, which is _Dest + 3 elements.
    /// </summary>
    internal static unsafe Module** cvl(Module** _First, Module** _Last, Module** _Dest, std.abb* _Al)
    {
        uint num = (uint)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, num);
        return (Module**)((byte*)_Dest + num);
    }

    /// <summary>
    /// Constructs one element in place by copying the pointer value; a null slot pointer is skipped
    /// rather than written.
    /// </summary>
    internal static unsafe void cvm(std.abb* self, Module** _Ptr, Module** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    internal static unsafe Module** cvn(Module** _Src)
    {
        return _Src;
    }

    internal static unsafe Module** cvo(Module** _First, Module** _Last, Module** _Dest, std.abb* _Al)
    {
        uint num = (uint)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, num);
        return (Module**)((byte*)_Dest + num);
    }

    /// <summary>
    /// Stores _Src into the caller's slot and returns that slot, so calls can be chained.
    /// </summary>
    internal static unsafe Module*** cvp(Module*** _Dest, Module** _Src)
    {
        *(int*)_Dest = (int)_Src;
        return _Dest;
    }

    internal static unsafe Module** cvq(Module** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void cvr(std.abd* _Al, Module** _Ptr, Module** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    internal static unsafe std._Really_trivial_ptr_iterator_tag* cvs(std._Really_trivial_ptr_iterator_tag* self, Module*** first, Module*** last)
    {
        return self;
    }

    /// <summary>
    /// The tag and allocator parameters only select this path; the copy itself is the same memmove
    /// as the other relocation helpers.
    /// </summary>
    internal static unsafe Module** cvt(Module** _First, Module** _Last, Module** _Dest, std.abb* __unnamed003, std._Really_trivial_ptr_iterator_tag __unnamed004, std.cm __unnamed005)
    {
        uint num = (uint)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, num);
        return (Module**)((byte*)_Dest + num);
    }

    internal static unsafe void cvu(std.abd* self, Module** _Ptr, Module** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    internal static unsafe Module** cvv(Module** _First, Module** _Last, Module** _Dest)
    {
        uint num = (uint)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, num);
        return (Module**)((byte*)_Dest + num);
    }

    /// <summary>
    /// Registers cxh to run when the process exits; the same register/initialise pair recurs below
    /// with other callbacks.
    /// </summary>
    internal static unsafe void cxg()
    {
        _atexit_m((delegate*<void>)(&cxh));
    }

    internal static unsafe void cxi()
    {
        // bhv runs first and only then is the shared avl flag set, so any reader that checks avl
        // sees it after bhv has finished.
        bhv();
        avl = true;
    }

    /// <summary>
    /// Maps a module id to its single flag bit so ids can be OR-ed into one mask. Example: id 3
    /// gives 4096; ids outside 0 to 4 give 0, which adds no bit to a mask.
    /// </summary>
    internal static uint getModuleBit(int moduleId)
    {
        uint num = 0u;
        switch (moduleId)
        {
            case 0:
                num = 2u;
                break;
            case 1:
                num = 512u;
                break;
            case 2:
                num = 1024u;
                break;
            case 3:
                num = 4096u;
                break;
            case 4:
                num = 8192u;
                break;
        }

        return num;
    }

    /// <summary>
    /// Maps a product id to its flag bit. Id 1 and any unlisted id give 0, while ids 0 and 10 both
    /// map to 4, so they cannot be told apart in a mask built from these bits.
    /// </summary>
    internal static uint getProductBit(int productId)
    {
        uint num = 0u;
        switch (productId)
        {
            case 0:
                num = 4u;
                break;
            case 2:
                num = 1u;
                break;
            case 3:
                num = 8u;
                break;
            case 4:
                num = 64u;
                break;
            case 5:
                num = 16u;
                break;
            case 6:
                num = 128u;
                break;
            case 7:
                num = 32u;
                break;
            case 8:
                num = 256u;
                break;
            case 9:
                num = 2048u;
                break;
            case 10:
                num = 4u;
                break;
        }

        return num;
    }

    internal static unsafe void cyt()
    {
        _atexit_m((delegate*<void>)(&cyu));
    }

    internal static unsafe void cyv()
    {
        bhv();
        avl = true;
    }

    internal static unsafe void dag()
    {
        _atexit_m((delegate*<void>)(&dah));
    }

    internal static unsafe void dai()
    {
        bhv();
        avl = true;
    }

    internal unsafe static int Main()
    {
        // All four handle arguments are null or zero; WinMain does not use them.
        return WinMain(null, null, null, 0);
    }

    [STAThread]
    internal unsafe static int WinMain(HINSTANCE__* hInstance, HINSTANCE__* hPrevInstance, sbyte* lpCmd, int nCmd)
    {
        // Blocks inside the service control dispatcher until the service stops, then WinMain
        // returns 0 as the exit code.
        ServiceBase.Run(new JalleNexWindowsService());
        return 0;
    }

    internal static int StartApplication()
    {
        App application = new App();
        // OnExplicitShutdown keeps the application running after its last window closes; it ends
        // only when Shutdown is called, and Run returns that exit code.
        application.ShutdownMode = ShutdownMode.OnExplicitShutdown;
        return application.Run();
    }

    internal static int StartWindowsService()
    {
        ServiceBase.Run(new JalleNexWindowsService());
        return 0;
    }

    internal static unsafe void dbt()
    {
        _atexit_m((delegate*<void>)(&dbu));
    }

    internal static unsafe void dbv()
    {
        bhv();
        avl = true;
    }

    /// <summary>
    /// Stores the 64-bit time value directly as the object's only field.
    /// </summary>
    internal static unsafe ATL.CTime* ddc(ATL.CTime* self, long time)
    {
        *(long*)self = time;
        return self;
    }

    internal static unsafe void ddj()
    {
        _atexit_m((delegate*<void>)(&ddk));
    }

    internal static unsafe void ddl()
    {
        bhv();
        avl = true;
    }

    /// <summary>
    /// Converts only when the status word at offset 8 is zero, and requires the OS call to report
    /// TRUE (1); otherwise sysTime is not to be trusted and false is returned.
    /// </summary>
    internal static unsafe bool ddn(ATL.COleDateTime* self, _SYSTEMTIME* sysTime)
    {
        return *(int*)((byte*)self + 8) == 0 && VariantTimeToSystemTime(*(double*)self, sysTime) == 1;
    }

    /// <summary>
    /// Returns true only if both dates have a zero status word and self is earlier; any non-zero
    /// status on either side gives false rather than a comparison.
    /// </summary>
    internal static unsafe bool DateBefore(ATL.COleDateTime* self, ATL.COleDateTime* date)
    {
        if (*(int*)((byte*)self + 8) == 0 && 0 == *(int*)((byte*)date + 8))
        {
            double num = *(double*)self;
            double reference;
            // COleDateTime stores negative days with the fraction counting forward from the
            // integer day, so raw doubles do not order correctly. Values at or below the small
            // negative threshold are mirrored around their ceiling. Example: -1.25 has ceiling -1
            // and becomes -1 - (-0.25) = -0.75, which now sorts after -1.0 as its time of day
            // requires.
            if (num <= -5.787037037037037E-06)
            {
                double num3 = Math.Ceiling(num);
                reference = num3 - (num - num3);
            }
            else
            {
                reference = num;
            }

            double num4 = *(double*)date;
            double reference2;
            if (num4 <= -5.787037037037037E-06)
            {
                double num5 = Math.Ceiling(num4);
                reference2 = num5 - (num4 - num5);
            }
            else
            {
                reference2 = num4;
            }

            return reference < reference2;
        }

        return false;
    }

    /// <summary>
    /// Mirror of DateBefore with the same status check and negative-value adjustment; it also
    /// returns false, not an error, when either status word is non-zero.
    /// </summary>
    internal static unsafe bool DateAfter(ATL.COleDateTime* self, ATL.COleDateTime* date)
    {
        if (*(int*)((byte*)self + 8) == 0 && 0 == *(int*)((byte*)date + 8))
        {
            double num = *(double*)self;
            double reference;
            if (num <= -5.787037037037037E-06)
            {
                double num3 = Math.Ceiling(num);
                reference = num3 - (num - num3);
            }
            else
            {
                reference = num;
            }

            double num4 = *(double*)date;
            double reference2;
            if (num4 <= -5.787037037037037E-06)
            {
                double num5 = Math.Ceiling(num4);
                reference2 = num5 - (num4 - num5);
            }
            else
            {
                reference2 = num4;
            }

            return reference > reference2;
        }

        return false;
    }

    /// <summary>
    /// Any negative HRESULT is raised through _com_issue_error; zero and positive success codes
    /// pass silently.
    /// </summary>
    internal static void ddv(int hr)
    {
        if (hr < 0)
        {
            _com_issue_error(hr);
        }
    }

    [SpecialName]
    internal static unsafe _variant_t* ddz(_variant_t* self, _variant_t* varSrc)
    {
        // The target must be initialised as an empty VARIANT before VariantCopy, which clears its
        // destination first.
        VariantInit((tagVARIANT*)self);
        int num = VariantCopy((tagVARIANT*)self, (tagVARIANT*)varSrc);
        if (num < 0)
        {
            _com_issue_error(num);
        }

        return self;
    }

    [SpecialName]
    internal static unsafe std.afv* dee(std.afv* self, std.afv* other)
    {
        return self;
    }

    internal static unsafe void deg(std.@decimal.decimal32* self)
    {
    }

    internal static unsafe void dei(std.@decimal.decimal64* self)
    {
    }

    internal static unsafe void dek(std.@decimal.decimal128* self)
    {
    }

    /// <summary>
    /// Returns the raw License pointer held in the handle's first word, without touching the
    /// reference count.
    /// </summary>
    internal static unsafe License* deo(std.afs* self)
    {
        return *(License**)self;
    }

    internal static unsafe License* dep(std.afs* self)
    {
        return *(License**)self;
    }

    /// <summary>
    /// Releases the handle by passing its control-block word at offset 4 to del; an empty handle,
    /// whose word is zero, does nothing.
    /// </summary>
    internal static unsafe void deq(std.afs* self)
    {
        uint num = (uint)(*(int*)((byte*)self + 4));
        if (num != 0)
        {
            del(num);
        }
    }

    /// <summary>
    /// Empty state: both the object and control-block words are zero, which is what the release and
    /// reset helpers test for.
    /// </summary>
    internal static unsafe std.afs* des(std.afs* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Copies the one-byte flag, then delegates the ProductLicense stored at offset 4 to
    /// AssignProductLicense instead of copying its bytes.
    /// </summary>
    internal static unsafe std.ys* det(std.ys* self, std.ys* _Right)
    {
        *(sbyte*)self = *(sbyte*)_Right;
        AssignProductLicense((ProductLicense*)((byte*)self + 4), (ProductLicense*)((byte*)_Right + 4));
        return self;
    }

    internal static unsafe void dex(std.afz* self)
    {
        uint num = (uint)(*(int*)((byte*)self + 4));
        if (num != 0)
        {
            del(num);
        }
    }

    internal static unsafe License* dey(std.afz* self)
    {
        return *(License**)self;
    }

    internal static unsafe std.afz* dez(std.afz* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Swaps two handles word by word, control block first and then object pointer, so no counts
    /// change and nothing is released.
    /// </summary>
    internal static unsafe void dfa(std.afs* self, std.afs* _Other)
    {
        std._Ref_count_base* intPtr = (std._Ref_count_base*)(*(int*)((byte*)self + 4));
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Other + 4);
        *(int*)((byte*)_Other + 4) = (int)intPtr;
        License* intPtr2 = *(License**)self;
        *(int*)self = *(int*)_Other;
        *(int*)_Other = (int)intPtr2;
    }

    /// <summary>
    /// Move construction: self takes both words from _Right, and _Right is zeroed so that releasing
    /// it later does not release the moved control block.
    /// </summary>
    internal static unsafe std.afs* des(std.afs* self, std.afs* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        return self;
    }

    internal static unsafe void dfb(std.afz* self, std.afz* _Right)
    {
        std._Ref_count_base* intPtr = (std._Ref_count_base*)(*(int*)((byte*)self + 4));
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)_Right + 4) = (int)intPtr;
        License* intPtr2 = *(License**)self;
        *(int*)self = *(int*)_Right;
        *(int*)_Right = (int)intPtr2;
    }

    internal static unsafe std.afz* dez(std.afz* self, std.afz* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        return self;
    }

    /// <summary>
    /// Sets the flag byte to zero and constructs the embedded ProductLicense at offset 4 before the
    /// pair is used.
    /// </summary>
    internal static unsafe std.ys* dfc(std.ys* self)
    {
        *(sbyte*)self = 0;
        ConstructProductLicense((ProductLicense*)((byte*)self + 4));
        return self;
    }

    /// <summary>
    /// Comparison with null: only the object word is checked, not the control block.
    /// </summary>
    internal static unsafe bool dfd(std.afs* _Left, void* _Right)
    {
        return *(int*)_Left == 0;
    }

    internal static unsafe std.afs* dfe(std.afs* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ProductLicense* dff(ProductLicense* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void dfg(std._Ref_count_base** _Left, std._Ref_count_base** _Right)
    {
        std._Ref_count_base* intPtr = (std._Ref_count_base*)(*(int*)_Left);
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)intPtr;
    }

    internal static unsafe void dfh(License** _Left, License** _Right)
    {
        License* intPtr = *(License**)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)intPtr;
    }

    internal static unsafe License* dfi(std.afs* self)
    {
        return *(License**)self;
    }

    internal static unsafe std._Ref_count_base** dfj(std._Ref_count_base** _Arg)
    {
        return _Arg;
    }

    internal static unsafe License** dfk(License** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void dgw()
    {
        _atexit_m((delegate*<void>)(&dgx));
    }

    internal static unsafe void dgy()
    {
        bhv();
        avl = true;
    }

    internal static unsafe void dgz(uint* _Counter, uint _Value)
    {
        *(uint*)_Counter = _Value;
    }

    internal static unsafe void* dhc(std._Ref_count_base* self, type_info* typeInfo)
    {
        return null;
    }

    internal static unsafe void dhe(void* first, void* second)
    {
    }

    /// <summary>
    /// Cleans up the member at offset 104 with dhi first, then destroys it as a stream base; this
    /// order runs the derived cleanup before the base.
    /// </summary>
    internal static unsafe void dhg(std.hm* self)
    {
        std.hm* ptr = (std.hm*)((byte*)self + 104);
        dhi(ptr);
        DestroyStreamBase((std.hu*)ptr);
    }

    internal static unsafe std.afs* des(std.afs* self, void* nullPtr)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal static unsafe bool dhl(std.hq.sentry* self)
    {
        // The sentry's ok flag is the byte at offset 4; a non-zero byte means the stream was
        // ready.
        return *(sbyte*)((byte*)self + 4) != 0;
    }

    internal static unsafe bool dho(std.cs* self)
    {
        return *(sbyte*)self != 0;
    }

    /// <summary>
    /// Starts with the failure flag cleared and records the stream buffer it will write to.
    /// </summary>
    internal static unsafe std.cs* dhp(std.cs* self, std.ht* _Sb)
    {
        *(sbyte*)self = 0;
        *(int*)((byte*)self + 4) = (int)_Sb;
        return self;
    }

    /// <summary>
    /// Records the tm pointer and the format string's start and end. The end is found by scanning
    /// to the terminating zero; for an empty format the end stays equal to the start. Example: "%H"
    /// leaves the end two bytes past the start.
    /// </summary>
    internal static unsafe std.ahk* dht(std.ahk* self, tm* _Tptr_arg, sbyte* _Fmt_arg)
    {
        *(int*)self = (int)_Tptr_arg;
        *(int*)((byte*)self + 4) = (int)_Fmt_arg;
        *(int*)((byte*)self + 8) = (int)_Fmt_arg;
        if (*_Fmt_arg != 0)
        {
            sbyte* ptr = _Fmt_arg;
            do
            {
                ptr++;
            }
            while (*ptr != 0);
            *(int*)((byte*)self + 8) = (int)ptr;
        }

        return self;
    }

    internal static unsafe void dib(std.ahl* self)
    {
        // The License lives at offset 12 in this block, and its member at offset 88 is what cho
        // cleans up.
        License* ptr = (License*)((byte*)self + 12);
        cho((std.xn*)((byte*)ptr + 88));
    }

    internal static unsafe License* dic(std.ahl* self)
    {
        return (License*)((byte*)self + 12);
    }

    internal static unsafe std.ahk* did(std.ahk* self, tm* _Tptr_arg, sbyte* _Fmt_arg)
    {
        *(int*)self = (int)_Tptr_arg;
        *(int*)((byte*)self + 4) = (int)_Fmt_arg;
        *(int*)((byte*)self + 8) = (int)_Fmt_arg;
        if (*_Fmt_arg != 0)
        {
            sbyte* ptr = _Fmt_arg;
            do
            {
                ptr++;
            }
            while (*ptr != 0);
            *(int*)((byte*)self + 8) = (int)ptr;
        }

        return self;
    }

    /// <summary>
    /// Cleans up the member at offset 88. When bit 1 of _Flags is set it also frees the 100-byte
    /// object, and the pointer is returned either way so callers can tell the two cases by the
    /// flag.
    /// </summary>
    internal static unsafe void* die(License* self, uint _Flags)
    {
        cho((std.xn*)((byte*)self + 88));
        if ((_Flags & 1) != 0)
        {
            delete(self, 100u);
        }

        return self;
    }

    internal static unsafe License* dih(License* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reset: the old control block is released before the new pair is stored, so a handle that
    /// already holds one does not keep it alive.
    /// </summary>
    internal static unsafe void dij(std.afs* self, License* _Px, std._Ref_count_base* _Rx)
    {
        uint num = (uint)(*(int*)((byte*)self + 4));
        if (num != 0)
        {
            del(num);
        }

        *(int*)((byte*)self + 4) = (int)_Rx;
        *(int*)self = (int)_Px;
    }

    internal static unsafe void dim(std.afz* self, License* _Other_ptr, std._Ref_count_base* _Other_rep)
    {
        uint num = (uint)(*(int*)((byte*)self + 4));
        if (num != 0)
        {
            del(num);
        }

        *(int*)((byte*)self + 4) = (int)_Other_rep;
        *(int*)self = (int)_Other_ptr;
    }

    internal static unsafe void djz()
    {
        _atexit_m((delegate*<void>)(&dka));
    }

    internal static unsafe void dkb()
    {
        bhv();
        avl = true;
    }

    internal static unsafe void dkd(std.aip* self, std.gw* _Newpcvt)
    {
        // When the converter never changes data, the slot at 56 is left null so no conversion
        // buffer is set up; otherwise the converter is kept and InitBuffer prepares the buffer for
        // it.
        if (AlwaysNoConversion((std.codecvt_base*)_Newpcvt))
        {
            *(int*)((byte*)self + 56) = 0;
        }
        else
        {
            *(int*)((byte*)self + 56) = (int)_Newpcvt;
            InitBuffer((std.ht*)self);
        }
    }

    /// <summary>
    /// Scans at most _N wide chars and returns the first match, or null if none is found or _N is
    /// 0.
    /// </summary>
    internal unsafe static char* wmemchr(char* _S, [MarshalAs(UnmanagedType.U2)] char _C, uint _N)
    {
        while (0u < _N)
        {
            if (*_S == _C)
            {
                return _S;
            }

            ++_S;
            _N--;
        }

        return null;
    }

    /// <summary>
    /// Returns -1 or 1 from the first differing pair of UTF-16 units compared as unsigned values,
    /// or 0 when all _N match. Example: 'a' vs 'b' gives -1.
    /// </summary>
    internal static unsafe int wmemcmp(char* _S1, char* _S2, uint _N)
    {
        while (0u < _N)
        {
            if (*_S1 != *_S2)
            {
                int num = -1;
                if (*_S1 >= *_S2)
                {
                    num = -num;
                }

                return num;
            }

            ++_S1;
            ++_S2;
            _N--;
        }

        return 0;
    }

    /// <summary>
    /// Fills _N wide chars and returns the original start, not the end.
    /// </summary>
    internal unsafe static char* wmemset(char* _S, [MarshalAs(UnmanagedType.U2)] char _C, uint _N)
    {
        char* ptr = _S;
        while (0u < _N)
        {
            *ptr = _C;
            ++ptr;
            _N--;
        }

        return _S;
    }

    internal static unsafe void dlq()
    {
        _atexit_m((delegate*<void>)(&dlr));
    }

    internal static unsafe void dls()
    {
        bhv();
        avl = true;
    }

    /// <summary>
    /// Same three-way result as wmemcmp; a zero count returns 0 without reading either buffer.
    /// </summary>
    internal static unsafe int dlt(char* _First1, char* _First2, uint _Count)
    {
        int result;
        if (_Count == 0)
        {
            result = 0;
        }
        else
        {
            uint num = _Count;
            char* ptr = _First2;
            char* ptr2 = _First1;

            while (0 < num)
            {
                if (*ptr2 != *ptr)
                {
                    int num2 = -1;
                    if (*ptr2 >= *ptr)
                    {
                        num2 = -num2;
                    }

                    return num2;
                }

                ++ptr2;
                ++ptr;
                num--;
            }

            result = 0;
        }

        return result;
    }

    /// <summary>
    /// Counts wide chars up to the terminating zero. Example: "ab" stops at index 2 and gives 2; an
    /// empty string gives 0.
    /// </summary>
    internal static unsafe uint dlu(char* _First)
    {
        uint result;
        if (*_First == 0)
        {
            result = 0;
        }
        else
        {
            char* ptr = _First;

            do
            {
                ptr++;
            } while (*ptr != 0);

            result = (uint)(ptr - _First);
        }

        return result;
    }

    /// <summary>
    /// Returns a pointer to the first char equal to *_Ch within _Count chars, or null.
    /// </summary>
    internal static unsafe char* dlv(char* _First, uint _Count, char* _Ch)
    {
        char* result;
        if (_Count == 0)
        {
            result = null;
        }
        else
        {
            uint num = _Count;
            char* ptr = _First;

            while (0 < num)
            {
                if (*ptr == *_Ch)
                {
                    return ptr;
                }

                ++ptr;
                num--;
            }

            result = null;
        }

        return result;
    }

    internal unsafe static char* biq(char* _First, uint _Count, [MarshalAs(UnmanagedType.U2)] char _Ch)
    {
        uint num = _Count;
        char* ptr = _First;

        while (0 < num)
        {
            *ptr = _Ch;
            ++ptr;
            num--;
        }

        return _First;
    }

    /// <summary>
    /// Stores the locale implementation obtained from InitLocale in the word at offset 4.
    /// </summary>
    internal static unsafe std.locale* bju(std.locale* self)
    {
        *(int*)((byte*)self + 4) = (int)InitLocale(true);
        return self;
    }

    internal static unsafe std.experimental.filesystem.v1.path* dma(std.experimental.filesystem.v1.path* self, std.experimental.filesystem.v1.path* _Right)
    {
        dnq((std.gh*)self, (std.gh*)_Right);
        return self;
    }

    internal static unsafe std.experimental.filesystem.v1.path* dmc(std.experimental.filesystem.v1.path* self, std.experimental.filesystem.v1.path* _Path)
    {
        return dqj(self, (std.gh*)_Path);
    }

    internal static unsafe bool dmf(std.experimental.filesystem.v1.path* self)
    {
        // The path is empty when its string's size word at offset 16 is zero.
        return *(int*)((byte*)self + 16) == 0;
    }

    internal static unsafe bool dmt(std.ajz* self, std.ajz* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }

    internal static unsafe std.aki* dmu(std.aki* self)
    {
        *(int*)self = *(int*)self + 1;
        return self;
    }

    internal static unsafe byte* dmv(std.aki* self)
    {
        return *(byte**)self;
    }

    /// <summary>
    /// Returns an iterator at the buffer's second word, at offset 4, while dmx below uses the first
    /// word.
    /// </summary>
    internal static unsafe std.aki* dmw(std.xn* self, std.aki* _ByteBuffer)
    {
        *(int*)_ByteBuffer = *(int*)((byte*)self + 4);
        return _ByteBuffer;
    }

    internal static unsafe std.aki* dmx(std.xn* self, std.aki* _ByteBuffer)
    {
        *(int*)_ByteBuffer = *(int*)self;
        return _ByteBuffer;
    }

    internal static unsafe void dna(std.ako* self)
    {
        uint num = (uint)(*(int*)((byte*)self + 4));
        if (num != 0)
        {
            del(num);
        }
    }

    internal static unsafe std.gh* dnb(std.gh* _Str, char* _First, uint _Size, std.locale* __unnamed003)
    {
        // Builds the string from the half-open range [_First, _First + _Size); the locale argument
        // is not used.
        return don(_Str, _First, _First + _Size);
    }

    /// <summary>
    /// Inequality is the negation of dog: the iterators differ if either the word at offset 0 or
    /// the counter at offset 28 differs.
    /// </summary>
    internal static unsafe bool dnd(std.experimental.filesystem.v1.ake* self, std.experimental.filesystem.v1.ake* _Right)
    {
        return !(*(int*)self == *(int*)_Right && *(int*)((byte*)self + 28) == *(int*)((byte*)_Right + 28));
    }

    /// <summary>
    /// Moves the iterator back one step by replaying forward from zero. The counter at 28 is saved
    /// and reset, and dnf is called until the counter reaches the saved value; the value from just
    /// before the last step is then stored. Example: saved 3 and dnf adding one per call gives
    /// counters 1, 2 and 3, so 2 is kept. dof then refreshes the iterator's element.
    /// </summary>
    internal unsafe static std.experimental.filesystem.v1.ake* dne(std.experimental.filesystem.v1.ake* self)
    {
        uint num = (uint)(*(int*)((byte*)self + 28));
        *(int*)((byte*)self + 28) = 0;
        uint num3 = 0u;
        uint num2;
        do
        {
            num2 = num3;
            dnf(self);
            num3 = (uint)(*(int*)((byte*)self + 28));
        }
        while (num3 < num);
        *(int*)((byte*)self + 28) = (int)num2;
        dof(self);
        return self;
    }

    internal static unsafe std.experimental.filesystem.v1.path* dng(std.experimental.filesystem.v1.ake* self)
    {
        return (std.experimental.filesystem.v1.path*)((byte*)self + 4);
    }

    internal static unsafe bool dnk(std.gh* self)
    {
        return *(int*)((byte*)self + 16) == 0;
    }

    internal static unsafe uint dnl(std.gh* self)
    {
        return (uint)(*(int*)((byte*)self + 16));
    }

    /// <summary>
    /// Strings shorter than the inline buffer keep their chars inside the object; from capacity 8
    /// up the first word points to heap storage. Example: capacity 7 reads inline, capacity 8
    /// follows the pointer.
    /// </summary>
    internal static unsafe char* dnn(std.gh* self, uint _Off)
    {
        char* ptr;
        if (8u <= (uint)(*(int*)((byte*)self + 20)))
        {
            ptr = *(char**)self;
        }
        else
        {
            ptr = (char*)self;
        }

        return ptr + _Off;
    }

    internal static unsafe char* ekw(std.gh* self, uint _Off)
    {
        char* ptr;
        if (8u <= (uint)(*(int*)((byte*)self + 20)))
        {
            ptr = *(char**)self;
        }
        else
        {
            ptr = (char*)self;
        }

        return ptr + _Off;
    }

    /// <summary>
    /// Returns an iterator at the end, found from the data start plus the size at offset 16.
    /// </summary>
    internal static unsafe std.cw* dno(std.gh* self, std.cw* _Elem)
    {
        char* ptr;
        if (8u <= (uint)(*(int*)((byte*)self + 20)))
        {
            ptr = *(char**)self;
        }
        else
        {
            ptr = (char*)self;
        }

        *(int*)_Elem = (int)(ptr + *(int*)((byte*)self + 16));
        return _Elem;
    }

    internal static unsafe std.cw* dnp(std.gh* self, std.cw* _Elem)
    {
        char* ptr;
        if (8u <= (uint)(*(int*)((byte*)self + 20)))
        {
            ptr = *(char**)self;
        }
        else
        {
            ptr = (char*)self;
        }

        *(int*)_Elem = (int)ptr;
        return _Elem;
    }

    /// <summary>
    /// Assigning a string to itself is skipped, because bqw would clear the source before doo
    /// copies from it.
    /// </summary>
    internal static unsafe std.gh* dnq(std.gh* self, std.gh* _Right)
    {
        if (self != _Right)
        {
            bqw(self, true, 0u);
            doo(self, _Right);
        }

        return self;
    }

    /// <summary>
    /// Narrow strings use a threshold of 16 rather than 8 because each char is one byte, so the
    /// same inline buffer holds twice as many.
    /// </summary>
    internal static unsafe std.aip* dkc(std.aip* self, std.fm* _Str, int _Mode, int _Prot)
    {
        sbyte* ptr;
        if (16u <= (uint)(*(int*)((byte*)_Str + 20)))
        {
            ptr = *(sbyte**)_Str;
        }
        else
        {
            ptr = (sbyte*)_Str;
        }

        return dkc(self, ptr, _Mode, _Prot);
    }

    internal static unsafe void dnr(std.aky* self)
    {
        // Frees exactly one 104-byte node.
        bjm(*(void**)self, 1u, 104u);
    }

    internal static unsafe bool dnt(std.ajz* self, std.ajz* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    internal static unsafe std.ajz* dnu(std.ajz* self)
    {
        *(int*)self = *(int*)self + 1;
        return self;
    }

    internal static unsafe byte* dnv(std.ajz* self)
    {
        return *(byte**)self;
    }

    internal static unsafe std.aki* dnw(std.aki* self, byte* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    /// <summary>
    /// The element starts 8 bytes into the node the iterator points at, past the node's first two
    /// words.
    /// </summary>
    internal static unsafe std.akg* dnx(std.ajx* self)
    {
        return (std.akg*)(*(int*)self + 8);
    }

    internal static unsafe std.alf* dny(std.alf* first, std.alf* second, std._Nil nil)
    {
        // Returns second unchanged; first and the nil tag are not used.
        return second;
    }

    internal static unsafe std.alf* dnz(std.alg* self)
    {
        return (std.alf*)self;
    }

    internal static unsafe std.alf* ekx(std.alg* self)
    {
        return (std.alf*)self;
    }

    internal static unsafe void doa(std.alg* self)
    {
        bjm(*(void**)self, 1u, 104u);
    }

    internal static unsafe void dob(std.akn* self)
    {
        dpd(self);
    }

    internal static unsafe std.ajx* doc(std.akn* self, std.ajx* _ByteBuffer)
    {
        *(int*)_ByteBuffer = *(int*)self;
        return _ByteBuffer;
    }

    internal static unsafe void doe(std.ali* self)
    {
        uint num = (uint)(*(int*)((byte*)self + 4));
        if (num != 0)
        {
            del(num);
        }
    }

    /// <summary>
    /// Two iterators are equal only if both the word at offset 0 and the counter at offset 28
    /// match.
    /// </summary>
    internal static unsafe bool dog(std.experimental.filesystem.v1.ake* self, std.experimental.filesystem.v1.ake* _Right)
    {
        return *(int*)self == *(int*)_Right && *(int*)((byte*)self + 28) == *(int*)((byte*)_Right + 28);
    }
}
