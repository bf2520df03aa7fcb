/*
 * Provides container, date and license record helpers that work directly on raw memory through
 * fixed byte offsets. Vectors of bytes, ProductLicense pointers and Module pointers each use a
 * header of three 32-bit words: start of storage at offset 0, end of used elements at 4, and end
 * of reserved storage at 8. Construction zeroes all three words, element access and size come from
 * subtracting these words, and teardown frees the block and zeroes the header again.
 * ProductLicense and Module records are compared, read and written field by field at fixed
 * offsets, using an ATL-style date value that holds a double followed by an int status.
 */
#pragma warning disable 109

using System;
using System.ComponentModel.Design;
using System.Management;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

unsafe partial class Module1
{
    /// <summary>
    /// Returns the address of the header word at offset 8, the end of reserved storage; ejz yields
    /// the same address.
    /// </summary>
    internal static byte** chx(std.xo* self) {
        return (byte**)((byte*)self + 8);
    }

    internal static byte** ejz(std.xo* self) {
        return (byte**)((byte*)self + 8);
    }

    /// <summary>
    /// Returns the address of the header word at offset 4, the end of the used elements; eka below
    /// yields the same address.
    /// </summary>
    internal static byte** chy(std.xo* self) {
        return (byte**)((byte*)self + 4);
    }

    /// <summary>
    /// The header word at offset 0 holds the start of storage, so the header's own address doubles
    /// as the address of that word.
    /// </summary>
    internal static byte** ejw(std.xo* self) {
        return (byte**)self;
    }

    internal static global::std.xs* chz(std.xo* self) {
        return (global::std.xs*)self;
    }

    internal static global::std.xp* ejx(std.xo* self) {
        return (global::std.xp*)self;
    }

    internal static void cia(std.xo* self, std.xo* _Right) {
    }

    internal static void cib(std.xo* self) {
    }

    internal static void cic(std.xn* self, byte* _First, byte* _Last) {
    }

    /// <summary>
    /// Byte vectors have one-byte elements, so the size is the used end minus the start. For
    /// example, a start of 0x1000 and a used end of 0x1010 gives 16.
    /// </summary>
    internal static uint cid(std.xn* self) {
        return (uint)(*(int*)((byte*)self + 4) - *(int*)self);
    }

    internal static global::std.xs* cie(std.xr* self) {
        return (global::std.xs*)self;
    }

    internal static global::std.xp* ejy(std.xr* self) {
        return (global::std.xp*)self;
    }

    /// <summary>
    /// max_size ... 
    /// </summary>
    internal static uint cif(std.xu* _Al) {
        // For one-byte elements the largest count is the full uint range.
        return uint.MaxValue;
    }

    internal static byte** eka(std.xo* self) {
        return (byte**)((byte*)self + 4);
    }

    internal static global::std.xs* ekb(std.xo* self) {
        return (global::std.xs*)self;
    }

    /// <summary>
    /// allocate ... 
    /// </summary>
    internal static byte* cig(std.xu* self, uint _Count) {
        // Allocates _Count one-byte elements through bjl. Memory from here must be returned
        // through cih with the same count.
        return (byte*)bjl(_Count, 1u, true);
    }

    /// <summary>
    /// deallocate ... 
    /// </summary>
    internal static void cih(std.xu* self, byte* _Ptr, uint _Count) {
        // Passes the same count and element size 1 that cig used to allocate the block, so bjm
        // receives matching figures.
        bjm((void*)_Ptr, _Count, 1u);
    }

    internal static global::std.xs* ekc(std.xr* self) {
        return (global::std.xs*)self;
    }

    /// <summary>
    /// max_size ... 
    /// </summary>
    internal static uint cii(std.xu* self) {
        return uint.MaxValue;
    }

    /// <summary>
    /// operator!= ... 
    /// </summary>
    [return: MarshalAs (UnmanagedType.U1)]
    internal static bool cij(std.fm* _Left, std.fm* _Right) {
        // Inequality is true exactly when bmg returns a nonzero value for the two operands.
        return bmg(_Left, _Right) != 0;
    }

    internal static global::std.xp* cik(std.xp* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// All three header words are zeroed, which is the empty state. Teardown such as cma relies on
    /// a zero start meaning that no block is owned.
    /// </summary>
    internal static global::std.xo* cil(std.xo* self, global::std.xp* _Al) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static global::std.xn* cim(std.xn* _Arg) {
        return _Arg;
    }

    internal static global::std.xr* cin(std.xr* self, global::std._Zero_then_variadic_args_t tag) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// memmove allows the source and destination ranges to overlap. The count is _Last minus _First
    /// in bytes, so _First must not be after _Last. The return value points one past the last byte
    /// written, so calls can be chained.
    /// </summary>
    internal static byte* cio(std.xn* self, byte* _First, byte* _Last, byte* _Ptr) {
        uint _Count = (uint)(_Last - _First);
        memmove((void*)_Ptr, (void*)_First, _Count);
        return _Ptr + _Count;
    }

    internal static void cip(byte* _First, byte* _Last, global::std.xp* _Al) {
    }

    internal static global::std.xs* ciq(std.xs* self) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static global::std.xp* cir(std.xp* self) {
        return self;
    }

    internal static global::std.xu* cis(std.xu* self) {
        return self;
    }

    internal static global::std.xp* cit(std.xp* _Arg) {
        return _Arg;
    }

    internal static global::std.xr* ciu(std.xr* self, global::std._One_then_variadic_args_t tag, global::std.xp* _Val1) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// This is the same overlapping-safe byte copy as cio, taking an allocator argument that is not
    /// used.
    /// </summary>
    internal static byte* civ(byte* _First, byte* _Last, byte* _Dest, global::std.xp* _Al) {
        uint _Count = (uint)(_Last - _First);
        memmove((void*)_Dest, (void*)_First, _Count);
        return _Dest + _Count;
    }

    internal static void ciw(byte* first, byte* last, global::std.xp* allocator, std.cm tag) {
    }

    internal static global::std.xp* cir(std.xp* self, global::std.xp* _Right) {
        return self;
    }

    internal static global::std.xu* cis(std.xu* self, std.xu* other) {
        return self;
    }

    internal static byte* cix(byte* _Src) {
        return _Src;
    }

    /// <summary>
    /// This is the same byte copy again, returning the destination end. For example, copying 5
    /// bytes to address 0x200 returns 0x205.
    /// </summary>
    internal static byte* ciy(byte* _First, byte* _Last, byte* _Dest, global::std.xp* _Al) {
        uint _Count = (uint)(_Last - _First);
        memmove((void*)_Dest, (void*)_First, _Count);
        return _Dest + _Count;
    }

    /// <summary>
    /// operator= ... 
    /// </summary>
    internal static byte** ciz(byte** _Dest, byte* _Src) {
        *_Dest = _Src;
        // Returns the slot itself after storing the pointer into it, so assignments can be
        // chained.
        return _Dest;
    }

    internal static global::std._Really_trivial_ptr_iterator_tag* cja(std._Really_trivial_ptr_iterator_tag* self, byte** first, byte** last) {
        return self;
    }

    /// <summary>
    /// The iterator tag and the allocator do not affect the copy. Only the byte range and the
    /// destination matter.
    /// </summary>
    internal static byte* cjb(byte* _First, byte* _Last, byte* _Dest, global::std.xp* allocator, global::std._Really_trivial_ptr_iterator_tag iteratorTag, std.cm tag) {
        uint _Count = (uint)(_Last - _First);
        memmove((void*)_Dest, (void*)_First, _Count);
        return _Dest + _Count;
    }

    /// <summary>
    /// move ... 
    /// </summary>
    internal static byte* cjc(byte* _First, byte* _Last, byte* _Dest) {
        // memmove gives correct results even when _Dest lies inside the source range.
        uint _Count = (uint)(_Last - _First);
        memmove((void*)_Dest, (void*)_First, _Count);
        return _Dest + _Count;
    }

    /// <summary>
    /// Registers cko with _atexit_m so that it runs at process exit.
    /// </summary>
    internal static void ckn() {
        _atexit_m((delegate*<void>)&cko);
    }

    /// <summary>
    /// Calls bhv first and only then sets the shared avl flag to true. cpr and cru below follow the
    /// same sequence.
    /// </summary>
    internal static void ckp() {
        bhv();
        avl = true;
    }

    /// <summary>
    /// Assignment forwards to cli, treating the collection as its underlying pointer vector, and
    /// returns self for chaining.
    /// </summary>
    internal static LicenseCollection* cks(LicenseCollection* self, LicenseCollection* licenseCollection) {
        cli(self, (std.yt*)licenseCollection);
        return self;
    }

    /// <summary>
    /// Equality is decided entirely by clj on the underlying pointer vectors. cku below returns its
    /// negation.
    /// </summary>
    [return: MarshalAs (UnmanagedType.U1)]
    internal static bool ckt(LicenseCollection* self, LicenseCollection* licenseCollection) {
        return clj(self, (std.yt*)licenseCollection);
    }

    [return: MarshalAs (UnmanagedType.U1)]
    internal static bool cku(LicenseCollection* self, LicenseCollection* licenseCollection) {
        return !clj(self, (std.yt*)licenseCollection);
    }

    /// <summary>
    /// Only the ProductLicense stored at offset 4 needs teardown. The flag byte at offset 0 needs
    /// none.
    /// </summary>
    internal static void ckw(std.ys* self) {
        DestroyProductLicense((ProductLicense*)((byte*)self + 4));
    }

    /// <summary>
    /// Copies the leading flag byte first, then copy-constructs the ProductLicense that sits 4
    /// bytes in.
    /// </summary>
    internal static std.ys* ckx(std.ys* self, std.ys* source) {
        *(byte*)self = *(byte*)source;
        ConstructProductLicense((ProductLicense*)((byte*)self + 4), (ProductLicense*)((byte*)source + 4));
        return self;
    }

    /// <summary>
    /// Destroys the license in place and frees its memory only when bit 0 of flags is set.
    /// </summary>
    internal static void* clb(ProductLicense* self, uint flags) {
        DestroyProductLicense(self);
        // For example, flags 1 destroys the record and frees 36 bytes, while flags 0 only destroys
        // it. 36 bytes is the record length: fields up to offset 24, then a 12-byte Module pointer
        // vector.
        if ((flags & 1u) != 0u) {
            delete((void*)self, 36u);
        }
        return (void*)self;
    }

    /// <summary>
    /// Clears the vector by moving the used end back to the start. The storage stays reserved and
    /// the capacity is unchanged.
    /// </summary>
    internal static void cll(std.yt* self) {
        *(int*)((byte*)self + 4) = *(int*)self;
    }

    /// <summary>
    /// Computes start plus _Pos times 4 with no bounds check. The caller must keep _Pos below the
    /// value clo returns.
    /// </summary>
    internal static ProductLicense** clm(std.yt* self, uint _Pos) {
        return (ProductLicense**)(*(int*)self + (int)(_Pos * 4u));
    }

    internal static ProductLicense** ekd(std.yt* self, uint _Pos) {
        return (ProductLicense**)(*(int*)self + (int)(_Pos * 4u));
    }

    /// <summary>
    /// The used byte span shifted right by 2 gives the count of 4-byte pointer slots. For example,
    /// a start of 0x2000 and a used end of 0x200C gives 3.
    /// </summary>
    internal static uint clo(std.yt* self) {
        return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> 2);
    }

    /// <summary>
    /// Teardown is delegated to cma, which frees the storage and resets the header.
    /// </summary>
    internal static void clq(std.yt* self) {
        cma(self);
    }

    /// <summary>
    /// The header must be zeroed before cmf runs, so that cmf starts from an empty vector when it
    /// fills in _Count copies of *_Val.
    /// </summary>
    internal static std.yt* clr(std.yt* self, uint _Count, ProductLicense** _Val) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        cmf(self, _Count, _Val);
        return self;
    }

    /// <summary>
    /// Creates an empty vector with no allocated block.
    /// </summary>
    internal static std.yt* clr(std.yt* self) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Move assignment: self takes over _Right's three words and _Right is left empty, so only one
    /// vector owns the block afterwards.
    /// </summary>
    internal static std.xn* cls(std.xn* self, std.xn* _Right) {
        // Without this check, moving a vector into itself would release the block and then copy
        // back the now-stale words.
        if (self != _Right) {
            // Self's current storage is released before being overwritten, so that block is not
            // left unreferenced.
            cho(self);
            *(int*)self = *(int*)_Right;
            *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
            *(int*)((byte*)self + 8) = *(int*)((byte*)_Right + 8);
            *(int*)_Right = 0;
            *(int*)((byte*)_Right + 4) = 0;
            *(int*)((byte*)_Right + 8) = 0;
        }
        return self;
    }

    internal static void clt(std.xo* self, std.xp* _Al) {
    }

    /// <summary>
    /// Returns the address of the used-end word at offset 4; eke below yields the same address.
    /// </summary>
    internal static ProductLicense*** clu(std.yu* self) {
        return (ProductLicense***)((byte*)self + 4);
    }

    internal static ProductLicense*** eke(std.yu* self) {
        return (ProductLicense***)((byte*)self + 4);
    }

    /// <summary>
    /// Returns the address of the start word at offset 0; ekf below yields the same address.
    /// </summary>
    internal static ProductLicense*** clv(std.yu* self) {
        return (ProductLicense***)self;
    }

    internal static ProductLicense*** ekf(std.yu* self) {
        return (ProductLicense***)self;
    }

    internal static void clw(std.yu* self) {
    }

    internal static std.yu* clx(std.yu* self) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Constructs _Count copies of *_Pval starting at _Ptr through cnp, then returns the address
    /// just past the last new slot, _Ptr plus _Count times 4 bytes.
    /// </summary>
    internal static ProductLicense** clz(std.yt* self, ProductLicense** _Ptr, uint _Count, ProductLicense** _Pval) {
        std.cx _Guard = new std.cx();
        cnp(_Ptr, _Count, _Pval, (std.yv*)self, _Guard);
        return (ProductLicense**)((byte*)_Ptr + _Count * 4u);
    }

    /// <summary>
    /// Reserved capacity is the reserved end minus the start, divided by 4. For example, a start of
    /// 0x3000 and a reserved end of 0x3020 frees 8 slots through bjm.
    /// </summary>
    internal static void cma(std.yt* self) {
        uint first = (uint)*(int*)self;
        // A zero start means no block is owned, so an empty or already torn-down vector is left
        // unchanged.
        if (first != 0u) {
            uint end = (uint)*(int*)((byte*)self + 8);
            bjm((void*)first, (uint)((int)(end - first) >> 2), 4u);
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// True only for addresses within the used range, counting the start and excluding the used
    /// end.
    /// </summary>
    [return: MarshalAs (UnmanagedType.U1)]
    internal static bool cmc(std.yt* self, ProductLicense** _Ptr) {
        return (uint)_Ptr < (uint)*(int*)((byte*)self + 4) && (uint)*(int*)self <= (uint)_Ptr;
    }

    internal static void cmd(std.yt* self, ProductLicense** _First, ProductLicense** _Last) {
    }

    /// <summary>
    /// Drops _Count elements from the back by moving the used end back 4 bytes per element. _Count
    /// must not exceed the current size.
    /// </summary>
    internal static void cme(std.yt* self, uint _Count) {
        *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) - (int)_Count * 4;
    }

    /// <summary>
    /// Moves the header without the self check or release that cls performs, so self must not own a
    /// block beforehand.
    /// </summary>
    internal static void chs(std.xn* self, std.xn* _Right) {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)self + 8) = *(int*)((byte*)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        *(int*)((byte*)_Right + 8) = 0;
    }

    /// <summary>
    /// Releases a block of _Count pointer slots through bjm with 4-byte elements.
    /// </summary>
    internal static void cmg(std.yv* self, ProductLicense** _Ptr, uint _Count) {
        bjm((void*)_Ptr, _Count, 4u);
    }

    /// <summary>
    /// Returns the address of the reserved-end word at offset 8; ekg below yields the same address.
    /// </summary>
    internal static ProductLicense*** cmh(std.yu* self) {
        return (ProductLicense***)((byte*)self + 8);
    }

    internal static std.yx* cmi(std.yu* self) {
        return (std.yx*)self;
    }

    internal static std.yx* ekh(std.yu* self) {
        return (std.yx*)self;
    }

    internal static std.yv* cmj(std.yu* self) {
        return (std.yv*)self;
    }

    /// <summary>
    /// The growth rule is old capacity plus half of it, but never less than _Count. For example, a
    /// capacity of 8 grows to 12 for a request of 10 and to 20 for a request of 20.
    /// </summary>
    internal static uint cmm(std.yt* self, uint _Count) {
        uint oldCapacity = (uint)(*(int*)((byte*)self + 8) - *(int*)self >> 2);
        uint half = oldCapacity >> 1;
        uint newCapacity;
        // If adding half the old capacity would pass the 1073741823-slot limit, newCapacity
        // becomes 0, so the requested _Count is returned instead.
        if (1073741823u - half < oldCapacity) {
            newCapacity = 0u;
        } else {
            newCapacity = half + oldCapacity;
        }
        if (newCapacity >= _Count) {
            return newCapacity;
        }
        return _Count;
    }

    /// <summary>
    /// 1073741823 is 2^30 - 1, the largest slot count whose size in 4-byte units still fits in 32
    /// bits. cmt, cmx and cmz return the same limit.
    /// </summary>
    internal static uint cmo(std.yt* self) {
        return 1073741823u;
    }

    /// <summary>
    /// Unused capacity is the reserved end minus the used end, in 4-byte slots.
    /// </summary>
    internal static uint cmq(std.yt* self) {
        return (uint)(*(int*)((byte*)self + 8) - *(int*)((byte*)self + 4) >> 2);
    }

    internal static std.yx* cmr(std.yy* self) {
        return (std.yx*)self;
    }

    internal static std.yx* ekj(std.yy* self) {
        return (std.yx*)self;
    }

    internal static std.yv* cms(std.yy* self) {
        return (std.yv*)self;
    }

    internal static uint cmt(std.yv* self, std._Nil nil) {
        return 1073741823u;
    }

    /// <summary>
    /// Allocates _Count 4-byte slots through bjl, and cmg or cmw later release them with the same
    /// figures.
    /// </summary>
    internal static ProductLicense** cmu(std.yv* self, uint _Count) {
        return (ProductLicense**)bjl(_Count, 4u, true);
    }

    internal static ProductLicense*** ekg(std.yu* self) {
        return (ProductLicense***)((byte*)self + 8);
    }

    internal static std.yv* eki(std.yu* self) {
        return (std.yv*)self;
    }

    /// <summary>
    /// Capacity is counted over the whole reserved block, not only over the used part.
    /// </summary>
    internal static uint cmv(std.yt* self) {
        return (uint)(*(int*)((byte*)self + 8) - *(int*)self >> 2);
    }

    internal static void cmw(std.yz* self, ProductLicense** _Ptr, uint _Count) {
        bjm((void*)_Ptr, _Count, 4u);
    }

    internal static std.yv* ekk(std.yy* self) {
        return (std.yv*)self;
    }

    internal static uint cmx(std.yz* _Al) {
        return 1073741823u;
    }

    internal static ProductLicense** cmy(std.yz* self, uint _Count) {
        return (ProductLicense**)bjl(_Count, 4u, true);
    }

    internal static uint cmz(std.yz* self) {
        return 1073741823u;
    }

    /// <summary>
    /// Builds the pair in place: the flag byte from *_Val1 at offset 0, and the ProductLicense
    /// copied from _Val2 at offset 4.
    /// </summary>
    internal static std.ys* cna(std.ys* self, bool* _Val1, ProductLicense* _Val2) {
        *(byte*)self = *(byte*)_Val1;
        ConstructProductLicense((ProductLicense*)((byte*)self + 4), _Val2);
        return self;
    }

    internal static ProductLicense** cnb(ProductLicense** _Val) {
        return _Val;
    }

    internal static ProductLicense** cnc(ProductLicense** _Ptr) {
        return _Ptr;
    }

    /// <summary>
    /// Returns a constant false for these two allocator arguments, so every caller branching on it
    /// takes the same path.
    /// </summary>
    [return: MarshalAs (UnmanagedType.U1)]
    internal static bool cnd(std.xp* _Left, std.xp* _Right) {
        return false;
    }

    internal static void cne(std.xp* _Left, std.xp* _Right) {
    }

    internal static std.yy* cnf(std.yy* self, std._Zero_then_variadic_args_t tag) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Fills _Count slots starting at _First with *_Pval through cnp, using a fresh guard value.
    /// </summary>
    internal static void cng(ProductLicense** _First, uint _Count, ProductLicense** _Pval, std.yv* _Al) {
        std.cx _Guard = new std.cx();
        cnp(_First, _Count, _Pval, _Al, _Guard);
    }

    internal static void cnh(ProductLicense** _First, ProductLicense** _Last, std.yv* _Al) {
    }

    /// <summary>
    /// Here _Count is measured in bytes, not elements, so memmove copies the full pointer range.
    /// The result is advanced by the same byte count.
    /// </summary>
    internal static ProductLicense** cni(std.yt* self, ProductLicense** _First, ProductLicense** _Last, ProductLicense** _Ptr) {
        uint _Count = (uint)((byte*)_Last - (byte*)_First);
        memmove((void*)_Ptr, (void*)_First, _Count);
        return (ProductLicense**)((byte*)_Ptr + _Count);
    }

    internal static std.yx* cnj(std.yx* self) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static std.yv* cnk(std.yv* self) {
        return self;
    }

    internal static std.yz* cnl(std.yz* self) {
        return self;
    }

    internal static bool* cnm(bool* _Arg) {
        return _Arg;
    }

    internal static ProductLicense* cnn(ProductLicense* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Returns a constant true for the two allocator arguments, and cnt below does the same.
    /// </summary>
    [return: MarshalAs (UnmanagedType.U1)]
    internal static bool cno(std.xp* _Left, std.xp* _Right) {
        return true;
    }

    internal static void cne(std.xp* _Left, std.xp* _Right, std.cm tag) {
    }

    internal static void cnq(ProductLicense** first, ProductLicense** last, std.yv* allocator, std.cm tag) {
    }

    internal static ProductLicense** cnr(ProductLicense** _First, ProductLicense** _Last, ProductLicense** _Dest, std.yv* _Al) {
        uint _Count = (uint)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, _Count);
        return (ProductLicense**)((byte*)_Dest + _Count);
    }

    internal static std.xp* cns(std.xp* self, std.xp* _Right) {
        return self;
    }

    [return: MarshalAs (UnmanagedType.U1)]
    internal static bool cnt(std.xu* left, std.xu* right) {
        return true;
    }

    /// <summary>
    /// Writes the pointer value into the slot only when the slot address is not null. cnz and coc
    /// below behave the same way.
    /// </summary>
    internal static void cnu(std.yv* self, ProductLicense** _Ptr, ProductLicense** _Val) {
        if (_Ptr != null) {
            *_Ptr = *_Val;
        }
    }

    internal static ProductLicense** cnv(ProductLicense** _Src) {
        return _Src;
    }

    internal static ProductLicense** cnw(ProductLicense** _First, ProductLicense** _Last, ProductLicense** _Dest, std.yv* _Al) {
        uint _Count = (uint)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, _Count);
        return (ProductLicense**)((byte*)_Dest + _Count);
    }

    /// <summary>
    /// Stores _Src into the slot and returns the slot itself, so assignments can be chained.
    /// </summary>
    internal static ProductLicense*** cnx(ProductLicense*** _Dest, ProductLicense** _Src) {
        *_Dest = _Src;
        return _Dest;
    }

    internal static ProductLicense** cny(ProductLicense** _Arg) {
        return _Arg;
    }

    internal static void cnz(std.yz* _Al, ProductLicense** _Ptr, ProductLicense** _Val) {
        if (_Ptr != null) {
            *_Ptr = *_Val;
        }
    }

    internal static global::std._Really_trivial_ptr_iterator_tag* coa(std._Really_trivial_ptr_iterator_tag* self, ProductLicense*** first, ProductLicense*** last) {
        return self;
    }

    /// <summary>
    /// Copies raw pointer values byte for byte. The iterator tag, allocator and tag arguments do
    /// not change the result.
    /// </summary>
    internal static ProductLicense** cob(ProductLicense** _First, ProductLicense** _Last, ProductLicense** _Dest, std.yv* allocator, std._Really_trivial_ptr_iterator_tag iteratorTag, std.cm tag) {
        uint _Count = (uint)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, _Count);
        return (ProductLicense**)((byte*)_Dest + _Count);
    }

    internal static void coc(std.yz* self, ProductLicense** _Ptr, ProductLicense** _Val) {
        if (_Ptr != null) {
            *_Ptr = *_Val;
        }
    }

    internal static ProductLicense** cod(ProductLicense** _First, ProductLicense** _Last, ProductLicense** _Dest) {
        uint _Count = (uint)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, _Count);
        return (ProductLicense**)((byte*)_Dest + _Count);
    }

    /// <summary>
    /// Registers cpq with _atexit_m so that it runs at process exit.
    /// </summary>
    internal static void cpp() {
        _atexit_m((delegate*<void>)&cpq);
    }

    internal static void cpr() {
        bhv();
        avl = true;
    }

    /// <summary>
    /// Default date: the value is 0.0 and the status at offset 8 is 0, the status this file treats
    /// as valid.
    /// </summary>
    internal static ATL.COleDateTime* cps(ATL.COleDateTime* self) {
        *(double*)self = 0d;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// GetStatus ... 
    /// </summary>
    internal static ATL.COleDateTime.DateTimeStatus GetDateStatus(ATL.COleDateTime* self) {
        // The status is the int that follows the 8-byte date value.
        return (ATL.COleDateTime.DateTimeStatus)(*(int*)((byte*)self + 8));
    }

    /// <summary>
    /// SetValue ... 
    /// </summary>
    internal static int SetDateValue(ATL.COleDateTime* self, _SYSTEMTIME* systimeSrc) {
        // SystemTimeToVariantTime writes the converted date into the double at offset 0 and
        // returns nonzero on success. The status word at offset 8 is not touched here.
        return SystemTimeToVariantTime(systimeSrc, (double*)self);
    }

    /// <summary>
    /// operator== ... 
    /// </summary>
    /// <param name="date">
    /// Another date to compare
    /// </param>
    [return: MarshalAs (UnmanagedType.U1)]
    internal static bool DatesEqual(ATL.COleDateTime* self, ATL.COleDateTime* date) {
        // Dates with different status words are never equal, whatever their values.
        int status = *(int*)((byte*)self + 8);
        if (status != *(int*)((byte*)date + 8)) {
            return false;
        }
        // For example, values of 45000.0 and 45000.000004 differ by 4e-6 days, which is under
        // 5.787037037037037e-06, so the dates are equal.
        if (status == 0) {
            double own = *(double*)self;
            double other = *(double*)date;
            // equal within half a second
            return own + 5.787037037037037e-06 > other && own - 5.787037037037037e-06 < other;
        }
        // Two dates that both have status 2 are equal. Any other shared nonzero status, such as 1,
        // makes them unequal.
        return status == 2;
    }

    /// <summary>
    /// operator!= ... 
    /// </summary>
    /// <param name="date">
    /// Another date to compare
    /// </param>
    [return: MarshalAs (UnmanagedType.U1)]
    internal static bool DatesNotEqual(ATL.COleDateTime* self, ATL.COleDateTime* date) {
        return !DatesEqual(self, date);
    }

    /// <summary>
    /// operator== ... 
    /// </summary>
    [return: MarshalAs (UnmanagedType.U1)]
    internal static bool ModulesEqual(Module* self, Module* module) {
        // The Id at offset 0 is compared first. The date at offset 4 is only checked when the Ids
        // match.
        if (*(int*)self != *(int*)module) {
            return false;
        }
        return DatesEqual((ATL.COleDateTime*)((byte*)self + 4), (ATL.COleDateTime*)((byte*)module + 4));
    }

    /// <summary>
    /// operator!= ... 
    /// </summary>
    [return: MarshalAs (UnmanagedType.U1)]
    internal static bool ModulesNotEqual(Module* self, Module* module) {
        // The Id test runs first, so the date comparison happens only for modules with equal Ids.
        return *(int*)self != *(int*)module
            || !DatesEqual((ATL.COleDateTime*)((byte*)self + 4), (ATL.COleDateTime*)((byte*)module + 4));
    }

    /// <summary>
    /// set_Id ... 
    /// </summary>
    /// <param name="Id">
    /// Module ID
    /// </param>
    internal static void SetModuleId(Module* self, int Id) {
        *(int*)self = Id;
    }

    /// <summary>
    /// get_Id ... 
    /// </summary>
    /// <returns>
    /// The Module ID
    /// </returns>
    internal static int GetModuleId(Module* self) {
        return *(int*)self;
    }

    /// <summary>
    /// Read ... 
    /// </summary>
    /// <param name="v">
    /// The buffer to read from
    /// </param>
    /// <param name="readIndex">
    /// An in/out parameter to track the current read position in the buffer
    /// </param>
    internal static void ReadModule(Module* self, std.xn* v, int* readIndex) {
        // Handles the Id and then the date, with both calls sharing readIndex so the date is
        // processed after the Id. WriteModule uses the same field order.
        Serialize((int*)self, v, readIndex);
        Serialize((ATL.COleDateTime*)((byte*)self + 4), v, readIndex);
    }

    /// <summary>
    /// Write ... 
    /// </summary>
    /// <param name="v">
    /// The buffer to write to
    /// </param>
    internal static void WriteModule(Module* self, std.xn* v, int* readIndex) {
        // The field order matches ReadModule: the Id at offset 0, then the date at offset 4.
        Deserialize(v, (int*)self, readIndex);
        Deserialize(v, (ATL.COleDateTime*)((byte*)self + 4), readIndex);
    }

    /// <summary>
    /// Registers crt with _atexit_m so that it runs at process exit.
    /// </summary>
    internal static void crs() {
        _atexit_m((delegate*<void>)&crt);
    }

    internal static void cru() {
        bhv();
        avl = true;
    }

    /// <param name="dblSpanSrc">
    /// A span of time expressed in days
    /// </param>
    internal static ATL.COleDateTimeSpan* crv(ATL.COleDateTimeSpan* self, double dblSpanSrc) {
        *(double*)self = dblSpanSrc;
        *(int*)((byte*)self + 8) = 0;
        // Spans beyond plus or minus 3.615897e+06 days are flagged with status 1. Values inside
        // the range keep status 0.
        if (dblSpanSrc < -3.615897e+06 || dblSpanSrc > 3.615897e+06) {
            *(int*)((byte*)self + 8) = 1;
        }
        return self;
    }

    /// <summary>
    /// GetTotalDays ... 
    /// </summary>
    /// <returns>
    /// The number of days in this span
    /// </returns>
    internal static double GetSpanTotalDays(ATL.COleDateTimeSpan* self) {
        // The span is stored directly as a double count of days.
        return *(double*)self;
    }

    /// <summary>
    /// CheckRange ... 
    /// </summary>
    internal static void CheckSpanRange(ATL.COleDateTimeSpan* self) {
        // Only marks the span with status 1 when the value is out of range. It never resets the
        // status to 0.
        double value = *(double*)self;
        if (value < -3.615897e+06 || value > 3.615897e+06) {
            *(int*)((byte*)self + 8) = 1;
        }
    }

    /// <param name="dtSrc">
    /// A DATE to set this object to
    /// </param>
    internal static ATL.COleDateTime* cps(ATL.COleDateTime* self, double dtSrc) {
        *(double*)self = dtSrc;
        *(int*)((byte*)self + 8) = 0;
        // Sets the value with status 0 and no range check, unlike the span constructor crv.
        return self;
    }

    /// <summary>
    /// Values above the negative half-second tolerance are returned as they are. For example, -1.25
    /// has a ceiling of -1, and -1 - (-1.25 - -1) gives -0.75.
    /// </summary>
    internal static double crz(double date) {
        if (date > -5.787037037037037e-06) {
            return date;
        }
        double _Val = System.Math.Ceiling(date);
        return _Val - (date - _Val);
    }

    /// <summary>
    /// Values above the tolerance are returned as they are. For example, -1.25 has a floor of -2,
    /// and -2 - (-1.25) + -2 gives -2.75.
    /// </summary>
    internal static double csa(double f) {
        if (f > -5.787037037037037e-06) {
            return f;
        }
        double _Trunced = System.Math.Floor(f);
        return _Trunced - f + _Trunced;
    }

    /// <summary>
    /// operator== ... 
    /// </summary>
    [return: MarshalAs (UnmanagedType.U1)]
    internal static bool ProductLicensesEqual(ProductLicense* self, ProductLicense* lic) {
        // Fields are checked in layout order: Id at 0, ProductId at 4, the date at 8, UserCount at
        // 20, and finally the Module pointer vector at 24. The first mismatch returns false.
        if (*(int*)self != *(int*)lic) {
            return false;
        }
        if (*(int*)((byte*)self + 4) != *(int*)((byte*)lic + 4)) {
            return false;
        }
        if (!DatesEqual((ATL.COleDateTime*)((byte*)self + 8), (ATL.COleDateTime*)((byte*)lic + 8))) {
            return false;
        }
        if (*((byte*)self + 20) != *((byte*)lic + 20)) {
            return false;
        }
        // The last step passes this license together with the other license's vector at offset 24
        // to cta, and cta's result decides equality.
        return cta(self, (std.aav*)((byte*)lic + 24));
    }

    /// <summary>
    /// operator!= ... 
    /// </summary>
    [return: MarshalAs (UnmanagedType.U1)]
    internal static bool ProductLicensesNotEqual(ProductLicense* self, ProductLicense* lic) {
        return !ProductLicensesEqual(self, lic);
    }

    /// <summary>
    /// set_Id ... 
    /// </summary>
    internal static void SetProductLicenseId(ProductLicense* self, int Id) {
        *(int*)self = Id;
    }

    /// <summary>
    /// get_Id ... 
    /// </summary>
    internal static int GetProductLicenseId(ProductLicense* self) {
        return *(int*)self;
    }

    /// <summary>
    /// set_ProductId ... 
    /// </summary>
    /// <param name="ProductId">
    /// Product ID
    /// </param>
    internal static void SetProductId(ProductLicense* self, int ProductId) {
        *(int*)((byte*)self + 4) = ProductId;
    }

    /// <summary>
    /// get_ProductId ... 
    /// </summary>
    /// <returns>
    /// The Product ID
    /// </returns>
    internal static int GetProductId(ProductLicense* self) {
        // ProductId is the int at offset 4, just after the Id.
        return *(int*)((byte*)self + 4);
    }

    /// <summary>
    /// set_UserCount ... 
    /// </summary>
    /// <param name="UserCount">
    /// Simultaneous User Count
    /// </param>
    internal static void SetUserCount(ProductLicense* self, byte UserCount) {
        *((byte*)self + 20) = UserCount;
    }

    /// <summary>
    /// get_UserCount ... 
    /// </summary>
    /// <returns>
    /// The user count
    /// </returns>
    internal static byte GetUserCount(ProductLicense* self) {
        // UserCount is a single byte at offset 20, so its values range from 0 to 255.
        return *((byte*)self + 20);
    }

    /// <summary>
    /// operator!= ... 
    /// </summary>
    [return: MarshalAs (UnmanagedType.U1)]
    internal static bool ctd(std.aaw* self, std.aaw* _Right) {
        // Iterators differ when their stored addresses differ.
        return *(int*)self != *(int*)_Right;
    }

    /// <summary>
    /// operator++ ... 
    /// </summary>
    internal static global::std.aax* cte(std.aax* self) {
        *(int*)self = *(int*)self + 4;
        // Advancing adds 4 bytes, which is one Module pointer slot.
        return self;
    }

    /// <summary>
    /// The stored int is the address of the current slot.
    /// </summary>
    internal static Module** ctf(std.aax* self) {
        return (Module**)(*(int*)self);
    }

    /// <summary>
    /// Clears the Module pointer vector by setting the used end back to the start while keeping the
    /// storage.
    /// </summary>
    internal static void ctg(std.aav* self) {
        *(int*)((byte*)self + 4) = *(int*)self;
    }

    /// <summary>
    /// Returns start plus _Pos times 4 with no bounds check.
    /// </summary>
    internal static Module** cth(std.aav* self, uint _Pos) {
        return (Module**)(*(int*)self + (int)(_Pos * 4u));
    }

    internal static Module** ekm(std.aav* self, uint _Pos) {
        return (Module**)(*(int*)self + (int)(_Pos * 4u));
    }

    /// <summary>
    /// For example, a 20-byte used span gives 5 Module pointers.
    /// </summary>
    internal static uint ctj(std.aav* self) {
        return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> 2);
    }

    /// <summary>
    /// The end iterator takes the used end at offset 4, and ctm below takes the start at offset 0.
    /// </summary>
    internal static global::std.aax* ctl(std.aav* self, std.aax* iterator) {
        *(int*)iterator = *(int*)((byte*)self + 4);
        return iterator;
    }

    internal static global::std.aax* ctm(std.aav* self, std.aax* iterator) {
        *(int*)iterator = *(int*)self;
        return iterator;
    }

    internal static void ctn(std.aav* self) {
        cua(self);
    }

    /// <summary>
    /// Zeroes the header, then cuf fills in _Count copies of *_Val.
    /// </summary>
    internal static global::std.aav* cto(std.aav* self, uint _Count, Module** _Val) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        cuf(self, _Count, _Val);
        return self;
    }

    internal static global::std.aav* cto(std.aav* self) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// operator== ... 
    /// </summary>
    [return: MarshalAs (UnmanagedType.U1)]
    internal static bool ctp(std.aaw* self, std.aaw* _Right) {
        // Two iterators are equal when their stored addresses are equal.
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// operator++ ... 
    /// </summary>
    internal static global::std.aaw* ctq(std.aaw* self) {
        *(int*)self = *(int*)self + 4;
        return self;
    }

    /// <summary>
    /// operator* ... 
    /// </summary>
    internal static Module** ctr(std.aaw* self) {
        // The stored int is returned as the address of the current Module pointer slot.
        return (Module**)(*(int*)self);
    }

    /// <summary>
    /// The iterator stores only the slot address, and the container argument is not used.
    /// </summary>
    internal static global::std.aax* cts(std.aax* self, Module** _Parg, global::std._Container_base0* _Pvector) {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static Module*** ctt(std.aay* self) {
        return (Module***)((byte*)self + 4);
    }

    internal static Module*** eko(std.aay* self) {
        return (Module***)((byte*)self + 4);
    }

    internal static Module*** ctu(std.aay* self) {
        return (Module***)self;
    }

    internal static Module*** ekp(std.aay* self) {
        return (Module***)self;
    }

    internal static global::std.aaz* ctv(std.aay* self) {
        return (global::std.aaz*)self;
    }

    internal static void ctw(std.aay* self) {
    }

    internal static global::std.aay* ctx(std.aay* self) {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Fills _Count slots with *_Pval through cvj and returns the address just past them.
    /// </summary>
    internal static Module** ctz(std.aav* self, Module** _Ptr, uint _Count, Module** _Pval) {
        std.cx _Guard = new std.cx();
        cvj(_Ptr, _Count, _Pval, (std.abb*)self, _Guard);
        return (Module**)((byte*)_Ptr + _Count * 4u);
    }

    /// <summary>
    /// _Tidy ... 
    /// </summary>
    internal static void cua(std.aav* self) {
        // A zero start means nothing is owned. Otherwise the full reserved block is freed and the
        // header is zeroed, so a second call does nothing.
        uint first = (uint)*(int*)self;
        if (first != 0u) {
            uint end = (uint)*(int*)((byte*)self + 8);
            bjm((void*)first, (uint)((int)(end - first) >> 2), 4u);
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// True only for addresses from the start up to, but not including, the used end.
    /// </summary>
    [return: MarshalAs (UnmanagedType.U1)]
    internal static bool cuc(std.aav* self, Module** _Ptr) {
        return (uint)_Ptr < (uint)*(int*)((byte*)self + 4) && (uint)*(int*)self <= (uint)_Ptr;
    }

    internal static void cud(std.aav* self, Module** _First, Module** _Last) {
    }

    /// <summary>
    /// Moves the used end back by _Count slots. _Count must not exceed the current size.
    /// </summary>
    internal static void cue(std.aav* self, uint _Count) {
        *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) - (int)_Count * 4;
    }

    internal static global::std.aaz* cug(std.aba* self) {
        return (global::std.aaz*)self;
    }

    /// <summary>
    /// operator= ... 
    /// </summary>
    internal static void cuh(std.aaw* self, std.aaw* right) {
    }
}
