/*
 * Low-level helpers that treat objects as raw memory of 32-bit words, storing pointers in
 * int-sized slots at fixed offsets. Most are pass-throughs, constructors that zero two or three
 * words, word swaps, and conditional pointer stores. Byte buffers keep a start word at offset 0
 * and an end word at offset 8: cho frees them through bjm and zeroes all three words, chj and chs
 * move the words and zero the source, and chr measures them. Two reply records share a prefix of
 * an int at 0, a field at 4 and an int at 28, so cgx reuses cgi through a cast before comparing
 * its own later fields. Text helpers do case-insensitive search, byte replacement, element-wise
 * transform and C-string duplication.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Each of these twelve returns its self pointer unchanged and never reads pszCategoryName, so
    /// the caller gets back exactly the object it passed in.
    /// </summary>
    internal static unsafe ATL.my* bwd(ATL.my* self, sbyte* pszCategoryName) { return self; }
    internal static unsafe ATL.na* bwe(ATL.na* self, sbyte* pszCategoryName) { return self; }
    internal static unsafe ATL.nc* bwf(ATL.nc* self, sbyte* pszCategoryName) { return self; }
    internal static unsafe ATL.ne* bwg(ATL.ne* self, sbyte* pszCategoryName) { return self; }
    internal static unsafe ATL.ng* bwh(ATL.ng* self, sbyte* pszCategoryName) { return self; }
    internal static unsafe ATL.ni* bwi(ATL.ni* self, sbyte* pszCategoryName) { return self; }
    internal static unsafe ATL.nk* bwj(ATL.nk* self, sbyte* pszCategoryName) { return self; }
    internal static unsafe ATL.nm* bwk(ATL.nm* self, sbyte* pszCategoryName) { return self; }
    internal static unsafe ATL.no* bwl(ATL.no* self, sbyte* pszCategoryName) { return self; }
    internal static unsafe ATL.nq* bwm(ATL.nq* self, sbyte* pszCategoryName) { return self; }
    internal static unsafe ATL.ns* bwn(ATL.ns* self, sbyte* pszCategoryName) { return self; }
    internal static unsafe ATL.nu* bwo(ATL.nu* self, sbyte* pszCategoryName) { return self; }

    internal static unsafe int bwp(uint* ptResult, uint tLeft, uint tRight)
    {
        // The test subtracts instead of adding so the test itself cannot wrap: with tLeft =
        // 4294967290 and tRight = 10, MaxValue - tLeft is 5, which is below 10, so the method
        // returns -2147024362 and leaves *ptResult unwritten. On success the sum is stored and 0
        // is returned.
        if (uint.MaxValue - tLeft < tRight) return -2147024362;
        *(int*)ptResult = (int)(tLeft + tRight);
        return 0;
    }

    internal static unsafe int bwq(int* ptResult, int tLeft, int tRight)
    {
        // Same pattern for signed values: with tLeft = 2147483640 and tRight = 10 the check sees 7
        // < 10 and returns the error code without storing anything; otherwise the sum is written
        // and 0 is returned.
        if (int.MaxValue - tLeft < tRight) return -2147024362;
        *ptResult = tLeft + tRight;
        return 0;
    }

    internal static unsafe void bwr(ATL.ji* self) { bno(self); }

    /// <summary>
    /// Rounds n up to the next multiple of nAlign by adding nAlign - 1 and clearing the low bits;
    /// the mask only works when nAlign is a power of two. Example: n = 5, nAlign = 4 gives 4 + 5 -
    /// 1 = 8, and 8 &amp; ~3 = 8; n = 8 also stays 8.
    /// </summary>
    internal static int bws(int n, uint nAlign) { return (int)nAlign + n - 1 & ~((int)nAlign - 1); }

    internal static void bwv() { }

    /// <summary>
    /// Both bww and bwx take the facet that bwu returns for _Loc and map _Ch through it. bww uses
    /// CtypeMapFirst and bwx uses CtypeMapSecond, so the two differ only in which mapping is
    /// applied.
    /// </summary>
    internal static unsafe sbyte bww(sbyte _Ch, std.locale* _Loc) { return CtypeMapFirst(bwu(_Loc), _Ch); }

    internal static unsafe sbyte bwx(sbyte _Ch, std.locale* _Loc) { return CtypeMapSecond(bwu(_Loc), _Ch); }

    internal static void bwz(std.cm _Tag) { }

    internal static void bxb(std.cm _Tag) { }

    /// <summary>
    /// Two values count as equal exactly when bmg returns 0 for them. The U1 attribute marshals the
    /// bool as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bxd(std.fm* _Left, std.fm* _Right) { return bmg(_Left, _Right) == 0; }

    /// <summary>
    /// Asks CtypeIs whether _Ch belongs to the class selected by mask 4 in the facet that bwu
    /// obtains from _Loc.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bxf(sbyte _Ch, std.locale* _Loc) { return CtypeIs(bwu(_Loc), (sbyte)4, _Ch); }

    internal static unsafe std.hs* bxg(std.hs* _Istr, std.fm* _Str) { return ejv(_Istr, _Str); }

    internal static unsafe std.kl* bxm(std.kl* _Arg) { return _Arg; }

    /// <summary>
    /// Both words are zeroed before bux runs, so bux receives the object in an all-zero state. Its
    /// result, truncated to 32 bits, then becomes the first word.
    /// </summary>
    internal static unsafe std.ju* bxn(std.ju* self, std.kl* _Al)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = (int)bux((std.kk*)self, 0u, 0);
        return self;
    }

    internal static unsafe std.fy* bxo(std.fy* _Arg) { return _Arg; }
    internal static unsafe std.fm* bxp(std.fm* _Val) { return _Val; }
    internal static unsafe std.fm* bxq(std.fm* _Ptr) { return _Ptr; }

    internal static unsafe void bxr(std.kn* self, std.fm* _Ptr, std.fm* _Src) { cdj((std.lt*)self, _Ptr, _Src); }
    internal static unsafe void bxs(std.kn* self, std.fm* _Ptr, std.fm* _Src) { cdk((std.lt*)self, _Ptr, _Src); }

    internal static unsafe std.fm* bxt(std.fm* _Val) { return _Val; }
    internal static unsafe std.fm* bxu(std.fm* _Arg) { return _Arg; }
    internal static unsafe std.kn* bxw(std.kn* _Arg) { return _Arg; }

    /// <summary>
    /// Zeroes the three 32-bit words at offsets 0, 4 and 8 and returns self so the call can be
    /// chained.
    /// </summary>
    internal static unsafe std.km* bxx(std.km* self, std.kn* _Al)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe std.fw* bxy(std.fw* _Arg) { return _Arg; }
    internal static unsafe std.kt* bya(std.kt* _Arg) { return _Arg; }

    /// <summary>
    /// Same sequence as bxn, but the first word is filled from bvb after both words have been
    /// cleared.
    /// </summary>
    internal static unsafe std.jv* byb(std.jv* self, std.kt* _Al)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = (int)bvb((std.ks*)self, 0u, 0);
        return self;
    }

    internal static unsafe std.fv* byc(std.fv* _Arg) { return _Arg; }

    /// <summary>
    /// Always reports false, whatever the arguments; cbt and cda below are the constant-true
    /// counterparts.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool byd(std.ku* _Left, std.ku* _Right) { return false; }

    internal static unsafe std.ku* byf(std.ku* _Arg) { return _Arg; }

    /// <summary>
    /// Exchanges the two 32-bit pointer slots through a temporary, so each slot ends up holding the
    /// other's old value.
    /// </summary>
    internal static unsafe void byh(std.ki** _Left, std.ki** _Right)
    {
        std.ki* _Tmp = (std.ki*)*(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)_Tmp;
    }

    /// <summary>
    /// Same three-step swap applied to two uint slots.
    /// </summary>
    internal static unsafe void byi(uint* _Left, uint* _Right)
    {
        uint _Tmp = (uint)(*(int*)_Left);
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)_Tmp;
    }

    internal static unsafe std.ld* byj(std.ld* self, std._Zero_then_variadic_args_t _Tag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe void byl(std.kq** _Left, std.kq** _Right)
    {
        std.kq* _Tmp = (std.kq*)*(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)_Tmp;
    }

    internal static unsafe sbyte* bym(sbyte* _Ptr) { return _Ptr; }
    internal static unsafe std.ku* byn(std.ku* self, std.kw* _Right) { return self; }
    internal static unsafe void byo(std.ku* _Left, std.ku* _Right) { }
    internal static unsafe void byp(std.ku* _Left, std.ku* _Right) { }
    internal static unsafe char** byr(char** _Val) { return _Val; }
    internal static unsafe void bys(std.lk* self, char** _Ptr) { }
    internal static unsafe char* byt(char* _Ptr) { return _Ptr; }
    internal static unsafe std.lk* byu(std.lk* _Arg) { return _Arg; }
    internal static unsafe sbyte** byw(sbyte** _Val) { return _Val; }
    internal static unsafe void byx(std.ku* self, sbyte** _Ptr) { }

    /// <summary>
    /// Copies the word at _Src into *_Ptr only when _Ptr is non-null; a null destination turns the
    /// call into a no-op. The other pointer stores in this file follow the same rule.
    /// </summary>
    internal static unsafe void byy(std.ku* self, sbyte** _Ptr, sbyte** _Src)
    {
        if (_Ptr != null) *(int*)_Ptr = *(int*)_Src;
    }

    internal static unsafe sbyte* bza(sbyte* _Val) { return _Val; }
    internal static unsafe sbyte* bzb(sbyte* _Val) { return _Val; }
    internal static unsafe std.ki** bzc(std.ki** _Val) { return _Val; }
    internal static unsafe void bzd(std.kl* self, std.ki** _Ptr) { }

    internal static unsafe std.lc* bze(std.lc* self, std._Zero_then_variadic_args_t _Tag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Forwards the range and destination to cci, reinterpreting self as the kn allocator type that
    /// cci expects.
    /// </summary>
    internal static unsafe std.fm* bzf(std.fw* self, std.fm* _First, std.fm* _Last, std.fm* _Ptr)
    {
        return cci(_First, _Last, _Ptr, (std.kn*)self);
    }

    internal static unsafe std.kq** bzg(std.kq** _Val) { return _Val; }
    internal static unsafe void bzh(std.kt* self, std.kq** _Ptr) { }

    internal static unsafe std.lf* bzi(std.lf* self, std._Zero_then_variadic_args_t _Tag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe std.lk* bzj(std.lk* self, std.ln* _Right) { return self; }

    /// <summary>
    /// Duplicates the zero-terminated string at _Ptr into a new calloc block and returns the copy.
    /// The end is found by scanning for the zero byte.
    /// </summary>
    internal static unsafe sbyte* bzk(sbyte* _Ptr, sbyte* _Locname, _Cvtvec* _Cvt)
    {
        uint _Count;
        sbyte* _End = _Ptr;
        while (*_End != 0) _End++;
        // The count includes the terminator, so "ab" gives 3 bytes and the copy comes out already
        // terminated.
        _Count = (uint)(int)(_End - _Ptr + 1);
        sbyte* _Copy = (sbyte*)calloc(_Count, 1u);
        // A null result from calloc stops the program through FailWithoutMessage rather than
        // returning null to the caller.
        if (_Copy == null) FailWithoutMessage();
        if (0u < _Count)
        {
            // Stores the distance from source to copy, so a single advancing pointer addresses
            // both buffers: each byte at _Ptr is written to _Ptr + _Offset.
            int _Offset = (int)(_Copy - _Ptr);
            do
            {
                *(sbyte*)(_Offset + _Ptr) = *_Ptr;
                _Count--;
                _Ptr++;
            } while (_Count > 0u);
        }
        return _Copy;
    }

    /// <summary>
    /// Returns _Byte unchanged; the locale name and conversion table are not consulted.
    /// </summary>
    internal static unsafe sbyte bzl(sbyte _Byte, sbyte* _Locname, _Cvtvec* _Cvt) { return _Byte; }

    internal static unsafe void bzn(std.lk* self, char** _Ptr, char** _Src)
    {
        if (_Ptr != null) *(int*)_Ptr = *(int*)_Src;
    }

    internal static unsafe std.fz* bzo(std.fz* _Val) { return _Val; }

    /// <summary>
    /// Passes _Ptr to ced with a zero second argument.
    /// </summary>
    internal static unsafe void bzp(std.kl* self, std.fz* _Ptr) { ced(_Ptr, 0u); }

    internal static unsafe void bzr(std.kl* self, std.ki** _Ptr, std.ki** _Src)
    {
        if (_Ptr != null) *(int*)_Ptr = *(int*)_Src;
    }

    internal static unsafe void bzs(std.kt* self, std.kq** _Ptr, std.kq** _Src)
    {
        if (_Ptr != null) *(int*)_Ptr = *(int*)_Src;
    }

    /// <summary>
    /// Reads the first word of self and returns it as a ki pointer.
    /// </summary>
    internal static unsafe std.ki* bzt(std.cl* self) { return (std.ki*)*(int*)self; }

    internal static unsafe std.kj* bzu(std.kj* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe std.kl* bzv(std.kl* self) { return self; }

    internal static unsafe std.le* bzx(std.le* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe std.kq* bzy(std.cn* self) { return (std.kq*)*(int*)self; }

    internal static unsafe std.kr* bzz(std.kr* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe std.kt* caa(std.kt* self) { return self; }
    internal static unsafe std.kn* cab(std.kn* self) { return self; }
    internal static unsafe std.ku* cag(std.ku* self) { return self; }
    internal static unsafe std.lx* cah(std.lx* self) { return self; }
    /// <summary>
    /// These limits are fixed constants that never read their argument: cai, cao, caq and cas
    /// return 76695844, while cak, cap, car and cat return 134217727.
    /// </summary>
    internal static unsafe uint cai(std.fy* _Al) { return 76695844u; }
    internal static unsafe std.ly* caj(std.ly* self) { return self; }
    internal static unsafe uint cak(std.fv* _Al) { return 134217727u; }
    internal static unsafe std.lt* cal(std.lt* self) { return self; }
    internal static unsafe std.kg._Bxty* cam(std.kg._Bxty* self) { return self; }
    internal static unsafe std.kh._Bxty* can(std.kh._Bxty* self) { return self; }
    internal static unsafe uint cao(std.kl* self, std._Nil _Tag) { return 76695844u; }
    /// <summary>
    /// eiq, eix, ejh and ejl only reinterpret the pointer as another type; the address itself is
    /// not changed.
    /// </summary>
    internal static unsafe std.kl* eiq(std.kk* self) { return (std.kl*)self; }
    internal static unsafe uint cap(std.kt* self, std._Nil _Tag) { return 134217727u; }
    internal static unsafe std.kt* eix(std.ks* self) { return (std.kt*)self; }
    internal static unsafe std.kl* ejh(std.lc* self) { return (std.kl*)self; }
    internal static unsafe uint caq(std.lx* _Al) { return 76695844u; }
    internal static unsafe std.kt* ejl(std.lf* self) { return (std.kt*)self; }
    internal static unsafe uint car(std.ly* _Al) { return 134217727u; }
    internal static unsafe uint cas(std.lx* self) { return 76695844u; }
    internal static unsafe uint cat(std.ly* self) { return 134217727u; }

    internal static unsafe void cau(std.ki** _Left, std.ki** _Right)
    {
        std.ki* _Tmp = (std.ki*)*(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)_Tmp;
    }

    internal static unsafe void cav(std.kq** _Left, std.kq** _Right)
    {
        std.kq* _Tmp = (std.kq*)*(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = (int)_Tmp;
    }

    /// <summary>
    /// Returns a pointer to the first position in [_First1, _Last1) where [_First2, _Last2) matches
    /// byte by byte after toupper on both sides, or _Last1 when there is no match.
    /// </summary>
    internal static unsafe sbyte* cba(sbyte* _First1, sbyte* _Last1, sbyte* _First2, sbyte* _Last2, i.__l2.ci* _Pred, std.random_access_iterator_tag _Tag1, std.random_access_iterator_tag _Tag2)
    {
        int _Count1 = (int)(_Last1 - _First1);
        int _Count2 = (int)(_Last2 - _First2);
        // A pattern longer than the range skips the loop and returns _Last1 at once. An empty
        // pattern matches immediately and returns _First1.
        if (_Count2 <= _Count1)
        {
            // _Offset maps each pattern byte to the text byte at the current start, so the inner
            // loop advances only _Next. Example: searching "Ab" in "xaB" fails at x, then at the
            // next start compares a with A and B with b, and returns the pointer to a.
            int _Offset = (int)(_First1 - _First2);
            do
            {
                sbyte* _Next = _First2;
                while (_Next != _Last2 && toupper(*(sbyte*)(_Offset + _Next)) == toupper(*_Next))
                    _Next++;
                if (_Next == _Last2) return _First1;
                _First1++;
                _Offset++;
                // _Count1 counts the remaining start positions, so the loop ends once fewer bytes
                // remain than the pattern length.
                _Count1--;
            } while (_Count2 <= _Count1);
        }
        return _Last1;
    }

    internal static unsafe std.hs* cbc(std.hs* _Arg) { return _Arg; }

    /// <summary>
    /// Replaces every byte equal to *_Oldval with *_Newval in place. Both values are dereferenced
    /// on each step, so if _Oldval points into the range, later comparisons see the replaced byte.
    /// </summary>
    internal static unsafe void cbd(sbyte* _First, sbyte* _Last, sbyte* _Oldval, sbyte* _Newval)
    {
        if (_First != _Last)
        {
            do
            {
                if (*_First == *_Oldval) *_First = *_Newval;
                _First++;
            } while (_First != _Last);
        }
    }

    internal static unsafe std.fz* cbf(std.fz* _Arg) { return _Arg; }
    internal static unsafe std.kl* cbh(std.kl* _Arg) { return _Arg; }

    /// <summary>
    /// Like bxn, but self is already a kk: the object is zeroed first and then given bux's result
    /// as its first word.
    /// </summary>
    internal static unsafe std.kk* cbi(std.kk* self, std.kl* _Al)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = (int)bux(self, 0u, 0);
        return self;
    }

    internal static unsafe std.fm* cbj(std.fm* _Arg) { return _Arg; }
    internal static unsafe void cbk(std.lt* _Al, std.fm* _Ptr, std.fm* _Src) { cdj(_Al, _Ptr, _Src); }
    internal static unsafe std.fm* cbl(std.fm* _Arg) { return _Arg; }
    internal static unsafe void cbm(std.lt* _Al, std.fm* _Ptr, std.fm* _Src) { cdk(_Al, _Ptr, _Src); }
    internal static unsafe std.kn* cbo(std.kn* _Arg) { return _Arg; }

    /// <summary>
    /// Zeroes three words and returns self; the allocator argument is not stored.
    /// </summary>
    internal static unsafe std.ld* cbp(std.ld* self, std._One_then_variadic_args_t _Tag, std.kn* _Val1)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe std.kt* cbr(std.kt* _Arg) { return _Arg; }

    internal static unsafe std.ks* cbs(std.ks* self, std.kt* _Al)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = (int)bvb(self, 0u, 0);
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cbt(std.ku* _Left, std.ku* _Right) { return true; }

    internal static unsafe std.ku* cbu(std.ku* _Arg) { return _Arg; }
    internal static unsafe uint* cbw(uint* _Arg) { return _Arg; }
    internal static unsafe std.kw* cby(std.kw* _Arg) { return _Arg; }
    internal static unsafe void byo(std.ku* _Left, std.ku* _Right, std.cm _Tag) { }
    internal static unsafe void byp(std.ku* _Left, std.ku* _Right, std.cx _Tag) { }
    internal static unsafe void cbz(std.ln* _Al, char** _Ptr) { }
    internal static unsafe std.lk* cca(std.lk* _Arg) { return _Arg; }
    internal static unsafe void ccc(std.kw* _Al, sbyte** _Ptr) { }
    internal static unsafe sbyte** ccd(sbyte** _Arg) { return _Arg; }

    internal static unsafe void cce(std.kw* _Al, sbyte** _Ptr, sbyte** _Src)
    {
        if (_Ptr != null) *(int*)_Ptr = *(int*)_Src;
    }

    internal static unsafe std.kw* ccf(std.kw* _Arg) { return _Arg; }
    internal static unsafe void cch(std.lx* _Al, std.ki** _Ptr) { }
    internal static unsafe void ccj(std.ly* _Al, std.kq** _Ptr) { }
    internal static unsafe std.ln* cck(std.ln* _Arg) { return _Arg; }
    internal static unsafe char** ccl(char** _Arg) { return _Arg; }

    internal static unsafe void ccm(std.ln* _Al, char** _Ptr, char** _Src)
    {
        if (_Ptr != null) *(int*)_Ptr = *(int*)_Src;
    }

    internal static unsafe void ccn(std.lx* _Al, std.fz* _Ptr) { ced(_Ptr, 0u); }
    internal static unsafe std.ki** ccp(std.ki** _Arg) { return _Arg; }

    internal static unsafe void ccq(std.lx* _Al, std.ki** _Ptr, std.ki** _Src)
    {
        if (_Ptr != null) *(int*)_Ptr = *(int*)_Src;
    }

    internal static unsafe std.kq** ccr(std.kq** _Arg) { return _Arg; }

    internal static unsafe void ccs(std.ly* _Al, std.kq** _Ptr, std.kq** _Src)
    {
        if (_Ptr != null) *(int*)_Ptr = *(int*)_Src;
    }

    internal static unsafe std.kn* cab(std.kn* self, std.kn* _Right) { return self; }
    internal static unsafe std.lk* cct(std.lk* self, std.lk* _Right) { return self; }
    /// <summary>
    /// Reads the pointer held in the first word of self.
    /// </summary>
    internal static unsafe sbyte* ccu(std.ce* self) { return (sbyte*)*(int*)self; }

    /// <summary>
    /// Overwrites the first word with _Right and returns self, so the assignment can be chained.
    /// </summary>
    internal static unsafe std.ce* ccv(std.ce* self, sbyte* _Right)
    {
        *(int*)self = (int)_Right;
        return self;
    }

    internal static unsafe sbyte* ccw(std.cg* self) { return (sbyte*)*(int*)self; }
    internal static unsafe sbyte* ccx(sbyte* _Ptr) { return _Ptr; }

    internal static unsafe std.cg* ccy(std.cg* self, sbyte* _Right)
    {
        *(int*)self = (int)_Right;
        return self;
    }

    internal static unsafe std.ku* ccz(std.ku* self, std.ku* _Right) { return self; }
    internal static unsafe std.ku* cag(std.ku* self, std.ku* _Right) { return self; }

    [SpecialName]
    internal static unsafe std.lt* cal(std.lt* self, std.lt* _Right) { return self; }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cda(std.kw* _Left, std.kw* _Right) { return true; }

    internal static unsafe std.ki** cdb(std.ki** _Arg) { return _Arg; }
    internal static unsafe std.kq** cdc(std.kq** _Arg) { return _Arg; }
    internal static unsafe sbyte* cdg(sbyte* _Arg) { return _Arg; }

    /// <summary>
    /// Passes _Ptr and _Oldptr to bkn when _Ptr is non-null. _Done becomes true only after bkn
    /// returns normally.
    /// </summary>
    internal static unsafe void cdh(std.kl* self, std.fz* _Ptr, std.fz* _Oldptr)
    {
        std.fz* _Ptrcopy = _Ptr;
        bool _Done = false;
        try
        {
            if (_Ptr != null) bkn(_Ptr, _Oldptr);
            _Done = true;
        }
        finally
        {
            // When bkn throws, _Done stays false and the finally block hands the saved pointer to
            // delete before the exception continues upward. On the normal path nothing is
            // released.
            if (!_Done) delete((void*)_Ptrcopy, (void*)_Ptr);
        }
    }

    internal static unsafe std.lc* cdi(std.lc* self, std._One_then_variadic_args_t _Tag, std.kl* _Val1)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Reinterprets self as an ly and forwards the arguments to cep.
    /// </summary>
    internal static unsafe void cdm(std.kt* self, std.fm* _Ptr, std.fm* _Src) { cep((std.ly*)self, _Ptr, _Src); }

    internal static unsafe std.lf* cdn(std.lf* self, std._One_then_variadic_args_t _Tag, std.kt* _Val1)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe void cdp(std.ln* self, char** _Ptr) { }
    internal static unsafe void cdq(std.kw* self, sbyte** _Ptr) { }

    internal static unsafe void cdr(std.kw* self, sbyte** _Ptr, sbyte** _Src)
    {
        if (_Ptr != null) *(int*)_Ptr = *(int*)_Src;
    }

    internal static unsafe std.ku* cds(std.ku* self, std.kw* _Right) { return self; }
    internal static unsafe void cdt(std.lx* self, std.ki** _Ptr) { }
    internal static unsafe std.fm* cdu(std.fm* _Src) { return _Src; }

    /// <summary>
    /// Stores _Src in the slot at _Dest and returns _Dest, so the caller can keep writing through
    /// the same slot.
    /// </summary>
    internal static unsafe std.fm** cdw(std.fm** _Dest, std.fm* _Src)
    {
        *(int*)_Dest = (int)_Src;
        return _Dest;
    }

    internal static unsafe void cdx(std.ly* self, std.kq** _Ptr) { }

    internal static unsafe void cdy(std.ln* self, char** _Ptr, char** _Src)
    {
        if (_Ptr != null) *(int*)_Ptr = *(int*)_Src;
    }

    internal static unsafe void cdz(std.lx* self, std.fz* _Ptr) { ced(_Ptr, 0u); }

    internal static unsafe void ceb(std.lx* self, std.ki** _Ptr, std.ki** _Src)
    {
        if (_Ptr != null) *(int*)_Ptr = *(int*)_Src;
    }

    internal static unsafe void cec(std.ly* self, std.kq** _Ptr, std.kq** _Src)
    {
        if (_Ptr != null) *(int*)_Ptr = *(int*)_Src;
    }

    internal static unsafe std.kl* bzv(std.kl* self, std.kl* _Right) { return self; }
    internal static unsafe std.kt* caa(std.kt* self, std.kt* _Right) { return self; }

    [SpecialName]
    internal static unsafe std.lx* cah(std.lx* self, std.lx* _Right) { return self; }

    [SpecialName]
    internal static unsafe std.ly* caj(std.ly* self, std.ly* _Right) { return self; }

    /// <summary>
    /// Writes bkj(_Func, x) for each x in [_First, _Last) to consecutive bytes starting at _Dest.
    /// It returns one past the last byte written, or _Dest itself when the range is empty.
    /// </summary>
    internal static unsafe sbyte* cef(sbyte* _First, sbyte* _Last, sbyte* _Dest, j.__l2.cf* _Func)
    {
        if (_First != _Last)
        {
            do
            {
                *_Dest = bkj(_Func, *_First);
                _First++;
                _Dest++;
            } while (_First != _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Same guarded sequence as cdh: if bkn throws, delete receives the saved pointer; ceo below
    /// repeats it for an lx self.
    /// </summary>
    internal static unsafe void ceh(std.lx* _Al, std.fz* _Ptr, std.fz* _Oldptr)
    {
        std.fz* _Ptrcopy = _Ptr;
        bool _Done = false;
        try
        {
            if (_Ptr != null) bkn(_Ptr, _Oldptr);
            _Done = true;
        }
        finally
        {
            if (!_Done) delete((void*)_Ptrcopy, (void*)_Ptr);
        }
    }

    internal static unsafe void cei(std.ly* _Al, std.fm* _Ptr, std.fm* _Src) { cep(_Al, _Ptr, _Src); }

    internal static unsafe std._Any_tag* cem(std._Any_tag* self, std.cm* _Tag) { return self; }

    internal static unsafe std.fm* cen(std.fm* _Arg) { return _Arg; }

    internal static unsafe void ceo(std.lx* self, std.fz* _Ptr, std.fz* _Oldptr)
    {
        std.fz* _Ptrcopy = _Ptr;
        bool _Done = false;
        try
        {
            if (_Ptr != null) bkn(_Ptr, _Oldptr);
            _Done = true;
        }
        finally
        {
            if (!_Done) delete((void*)_Ptrcopy, (void*)_Ptr);
        }
    }

    /// <summary>
    /// Registers cgd through _atexit_m.
    /// </summary>
    internal static unsafe void cgc() { _atexit_m((delegate*<void>)&cgd); }

    /// <summary>
    /// avl is set only after bhv has returned, so an exception from bhv leaves the flag unchanged.
    /// </summary>
    internal static void cge()
    {
        bhv();
        avl = true;
    }

    /// <summary>
    /// Copies the int at offset 0 and the int at offset 28 as plain words. The field between them,
    /// spanning offsets 4 to 27, is passed to bnb instead of being copied word by word.
    /// </summary>
    internal static unsafe UsSSLSReturn* cgh(UsSSLSReturn* self, UsSSLSReturn* o)
    {
        *(int*)self = *(int*)o;
        bnb((std.fm*)((nint)self + 4), (std.fm*)((nint)o + 4));
        *(int*)((nint)self + 28) = *(int*)((nint)o + 28);
        return self;
    }

    /// <summary>
    /// Compares the int at 0, then the field at 4 through bmg, then the int at 28, and stops at the
    /// first difference.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cgi(UsSSLSReturn* self, UsSSLSReturn* o)
    {
        if (*(int*)self != *(int*)o) return false;
        if (bmg((std.fm*)((nint)self + 4), (std.fm*)((nint)o + 4)) != 0) return false;
        return *(int*)((nint)self + 28) == *(int*)((nint)o + 28);
    }

    /// <summary>
    /// Defined as the exact negation of cgi, so the two always agree.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cgj(UsSSLSReturn* self, UsSSLSReturn* o) { return !cgi(self, o); }

    /// <summary>
    /// cgk and cgl read and write the int at offset 0; cgo and cgp do the same for the int at
    /// offset 28.
    /// </summary>
    internal static unsafe int cgk(UsSSLSReturn* self) { return *(int*)self; }

    internal static unsafe void cgl(UsSSLSReturn* self, int value) { *(int*)self = value; }

    internal static unsafe int cgo(UsSSLSReturn* self) { return *(int*)((nint)self + 28); }

    internal static unsafe void cgp(UsSSLSReturn* self, int value) { *(int*)((nint)self + 28) = value; }

    /// <summary>
    /// Releases the byte buffer stored at offset 88 inside the License through cho.
    /// </summary>
    internal static unsafe void cgu(License* self) { cho((std.xn*)((nint)self + 88)); }

    /// <summary>
    /// Follows the same layout as cgh for offsets 0, 4 and 28, then passes the field at 32 to bnb
    /// and the License at 56 to AssignLicense.
    /// </summary>
    internal static unsafe getLicenseV3Return* cgw(getLicenseV3Return* self, getLicenseV3Return* r)
    {
        *(int*)self = *(int*)r;
        bnb((std.fm*)((nint)self + 4), (std.fm*)((nint)r + 4));
        *(int*)((nint)self + 28) = *(int*)((nint)r + 28);
        bnb((std.fm*)((nint)self + 32), (std.fm*)((nint)r + 32));
        AssignLicense((License*)((nint)self + 56), (License*)((nint)r + 56));
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cgx(getLicenseV3Return* self, getLicenseV3Return* r)
    {
        // The cast to UsSSLSReturn works because this record begins with the same int, field and
        // int layout, so cgi checks the shared prefix.
        if (!cgi((UsSSLSReturn*)self, (UsSSLSReturn*)r)) return false;
        if (bmg((std.fm*)((nint)self + 32), (std.fm*)((nint)r + 32)) != 0) return false;
        // A false result from efg counts as equal here, so the License parts must make efg return
        // false for the records to match.
        return !efg((License*)((nint)self + 56), (License*)((nint)r + 56));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cgy(getLicenseV3Return* self, getLicenseV3Return* r) { return !cgx(self, r); }

    /// <summary>
    /// Adds _Pos to the start word without a range check, so callers must keep _Pos below the size
    /// that chr reports.
    /// </summary>
    internal static unsafe byte* chg(std.xn* self, uint _Pos) { return (byte*)(*(int*)self + (int)_Pos); }

    internal static unsafe void chi(std.xn* self) { cho(self); }

    /// <summary>
    /// Moves the three words from _Right into self and then zeroes _Right. This leaves a single
    /// owner, so a later cho on _Right frees nothing.
    /// </summary>
    internal static unsafe std.xn* chj(std.xn* self, std.xn* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)self + 8) = *(int*)((nint)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        *(int*)((nint)_Right + 8) = 0;
        return self;
    }

    /// <summary>
    /// Builds an empty buffer by zeroing all three words; cho treats a zero start word as nothing
    /// to free.
    /// </summary>
    internal static unsafe std.xn* chj(std.xn* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// chk and chl only reinterpret self; the first word of self is the buffer's start pointer.
    /// </summary>
    internal static unsafe byte** chk(std.xo* self) { return (byte**)self; }

    internal static unsafe std.xp* chl(std.xo* self) { return (std.xp*)self; }

    internal static unsafe std.xo* chm(std.xo* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Frees the block only when the start word is non-zero, then zeroes all three words, so a
    /// second call does nothing.
    /// </summary>
    internal static unsafe void cho(std.xn* self)
    {
        uint _First = (uint)(*(int*)self);
        if (_First != 0u)
        {
            // The byte count passed to bjm is end minus start, taking the word at offset 8 as the
            // end of the allocated block. Example: start 0x1000 and end 0x1040 free 64 bytes.
            bjm((void*)_First, (uint)(*(int*)((nint)self + 8)) - _First, 1u);
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
    }

    /// <summary>
    /// Always reports uint.MaxValue as the limit, whatever the buffer holds.
    /// </summary>
    internal static unsafe uint chq(std.xn* self) { return uint.MaxValue; }

    /// <summary>
    /// Returns the distance between the end word and the start word, which is 0 for a zeroed
    /// buffer.
    /// </summary>
    internal static unsafe uint chr(std.xn* self) { return (uint)(*(int*)((nint)self + 8) - *(int*)self); }

    /// <summary>
    /// Performs the same move as the two-argument chj but returns nothing; the tag argument only
    /// selects this overload.
    /// </summary>
    internal static unsafe void chs(std.xn* self, std.xn* _Right, std.cm _Tag)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)self + 8) = *(int*)((nint)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        *(int*)((nint)_Right + 8) = 0;
    }

    internal static unsafe std.xp* cht(std.xr* self) { return (std.xp*)self; }

    internal static unsafe uint chu(std.xp* self, std._Nil _Tag) { return uint.MaxValue; }

    /// <summary>
    /// Releases _Count bytes at _Ptr through bjm with an element size of 1, matching the arguments
    /// cho uses.
    /// </summary>
    internal static unsafe void chv(std.xp* self, byte* _Ptr, uint _Count) { bjm((void*)_Ptr, _Count, 1u); }

    /// <summary>
    /// Requests _Count one-byte elements from bjl and returns the block as a byte pointer.
    /// </summary>
    internal static unsafe byte* chw(std.xp* self, uint _Count) { return (byte*)bjl(_Count, 1u, true); }
}
