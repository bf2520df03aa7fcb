/*
 * Unsafe static helpers that work on native structures through fixed byte offsets, with pointers
 * and handles held as 32-bit ints. They cover Win32 and COM wrappers (error-code conversion,
 * checked multiplication, critical sections, heap calls, string and variant copies, and handle and
 * registry-key ownership transfer), byte and wide character primitives, and an allocate/free pair
 * that over-aligns large blocks. They also provide string utilities, both for null-terminated
 * buffers and for a string object. That object's text sits inline at offset 0 while the int at
 * offset 20 is below 16, and otherwise is reached through a pointer stored at offset 0; its length
 * is the int at offset 16. Failures are raised either through beq, which throws, or through
 * _invalid_parameter_noinfo_noreturn.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Placement form: it allocates nothing and hands back the address it was given, so the caller
	/// constructs in memory it already owns.
	/// </summary>
	internal unsafe static void* @new(global::System.UInt32 _Size, void* _Where)
	{
		return _Where;
	}

	internal unsafe static void delete(void* A_0, void* A_1)
	{
	}

	internal unsafe static sbyte* strstr(sbyte* _String, sbyte* _SubString)
	{
		return FindSubstring(_String, _SubString);
	}

	/// <summary>
	/// Codes whose int value is zero or negative pass through unchanged. A positive code keeps its
	/// low 16 bits and gains the 0x80070000 prefix, so 5 becomes 0x80070005.
	/// </summary>
	internal static int HRESULT_FROM_WIN32(uint x)
	{
		return unchecked(((int)x <= 0) ? (int)x : (int)(x & 0xFFFFu | 0x80070000u));
	}

	/// <summary>
	/// Multiplies in 64 bits so the overflow test is exact: 70000 * 70000 = 4,900,000,000 exceeds
	/// uint.MaxValue, so the error code is returned and *piResult is left untouched. A fitting
	/// product is stored and 0 is returned.
	/// </summary>
	internal unsafe static int ben(uint* piResult, uint iLeft, uint iRight)
	{
		ulong product = checked((ulong)iLeft * (ulong)iRight);
		int result;
		if (product > uint.MaxValue)
		{
			result = -2147024362;
		}
		else
		{
			*piResult = checked((uint)product);
			result = 0;
		}

		return result;
	}

	/// <summary>
	/// Same logic as ben: the 64-bit product is stored only when it fits in 32 bits.
	/// </summary>
	internal unsafe static int beo(uint* piResult, uint iLeft, uint iRight)
	{
		ulong product = checked((ulong)iLeft * (ulong)iRight);
		int result;
		if (product > uint.MaxValue)
		{
			result = -2147024362;
		}
		else
		{
			*piResult = checked((uint)product);
			result = 0;
		}

		return result;
	}

	internal unsafe static void bep(uint dwExceptionCode, uint dwExceptionFlags)
	{
		RaiseException(dwExceptionCode, dwExceptionFlags, 0u, null);
	}

	/// <summary>
	/// The one code compared here goes to AfxThrowMemoryException; every other code goes to
	/// AfxThrowOleException.
	/// </summary>
	internal static void beq(int hr)
	{
		if (hr == -2147024882)
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
	}

	/// <summary>
	/// _N counts characters; the shift doubles it into a byte count for memmove.
	/// </summary>
	internal unsafe static char* wmemmove(char* _S1, char* _S2, uint _N)
	{
		return (char*)memmove((void*)_S1, (void*)_S2, _N << 1);
	}

	internal unsafe static void bes(ATL.CComCriticalSection* self)
	{
	}

	/// <summary>
	/// Returns 0 on success. If InitCriticalSection reports failure, GetLastError is converted with
	/// the same rule as HRESULT_FROM_WIN32.
	/// </summary>
	internal unsafe static int bet(ATL.CComCriticalSection* self)
	{
		int hr = 0;
		if (InitCriticalSection((_RTL_CRITICAL_SECTION*)self, 0u, 0u) == 0)
		{
			uint lastError = GetLastError();
			hr = unchecked(((int)lastError <= 0) ? (int)lastError : (int)(lastError & 0xFFFFu | 0x80070000u));
		}

		return hr;
	}

	internal unsafe static int beu(ATL.CComCriticalSection* self)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
		return 0;
	}

	/// <summary>
	/// The handle is the 32-bit value stored at byte offset 4 of the module object.
	/// </summary>
	internal unsafe static HINSTANCE__* bev(ATL.CAtlBaseModule* self)
	{
		return (HINSTANCE__*)(*(int*)((byte*)self + 4));
	}

	/// <summary>
	/// bey, bez and bfb all use the heap handle held at byte offset 4; allocation passes no flags.
	/// </summary>
	internal unsafe static void* bey(ATL.CWin32Heap* self, uint nBytes)
	{
		return HeapAlloc((void*)(*(int*)((byte*)self + 4)), 0u, nBytes);
	}

	internal unsafe static void bez(ATL.CWin32Heap* self, void* p)
	{
		// A null pointer is skipped, so freeing nothing is harmless.
		if (p != null)
		{
			HeapFree((void*)(*(int*)((byte*)self + 4)), 0u, p);
		}
	}

	internal unsafe static uint bfb(ATL.CWin32Heap* self, void* p)
	{
		return HeapSize((void*)(*(int*)((byte*)self + 4)), 0u, p);
	}

	/// <summary>
	/// Copy-assignment: self takes a fresh copy of src. Only a failed copy of a non-empty source
	/// throws; a zero source simply yields a zero result.
	/// </summary>
	[SpecialName]
	internal unsafe static ATL.CComBSTR* bfg(ATL.CComBSTR* self, ATL.CComBSTR* src)
	{
		char* copy = bfh(src);
		*(int*)self = (int)copy;
		if (*(int*)src != 0 && copy == null)
		{
			beq(-2147024882);
		}

		return self;
	}

	/// <summary>
	/// A zero stored pointer yields null without allocating; otherwise the text is copied through
	/// SysAllocStringByteLen.
	/// </summary>
	internal unsafe static char* bfh(ATL.CComBSTR* self)
	{
		uint byteLen = (uint)(*(int*)self);
		char* result;
		if (byteLen == 0u)
		{
			result = null;
		}
		else
		{
			result = ((byteLen != 0u) ? SysAllocStringByteLen((sbyte*)(*(int*)self), SysStringByteLen((char*)byteLen)) : SysAllocStringByteLen(null, 0u));
		}

		return result;
	}

	/// <summary>
	/// True when the stored pointer is zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bfi(ATL.CComBSTR* self)
	{
		return *(int*)self == 0;
	}

	/// <summary>
	/// The type field is zeroed first because VariantCopy clears its destination before copying,
	/// and it must not act on uninitialised contents.
	/// </summary>
	[SpecialName]
	internal unsafe static ATL.CComVariant* bgp(ATL.CComVariant* self, ATL.CComVariant* varSrc)
	{
		*(short*)self = 0;
		int result = VariantCopy((tagVARIANT*)self, (tagVARIANT*)varSrc);
		// On failure the variant keeps a record of the failing code (type 10, value at offset 8)
		// before beq throws.
		if (result < 0)
		{
			*(short*)self = 10;
			*(int*)((byte*)self + 8) = result;
			beq(result);
		}

		return self;
	}

	/// <summary>
	/// Non-throwing form: the VariantCopy result goes back to the caller.
	/// </summary>
	internal unsafe static int bgq(ATL.CComVariant* self, tagVARIANT* pSrc)
	{
		return VariantCopy((tagVARIANT*)self, pSrc);
	}

	/// <summary>
	/// Throwing form of bgq, marking the variant the same way bgp does.
	/// </summary>
	internal unsafe static void bgr(ATL.CComVariant* self, tagVARIANT* pSrc)
	{
		var hr = VariantCopy((tagVARIANT*)self, pSrc);
		if (hr < 0)
		{
			*(short*)self = 10;
			*(int*)((byte*)self + 8) = hr;
			beq(hr);
		}
	}

	/// <summary>
	/// Initialises six fields: offsets 0, 4 and 8 to zero, offset 12 to 2, and the two 16-bit
	/// fields at 16 and 18 to zero.
	/// </summary>
	internal unsafe static ATL.CNilStringData* bgt(ATL.CNilStringData* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 12) = 2;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(short*)((byte*)self + 16) = 0;
		*(short*)((byte*)self + 18) = 0;
		return self;
	}

	internal unsafe static void bgu(ATL.CNilStringData* self, ATL.IAtlStringMgr* pMgr)
	{
		*(int*)self = (int)pMgr;
	}

	/// <summary>
	/// Copies the single 64-bit value.
	/// </summary>
	[SpecialName]
	internal unsafe static ATL.CFileTimeSpan* bgv(ATL.CFileTimeSpan* self, ATL.CFileTimeSpan* span)
	{
		*(long*)self = *(long*)span;
		return self;
	}

	internal static int _AfxInitManaged()
	{
		return 0;
	}

	/// <summary>
	/// Only the member at offset 20 is constructed; arSrc is not read.
	/// </summary>
	[SpecialName]
	internal unsafe static CArchive* bgw(CArchive* self, CArchive* arSrc)
	{
		ConstructAtlObject((ATL.dj*)((byte*)self + 20));
		return self;
	}

	[SpecialName]
	internal unsafe static CDumpContext* bgx(CDumpContext* self, CDumpContext* dcSrc)
	{
		return self;
	}

	/// <summary>
	/// Moves the handle: the source is cleared and self receives it.
	/// </summary>
	[SpecialName]
	internal unsafe static ATL.CHandle* bgy(ATL.CHandle* self, ATL.CHandle* h)
	{
		// The value is read before the source is cleared, so a call with self equal to h keeps the
		// handle.
		var handle = *(int*)h;
		*(int*)h = 0;
		*(int*)self = handle;
		return self;
	}

	/// <summary>
	/// Stores the handle without releasing any handle already held.
	/// </summary>
	internal unsafe static void bgz(ATL.CHandle* self, void* h)
	{
		*(int*)self = (int)h;
	}

	/// <summary>
	/// Detaches the handle: it is returned and the object is left holding 0.
	/// </summary>
	internal unsafe static void* bha(ATL.CHandle* self)
	{
		var result = *(int*)self;
		*(int*)self = 0;
		return (void*)result;
	}

	internal unsafe static ATL.CAtlReleaseManagedClassFactories* bhk(ATL.CAtlReleaseManagedClassFactories* self)
	{
		return self;
	}

	/// <summary>
	/// Registers bhn to run at process exit through _atexit_m.
	/// </summary>
	internal unsafe static void bhm()
	{
		_atexit_m((delegate*<void>)(&bhn));
	}

	/// <summary>
	/// Moves the key handle (offset 0), the options at 4 and the pointer at 8 from key to self,
	/// leaving key zeroed.
	/// </summary>
	[SpecialName]
	internal unsafe static ATL.CRegKey* bho(ATL.CRegKey* self, ATL.CRegKey* key)
	{
		// All three source fields are read before any is cleared, so self aliasing key still ends
		// up with the original values.
		var options = (uint)(*(int*)((byte*)key + 4));
		var transactionManager = (ATL.CAtlTransactionManager*)(*(int*)((byte*)key + 8));
		var hKey = (HKEY__*)(*(int*)key);
		*(int*)key = 0;
		*(int*)((byte*)key + 4) = 0;
		*(int*)((byte*)key + 8) = 0;
		*(int*)self = (int)hKey;
		*(int*)((byte*)self + 4) = (int)options;
		*(int*)((byte*)self + 8) = (int)transactionManager;
		return self;
	}

	/// <summary>
	/// Detaches the key handle and zeroes all three fields; the handle is not closed.
	/// </summary>
	internal unsafe static HKEY__* bhp(ATL.CRegKey* self)
	{
		var result = *(int*)self;
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return (HKEY__*)result;
	}

	/// <summary>
	/// Attaches hKey and resets the other two fields to zero.
	/// </summary>
	internal unsafe static void bhq(ATL.CRegKey* self, HKEY__* hKey)
	{
		*(int*)self = (int)hKey;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}

	/// <summary>
	/// A null module, or one whose first int is not 44, gets the same error code. Otherwise offset
	/// 28 is zeroed and the critical section at offset 4 is initialised, and that result is
	/// returned.
	/// </summary>
	internal unsafe static int bhs(ATL._ATL_WIN_MODULE70* pWinModule)
	{
		int result = 0;
		if (pWinModule == null)
		{
			result = -2147024809;
		}
		else
		{
			if (*(int*)pWinModule != 44)
			{
				result = -2147024809;
			}
			else
			{
				*(int*)((byte*)pWinModule + 28) = 0;
				result = bet((ATL.CComCriticalSection*)((byte*)pWinModule + 4));
			}
		}

		return result;
	}

	internal unsafe static ATL.IAtlStringMgr* bia(ATL.CAtlStringMgr* self)
	{
		return (ATL.IAtlStringMgr*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bib()
	{
		bhv();
		return true;
	}

	/// <summary>
	/// Like bib, but also sets the avl flag afterwards.
	/// </summary>
	internal unsafe static void bif()
	{
		bhv();
		avl = true;
	}

	internal unsafe static void bim(std.exception_ptr* self)
	{
		__ExceptionPtrDestroy(self);
	}

	[SpecialName]
	internal unsafe static std.exception_ptr* bin(std.exception_ptr* self, std.exception_ptr* _Rhs)
	{
		__ExceptionPtrCopy(self, _Rhs);
		return self;
	}

	/// <summary>
	/// Copies _Count wide characters (twice as many bytes). A zero count returns the destination
	/// without calling memmove.
	/// </summary>
	internal unsafe static char* bip(char* _First1, char* _First2, uint _Count)
	{
		char* result;
		if (_Count == 0u)
		{
			result = _First1;
		}
		else
		{
			result = (char*)memmove((void*)_First1, (void*)_First2, _Count << 1);
		}

		return result;
	}

	internal unsafe static void biq(char* _Left, char* _Right)
	{
		*(short*)_Left = *(short*)_Right;
	}

	/// <summary>
	/// Unsigned byte comparison of _Count bytes, returning -1, 0 or 1. The second pointer advances,
	/// and offset reaches the matching byte of the first. Comparing "abc" with "abd" for 3 bytes
	/// exits at c &lt; d with -1.
	/// </summary>
	internal unsafe static int bir(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		int result;
		if (_Count == 0u)
		{
			result = 0;
		}
		else
		{
			var offset = _First1 - _First2;
			var remaining = _Count;
			var ptr = _First2;
			var left = *(byte*)_First1;
			var right = *(byte*)_First2;
			result = -1;
			// The loop runs while left >= right. A smaller left byte ends it with the preset -1; a
			// larger one sets 1; reaching the last equal byte sets 0.
			while (left >= right)
			{
				if (left > right)
				{
					result = 1;
					break;
				}

				if (remaining == 1u)
				{
					result = 0;
					break;
				}

				remaining -= 1u;
				ptr++;
				left = *(byte*)(ptr + offset);
				right = *(byte*)ptr;
			}
		}

		return result;
	}

	/// <summary>
	/// Counts bytes up to the terminating zero, so an empty string gives 0.
	/// </summary>
	internal unsafe static uint bis(sbyte* _First)
	{
		uint result;
		if (*_First == 0)
		{
			result = 0u;
		}
		else
		{
			var ptr = _First;
			do
			{
				ptr++;
			} while (*ptr != 0);
			result = (uint)(ptr - _First);
		}

		return result;
	}

	/// <summary>
	/// Byte version of bip; a zero count skips memmove.
	/// </summary>
	internal unsafe static sbyte* biv(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		sbyte* result;
		if (_Count == 0u)
		{
			result = _First1;
		}
		else
		{
			result = (sbyte*)memmove(_First1, (void*)_First2, _Count);
		}

		return result;
	}

	internal unsafe static void biw(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bix(sbyte* _Left, sbyte* _Right)
	{
		return *_Left == *_Right;
	}

	/// <summary>
	/// Keeps only the low 8 bits of the int.
	/// </summary>
	internal unsafe static sbyte biy(int* _Meta)
	{
		return unchecked((sbyte)(*_Meta));
	}

	/// <summary>
	/// Widens through byte, so a negative sbyte such as -1 yields 255 rather than -1.
	/// </summary>
	internal unsafe static int biz(sbyte* _Ch)
	{
		return unchecked((byte)(*_Ch));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bja(int* _Left, int* _Right)
	{
		return *_Left == *_Right;
	}

	/// <summary>
	/// Maps -1 to 0 and returns every other value unchanged.
	/// </summary>
	internal unsafe static int bjb(int* _Meta)
	{
		var meta = *_Meta;
		int result;
		if (meta == -1)
		{
			result = 0;
		}
		else
		{
			result = meta;
		}

		return result;
	}

	/// <summary>
	/// Returns -1, the value bjb maps to 0.
	/// </summary>
	internal static int bjc()
	{
		return -1;
	}

	/// <summary>
	/// bjd, bje and bjf do nothing, and bjg always returns null.
	/// </summary>
	internal unsafe static void bjd(std._Container_base0* self)
	{
	}

	internal unsafe static void bje(std._Container_base0* self, std._Container_base0* other)
	{
	}

	internal unsafe static void bjf(std._Iterator_base0* self, void* container)
	{
	}

	internal unsafe static std._Container_base0* bjg(std._Iterator_base0* self)
	{
		return null;
	}

	/// <summary>
	/// Assignment zeroes self's first field and does not copy from other.
	/// </summary>
	[SpecialName]
	internal unsafe static std._Container_base12* bjh(std._Container_base12* self, std._Container_base12* other)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// A null parent leaves the iterator unchanged; otherwise it takes the parent's first field.
	/// </summary>
	internal unsafe static void bjk(std._Iterator_base12* self, std._Container_base12* _Parent)
	{
		if (_Parent != null)
		{
			*(int*)self = *(int*)_Parent;
		}
	}

	/// <summary>
	/// Returns null for a zero count, and fails before _Count * _Sz can wrap past 32 bits.
	/// </summary>
	internal unsafe static void* bjl(uint _Count, uint _Sz, [MarshalAs(UnmanagedType.U1)] bool _Try_aligned_allocation)
	{
		void* result;
		if (_Count == 0u)
		{
			result = null;
		}
		else
		{
			if (uint.MaxValue / _Sz < _Count)
			{
				FailWithoutMessage();
			}

			void* ptr;
			var byteCount = _Count * _Sz;
			// Aligned path, taken only when requested and the block is at least 4096 bytes. It
			// over-allocates by 35 bytes, and the padded-size check catches wrap-around near
			// uint.MaxValue.
			if (_Try_aligned_allocation && byteCount >= 4096u)
			{
				var paddedCount = byteCount + 35u;
				if (paddedCount <= byteCount)
				{
					FailWithoutMessage();
				}

				var rawAddress = (uint)@new(paddedCount);
				if (rawAddress == 0u)
				{
					_invalid_parameter_noinfo_noreturn();
				}

				// Rounds up to a 32-byte boundary at least 4 bytes past the raw block, and stores
				// the raw address just below it. A raw block at 0x1004 gives 0x1027 & ~31 =
				// 0x1020, 28 bytes in. The gap is always between 4 and 35 bytes.
				ptr = (void*)((rawAddress + 35u) & 0xFFFFFFE0u);
				*(int*)((byte*)ptr - 4) = (int)rawAddress;
			}
			else
			{
				ptr = @new(byteCount);
				if (ptr == null)
				{
					_invalid_parameter_noinfo_noreturn();
				}
			}

			result = ptr;
		}

		return result;
	}

	/// <summary>
	/// Must get the same count and size used to allocate, because the 4096-byte threshold decides
	/// whether the raw address is recovered. Blocks of 4096 bytes or more must have come from bjl's
	/// aligned path.
	/// </summary>
	internal unsafe static void bjm(void* _Ptr, uint _Count, uint _Sz)
	{
		if (_Count > uint.MaxValue / _Sz)
		{
			_invalid_parameter_noinfo_noreturn();
		}

		if (_Count * _Sz >= 4096u)
		{
			// Checks the aligned block before trusting the stored raw address: the pointer must be
			// 32-byte aligned, and the raw address must lie 4 to 35 bytes below it, which is
			// exactly the range bjl produces.
			if (((uint)_Ptr & 31u) != 0u)
			{
				_invalid_parameter_noinfo_noreturn();
			}

			var rawAddress = (uint)(*(int*)((byte*)_Ptr - 4));
			if (rawAddress >= (uint)_Ptr)
			{
				_invalid_parameter_noinfo_noreturn();
			}

			var distance = (uint)_Ptr - rawAddress;
			if (distance < 4u)
			{
				_invalid_parameter_noinfo_noreturn();
			}

			if (distance > 35u)
			{
				_invalid_parameter_noinfo_noreturn();
			}

			_Ptr = (void*)rawAddress;
		}

		delete(_Ptr);
	}

	[SpecialName]
	internal unsafe static std.fl* bjn(std.fl* self, std.fl* other)
	{
		return self;
	}

	/// <summary>
	/// True for negative codes, apart from the single code compared here.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool SafeStringFnFallita(int HR)
	{
		return HR < 0 && HR != -2147024774;
	}

	internal unsafe static std.fm* trim(std.fm* s, sbyte ch)
	{
		ltrim(s, ch);
		rtrim(s, ch);
		return s;
	}

	/// <summary>
	/// Replaces every match of sMatch in s with sNew, scanning left to right from position 0.
	/// </summary>
	internal unsafe static std.fm* replace_all(std.fm* s, std.fm* sMatch, std.fm* sNew)
	{
		uint position = 0u;
		var matchLength = *(int*)((byte*)sMatch + 16);
		var capacity = (int*)((byte*)sMatch + 20);
		do
		{
			var searchLength = (uint)(*(int*)((byte*)sMatch + 16));
			sbyte* ptr;
			// The match text is read through the pointer at offset 0 once the value at offset 20
			// is 16 or more, and from the object's own bytes otherwise.
			if (16u <= (uint)(*capacity))
			{
				ptr = (sbyte*)(*(int*)sMatch);
			}
			else
			{
				ptr = (sbyte*)sMatch;
			}

			position = bmk(s, ptr, position, searchLength);
			// bmk's result uint.MaxValue means no further match, which ends the loop.
			if (position == uint.MaxValue)
			{
				break;
			}

			bmv(s, position, (uint)matchLength, sNew, 0u, uint.MaxValue);
			// The search restarts after the inserted text, so a replacement that contains the
			// match is not matched again. Replacing "b" with "xy" in "abab" gives "axyab", then
			// resumes at 3 and gives "axyaxy".
			position = (uint)(*(int*)((byte*)sNew + 16)) + position;
		} while (position != uint.MaxValue);

		return s;
	}

	/// <summary>
	/// Case-insensitive comparison of exactly _Count bytes through tolower. It returns 1 or -1 at
	/// the first difference and 0 when all bytes match or _Count is not positive.
	/// </summary>
	internal unsafe static int compare(sbyte* _Ptr1, sbyte* _Ptr2, int _Count)
	{
		int index = 0;
		if (0 < _Count)
		{
			var ptr = _Ptr2;
			var offset = _Ptr1 - _Ptr2;
			do
			{
				var left = tolower(*(ptr + offset));
				var right = tolower(*ptr);
				if (left > right)
				{
					return 1;
				}

				if (left < right)
				{
					return -1;
				}

				index++;
				ptr++;
			} while (index < _Count);
		}

		return 0;
	}

	/// <summary>
	/// Case-insensitive search of the first _Count bytes. Returns the first matching address, or
	/// null when there is none.
	/// </summary>
	internal unsafe static sbyte* find(sbyte* _Ptr, int _Count, sbyte ch)
	{
		var index = 0;
		while (index < _Count)
		{
			if (tolower(_Ptr[index]) == tolower(ch))
			{
				return _Ptr + index;
			}

			index++;
		}

		return null;
	}

	/// <summary>
	/// Compares the two characters through toupper; self is not used.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bkk(i.__l2.ci* self, sbyte ch1, sbyte ch2)
	{
		return toupper(ch1) == toupper(ch2);
	}

	/// <summary>
	/// Measures the null-terminated _Ptr, then delegates to the four-argument find with that
	/// length.
	/// </summary>
	internal unsafe static int find(std.fm* _Left, sbyte* _Ptr, uint _Off)
	{
		var ptr = _Ptr;
		if (*_Ptr != 0)
		{
			do
			{
				ptr++;
			} while (*ptr != 0);
		}

		var length = (int)(ptr - _Ptr);
		return find(_Left, _Ptr, _Off, (uint)length);
	}

	/// <summary>
	/// Passes _Right's text (inline or through the pointer, by the offset-20 rule) and its length
	/// to the four-argument find.
	/// </summary>
	internal unsafe static int find(std.fm* _Left, std.fm* _Right, uint _Off)
	{
		var length = (uint)(*(int*)((byte*)_Right + 16));
		sbyte* ptr;
		if (16u <= (uint)(*(int*)((byte*)_Right + 20)))
		{
			ptr = (sbyte*)(*(int*)_Right);
		}
		else
		{
			ptr = (sbyte*)_Right;
		}

		return find(_Left, ptr, _Off, length);
	}

	/// <summary>
	/// True for an empty string; false at the first byte other than 32.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool allblanks(sbyte* TheString)
	{
		var result = true;
		var ptr = TheString;
		while (*ptr != 0)
		{
			if (*ptr != 32)
			{
				result = false;
				break;
			}

			ptr++;
		}

		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsBlankOrEmpty(std.fm* s)
	{
		return is_blank(s);
	}

	/// <summary>
	/// Only a string shorter than len is changed: with length 3 and len 5, bmy receives offset 0
	/// and a count of 2. Longer strings are never cut.
	/// </summary>
	internal unsafe static std.fm* add_left_pad(std.fm* s, uint len, sbyte ch)
	{
		var length = (uint)(*(int*)((byte*)s + 16));
		if (length < len)
		{
			bmy(s, 0u, len - length, ch);
		}

		return s;
	}

	/// <summary>
	/// Same shortfall rule as add_left_pad, with the count of len minus length passed to bmz
	/// instead.
	/// </summary>
	internal unsafe static std.fm* add_right_pad(std.fm* s, uint len, sbyte ch)
	{
		var length = (uint)(*(int*)((byte*)s + 16));
		if (length < len)
		{
			bmz(s, len - length, ch);
		}

		return s;
	}

	/// <summary>
	/// Cuts a trailing run of ch in place. State 1 means the scan is inside a run of ch whose first
	/// index is trimStart; any other byte resets it to 0.
	/// </summary>
	internal unsafe static sbyte* rtrim(sbyte* s, sbyte ch)
	{
		var index = 0;
		var state = 0;
		var trimStart = 0;
		if (*s != 0)
		{
			do
			{
				if (state == 0)
				{
					if (s[index] == ch)
					{
						trimStart = index;
						state = 1;
					}
				}
				else if (state == 1)
				{
					state = ((s[index] == ch) ? state : 0);
				}

				index++;
			} while (s[index] != 0);
			// Only a run that lasts to the end is cut, by writing a zero at its start. "ab  "
			// becomes "ab"; "a b" is untouched; a string made only of ch becomes empty.
			if (state == 1)
			{
				s[trimStart] = 0;
			}
		}

		return s;
	}

	internal unsafe static sbyte* trim(sbyte* s, sbyte ch)
	{
		ltrim(s, ch);
		rtrim(s, ch);
		return s;
	}

	/// <summary>
	/// Runs bne on the member at offset 96, then DestroyStreamBase on the same address.
	/// </summary>
	internal unsafe static void bkl(std.fx* self)
	{
		var ptr = (std.fx*)((byte*)self + 96);
		bne(ptr);
		DestroyStreamBase((std.hu*)ptr);
	}

	/// <summary>
	/// Returns the last occurrence, or null if there is none. Each new search starts one byte past
	/// the previous hit, so overlapping hits count: "aa" in "aaa" returns index 1.
	/// </summary>
	internal unsafe static sbyte* strlstr(sbyte* _Str, sbyte* _SubStr)
	{
		sbyte* result = null;
		_Str = FindSubstring(_Str, _SubStr);
		if (_Str != null)
		{
			do
			{
				result = _Str;
				_Str = FindSubstring(_Str + 1, _SubStr);
			} while (_Str != null);
		}

		return result;
	}

	/// <summary>
	/// Reads the byte unsigned, so only values 0 through 31 qualify and negative sbytes do not.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsCharacterControl(sbyte c)
	{
		return unchecked((byte)c) <= 31;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bko(std.ck* self, std.ck* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	/// <summary>
	/// Returns the address 8 bytes past the stored pointer.
	/// </summary>
	internal unsafe static std.fz* bkq(std.ck* self)
	{
		return (std.fz*)(*(int*)self + 8);
	}

	internal unsafe static uint bks(std.fy* self)
	{
		return (uint)(*(int*)((byte*)self + 4));
	}

	internal unsafe static std.ga* bkt(std.fy* self, std.ga* iterator)
	{
		*(int*)iterator = *(int*)self;
		return iterator;
	}

	/// <summary>
	/// The two fields are zeroed before bux is called, and its result becomes the first field.
	/// </summary>
	internal unsafe static std.fy* bkw(std.fy* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)bux((std.kk*)self, 0, 0);
		return self;
	}

	/// <summary>
	/// Appends a copy of _Val at the end pointer (offset 4), after calling bpf when the end equals
	/// the limit at offset 8.
	/// </summary>
	internal unsafe static void bky(std.fw* self, std.fm* _Val)
	{
		var last = *(int*)((byte*)self + 4);
		bool inside;
		// True when _Val's address lies in [first, end) of this object's own storage.
		if ((uint)_Val < (uint)last && !((uint)(*(int*)self) > (uint)_Val))
		{
			inside = true;
		}
		else
		{
			inside = false;
		}

		if (inside)
		{
			// The element index (24 bytes apiece) is taken before bpf runs, and the source is
			// re-derived from the base read afterwards. The copy therefore follows the storage if
			// bpf moves it: base 0x1000 and _Val at 0x1030 give index 2.
			var index = ((byte*)_Val - (byte*)(*(int*)self)) / 24;
			if (last == *(int*)((byte*)self + 8))
			{
				bpf(self, 1u);
			}

			var destination = (std.fm*)(*(int*)((byte*)self + 4));
			var source = (std.fm*)((byte*)(*(int*)self) + index * 24);
			var allocated = destination;
			var constructed = false;
			try
			{
				if (destination == null)
				{
					constructed = true;
				}
				else
				{
					bnd(destination, source);
					constructed = true;
				}
			}
			finally
			{
				// If bnd throws, the placement delete is called; it frees nothing.
				if (!constructed)
				{
					delete((void*)allocated, (void*)destination);
				}
			}

			*(int*)((byte*)self + 4) += 24;
			return;
		}

		if (last == *(int*)((byte*)self + 8))
		{
			bpf(self, 1u);
		}

		// An outside value needs no re-addressing, so cdk builds the copy directly at the end
		// pointer.
		cdk((std.lt*)self, (std.fm*)(*(int*)((byte*)self + 4)), _Val);
		*(int*)((byte*)self + 4) += 24;
	}

	internal unsafe static void bkz(std.fw* self)
	{
		bpe(self);
	}

	/// <summary>
	/// Moves all three pointers into self and zeroes _Right's.
	/// </summary>
	internal unsafe static std.fw* bla(std.fw* self, std.fw* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
		*(int*)((byte*)self + 8) = *(int*)((byte*)_Right + 8);
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
		*(int*)((byte*)_Right + 8) = 0;
		return self;
	}

	internal unsafe static std.fw* bla(std.fw* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool blb(std.cj* self, std.cj* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	internal unsafe static std.fm* bld(std.cj* self)
	{
		return (std.fm*)(*(int*)self + 8);
	}

	internal unsafe static uint blf(std.fv* self)
	{
		return (uint)(*(int*)((byte*)self + 4));
	}

	internal unsafe static std.gb* blg(std.fv* self, std.gb* iterator)
	{
		*(int*)iterator = *(int*)self;
		return iterator;
	}

	internal unsafe static std.fv* blj(std.fv* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)self = (int)bvb((std.ks*)self, 0, 0);
		return self;
	}

	internal unsafe static sbyte bln(std.gv* self)
	{
		return *(sbyte*)((byte*)self + 13);
	}

	internal unsafe static sbyte blo(std.gv* self)
	{
		return *(sbyte*)((byte*)self + 12);
	}

	/// <summary>
	/// Unsigned address comparison: true when self points after _Right.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bls(std.ce* self, std.ce* _Right)
	{
		return (uint)(*(int*)_Right) < (uint)(*(int*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool blt(std.ce* self, std.ce* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool blu(std.ce* self, std.ce* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	/// <summary>
	/// Returns the distance in bytes between the two stored addresses.
	/// </summary>
	internal unsafe static int blv(std.ce* self, std.ce* _Right)
	{
		return *(int*)self - *(int*)_Right;
	}

	internal unsafe static sbyte* bly(std.ce* self)
	{
		return (sbyte*)(*(int*)self);
	}

	internal unsafe static std.ce* blz(std.ce* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal unsafe static int bma(std.cg* self, std.ce* _Right)
	{
		return *(int*)self - *(int*)_Right;
	}

	internal unsafe static sbyte* bmd(std.cg* self)
	{
		return (sbyte*)(*(int*)self);
	}

	internal unsafe static std.cg* bme(std.cg* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// Resolves _Right's text and length by the offset-20 rule, then delegates to the four-argument
	/// bmk.
	/// </summary>
	internal unsafe static uint bmk(std.fm* self, std.fm* _Right, uint _Off)
	{
		var length = (uint)(*(int*)((byte*)_Right + 16));
		sbyte* ptr;
		if (16u <= (uint)(*(int*)((byte*)_Right + 20)))
		{
			ptr = (sbyte*)(*(int*)_Right);
		}
		else
		{
			ptr = (sbyte*)_Right;
		}

		return bmk(self, ptr, _Off, length);
	}

	/// <summary>
	/// True when the length at offset 16 is zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bml(std.fm* self)
	{
		return *(int*)((byte*)self + 16) == 0;
	}

	internal unsafe static uint bmo(std.fm* self)
	{
		return (uint)(*(int*)((byte*)self + 16));
	}

	internal unsafe static uint bmp(std.fm* self)
	{
		return (uint)(*(int*)((byte*)self + 16));
	}

	/// <summary>
	/// Produces the end address, the text start plus the length at offset 16; bmu produces the
	/// start itself.
	/// </summary>
	internal unsafe static std.ce* bmt(std.fm* self, std.ce* iterator)
	{
		sbyte* ptr;
		if (16u <= (uint)(*(int*)((byte*)self + 20)))
		{
			ptr = (sbyte*)(*(int*)self);
		}
		else
		{
			ptr = (sbyte*)self;
		}

		*(int*)iterator = (int)(ptr + *(int*)((byte*)self + 16));
		return iterator;
	}

	internal unsafe static std.cg* bmt(std.fm* self, std.cg* iterator)
	{
		sbyte* ptr;
		if (16u <= (uint)(*(int*)((byte*)self + 20)))
		{
			ptr = (sbyte*)(*(int*)self);
		}
		else
		{
			ptr = (sbyte*)self;
		}

		*(int*)iterator = (int)(ptr + *(int*)((byte*)self + 16));
		return iterator;
	}

	internal unsafe static std.ce* bmu(std.fm* self, std.ce* iterator)
	{
		sbyte* ptr;
		if (16u <= (uint)(*(int*)((byte*)self + 20)))
		{
			ptr = (sbyte*)(*(int*)self);
		}
		else
		{
			ptr = (sbyte*)self;
		}

		*(int*)iterator = (int)ptr;
		return iterator;
	}

	internal unsafe static std.cg* bmu(std.fm* self, std.cg* iterator)
	{
		sbyte* ptr;
		if (16u <= (uint)(*(int*)((byte*)self + 20)))
		{
			ptr = (sbyte*)(*(int*)self);
		}
		else
		{
			ptr = (sbyte*)self;
		}

		*(int*)iterator = (int)ptr;
		return iterator;
	}

	/// <summary>
	/// Forwards with a start of 0 and a count of uint.MaxValue, so the whole of _Right is used.
	/// </summary>
	internal unsafe static std.fm* bmv(std.fm* self, uint _Off, uint _N0, std.fm* _Right)
	{
		return bmv(self, _Off, _N0, _Right, 0u, uint.MaxValue);
	}

	/// <summary>
	/// Measures the null-terminated text first; an empty string gives length 0.
	/// </summary>
	internal unsafe static std.fm* bmz(std.fm* self, sbyte* _Ptr)
	{
		uint length;
		if (*_Ptr == 0)
		{
			length = 0u;
		}
		else
		{
			var ptr = _Ptr;
			do
			{
				ptr++;
			} while (*ptr != 0);
			length = (uint)(ptr - _Ptr);
		}

		return bmz(self, _Ptr, length);
	}

	internal unsafe static std.fm* bmz(std.fm* self, std.fm* _Right)
	{
		return bmz(self, _Right, 0u, uint.MaxValue);
	}

	/// <summary>
	/// Passes a count of 1 with the character.
	/// </summary>
	internal unsafe static std.fm* bna(std.fm* self, sbyte _Ch)
	{
		return bmz(self, 1u, _Ch);
	}

	internal unsafe static std.fm* bna(std.fm* self, std.fm* _Right)
	{
		return bmz(self, _Right, 0u, uint.MaxValue);
	}

	internal unsafe static std.fm* bnb(std.fm* self, sbyte _Ch)
	{
		return brh(self, 1u, _Ch);
	}

	internal unsafe static std.fm* bnb(std.fm* self, sbyte* _Ptr)
	{
		uint length;
		if (*_Ptr == 0)
		{
			length = 0u;
		}
		else
		{
			var ptr = _Ptr;
			do
			{
				ptr++;
			} while (*ptr != 0);
			length = (uint)(ptr - _Ptr);
		}

		return brh(self, _Ptr, length);
	}

	/// <summary>
	/// Skips the call entirely when self and _Right are the same object.
	/// </summary>
	internal unsafe static std.fm* bnb(std.fm* self, std.fm* _Right)
	{
		if ((void*)self != (void*)_Right)
		{
			brh(self, _Right, 0u, uint.MaxValue);
		}

		return self;
	}

	/// <summary>
	/// When the objects differ, brb is called on self with true and 0 before bri takes _Right;
	/// assigning a string to itself does nothing.
	/// </summary>
	internal unsafe static std.fm* eim(std.fm* self, std.fm* _Right)
	{
		if ((void*)self != (void*)_Right)
		{
			brb(self, true, 0u);
			bri(self, _Right);
		}

		return self;
	}
}
