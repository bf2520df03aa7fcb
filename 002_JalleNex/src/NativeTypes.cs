// The native (C++) types that Module1 sees through pointers, each in its plainest form.

internal struct CArchive { }
/// <summary>
/// The structs are empty, so Module1 never relies on their size and reaches their data through byte
/// offsets.
/// </summary>
internal struct CDumpContext { }
internal struct HINSTANCE__ { }
internal struct HKEY__ { }
internal struct Key { }
internal struct KeyInfo { }
/// <summary>
/// Module1 deletes License as a 100-byte block and cleans up a member at offset 88.
/// </summary>
internal struct License { }
internal struct LicenseCollection { }
internal struct LicenseManager { }
internal struct MPZ { }
/// <summary>
/// The element type of the pointer array; each element is stored as 4 bytes.
/// </summary>
internal struct Module { }
/// <summary>
/// Held at offset 4 of ys, after a one-byte flag.
/// </summary>
internal struct ProductLicense { }
internal struct RsaKey { }
internal struct UsSSLSReturn { }
internal struct _Cvtvec { }
internal struct _EXCEPTION_POINTERS { }
internal struct _RTL_CRITICAL_SECTION { }
internal struct _SYSTEMTIME { }
internal struct __std_exception_data { }
internal struct _iobuf { }
internal struct _s__ThrowInfo { }
internal struct _variant_t { }
internal struct getLicenseV3Return { }
internal struct lconv { }
internal struct tagSAFEARRAY { }
internal struct tagVARIANT { }
internal struct tm { }
internal struct type_info { }

namespace ATL
{
    internal struct CAtlBaseModule { }
    internal struct CAtlComModule { }
    internal struct CAtlReleaseManagedClassFactories { }
    internal struct CAtlStringMgr { }
    internal struct CAtlTransactionManager { }
    internal struct CComBSTR { }
    internal struct CComCriticalSection { }
    internal struct CComVariant { }
    internal struct CFileTimeSpan { }
    internal struct CHandle { }
    internal struct CNilStringData { }
    /// <summary>
    /// The date value is a double at offset 0; date methods need the status int at offset 8 to be
    /// 0.
    /// </summary>
    internal struct COleDateTime
    {
        internal enum DateTimeStatus { }
    }
    internal struct COleDateTimeSpan { }
    internal struct CRegKey { }
    /// <summary>
    /// Holds a single 64-bit time value.
    /// </summary>
    internal struct CTime { }
    internal struct CWin32Heap { }
    internal struct IAtlStringMgr { }
    internal struct _ATL_WIN_MODULE70 { }
    internal struct dj { }
    internal struct ji { }
    internal struct jj { }
    internal struct my { }
    internal struct na { }
    internal struct nc { }
    internal struct ne { }
    internal struct ng { }
    internal struct ni { }
    internal struct nk { }
    internal struct nm { }
    internal struct no { }
    internal struct nq { }
    internal struct ns { }
    internal struct nu { }
}

namespace g
{
    internal struct Progress { }
}

namespace i.__l2
{
    internal struct ci { }
}

namespace j.__l2
{
    internal struct cf { }
}

namespace std
{
    internal struct _Any_tag { }
    internal struct _Container_base0 { }
    internal struct _Container_base12 { }
    internal struct _Iterator_base0 { }
    internal struct _Iterator_base12 { }
    internal struct _Locinfo { }
    internal struct _Nil { }
    internal struct _One_then_variadic_args_t { }
    internal struct _Really_trivial_ptr_iterator_tag { }
    /// <summary>
    /// Sits at offset 4 of afs and afz, and is passed to del when non-null.
    /// </summary>
    internal struct _Ref_count_base { }
    internal struct _Zero_then_variadic_args_t { }
    /// <summary>
    /// Three words: the start of the data, the end of the data and the end of the storage.
    /// </summary>
    internal struct aav { }
    internal struct aaw { }
    internal struct aax { }
    internal struct aay { }
    internal struct aaz { }
    internal struct aba { }
    internal struct abb { }
    internal struct abd { }
    /// <summary>
    /// The object pointer is at offset 0 and the control block at offset 4; afz has the same
    /// layout.
    /// </summary>
    internal struct afs { }
    internal struct afv { }
    internal struct afz { }
    /// <summary>
    /// Holds the tm pointer, the format start and the format end.
    /// </summary>
    internal struct ahk { }
    internal struct ahl { }
    internal struct aip { }
    internal struct ajx { }
    internal struct ajz { }
    internal struct akg { }
    internal struct aki { }
    internal struct akn { }
    internal struct ako { }
    internal struct aky { }
    internal struct alf { }
    internal struct alg { }
    internal struct ali { }
    internal struct ce { }
    internal struct cg { }
    internal struct cj { }
    internal struct ck { }
    internal struct cl { }
    internal struct cm { }
    internal struct cn { }
    internal struct codecvt_base { }
    /// <summary>
    /// A flag byte, then a stream buffer pointer at offset 4.
    /// </summary>
    internal struct cs { }
    internal struct cw { }
    internal struct cx { }
    internal struct exception_ptr { }
    internal struct fl { }
    internal struct fm { }
    internal struct fr { }
    internal struct fv { }
    internal struct fw { }
    internal struct fx { }
    internal struct fy { }
    internal struct fz { }
    internal struct ga { }
    internal struct gb { }
    internal struct ge { }
    /// <summary>
    /// A wide string: inline chars or a heap pointer at offset 0, the length at 16 and the capacity
    /// at 20; it stays inline while the capacity is below 8.
    /// </summary>
    internal struct gh { }
    internal struct gv { }
    internal struct gw { }
    internal struct gy { }
    internal struct hm { }
    internal struct hp { }
    internal struct hq
    {
        internal struct sentry { }
    }
    internal struct hs { }
    internal struct ht { }
    internal struct hu { }
    internal struct ios_base { }
    internal struct ju { }
    internal struct jv { }
    internal struct kg
    {
        internal struct _Bxty { }
    }
    internal struct kh
    {
        internal struct _Bxty { }
    }
    internal struct ki { }
    internal struct kj { }
    internal struct kk { }
    internal struct kl { }
    internal struct km { }
    internal struct kn { }
    internal struct kq { }
    internal struct kr { }
    internal struct ks { }
    internal struct kt { }
    internal struct ku { }
    internal struct kw { }
    internal struct lc { }
    internal struct ld { }
    internal struct le { }
    internal struct lf { }
    internal struct lk { }
    internal struct ln { }
    internal struct locale
    {
        internal struct _Locimp { }
        internal struct facet { }
        internal struct id { }
    }
    internal struct lt { }
    internal struct lx { }
    internal struct ly { }
    internal struct random_access_iterator_tag { }
    internal struct xn { }
    internal struct xo { }
    internal struct xp { }
    internal struct xr { }
    internal struct xs { }
    internal struct xu { }
    /// <summary>
    /// A one-byte flag, then a ProductLicense at offset 4.
    /// </summary>
    internal struct ys { }
    internal struct yt { }
    internal struct yu { }
    internal struct yv { }
    internal struct yx { }
    internal struct yy { }
    internal struct yz { }
}

namespace std.@decimal
{
    internal struct _DecNumber { }
    internal struct afr { }
    internal struct decimal128 { }
    internal struct decimal32 { }
    internal struct decimal64 { }
}

namespace std.experimental.filesystem.v1
{
    /// <summary>
    /// Word 0 and the count at offset 28 decide equality; a path sits at offset 4.
    /// </summary>
    internal struct ake { }
    /// <summary>
    /// The length at offset 16 is 0 when the path is empty.
    /// </summary>
    internal struct path { }
}
