/*
 * Supplies helpers that work directly on raw native memory: a growable exit-function list,
 * reference-count releases that call through function tables, a word reader for input streams, and
 * editing of one- and two-byte-character strings. A string keeps its characters inline while its
 * capacity at offset 20 is at most 16 / character size minus one; past that, offset 0 holds a
 * buffer pointer. Nearly every string operation here (assign, append, insert, trim, copy, move)
 * reduces to basic_string_replace, basic_string_tidy or basic_string_assign_rv. Vectors of 24-byte
 * strings, pointer vectors, list nodes and license and module records are built, grown, copied,
 * compared and freed on top of these, with storage taken from bjl and handed back to bjm.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    internal static bool avl;

    /// <summary>
    /// Bound to the C runtime's cdecl tolower and toupper, which take and return the character as
    /// an int.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int tolower(int p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int toupper(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe std.aip* dkc(std.aip* p0, sbyte* p1, int p2, int p3);

    internal static void bhv()
    {
    }

    /// <summary>
    /// _atexit_m ... appends a function to this application domain's exit list
    /// </summary>
    internal static unsafe void _atexit_m(delegate*<void> func)
    {
        // The entry count is the distance between the end and begin cursors; the list grows only
        // when that count reaches the recorded capacity.
        uint count = (uint)(__onexitend_app_domain - __onexitbegin_app_domain);
        if (count == __exit_list_size_app_domain)
        {
            // The growth rule is count * 2 + 32. The first call, with an empty list, gets 32
            // slots; a full list of 32 grows to 96.
            uint size = count * 2u + 32u;
            delegate*<void>* table = (delegate*<void>*)calloc(size, (uint)sizeof(delegate*<void>));
            // With an empty list there are no old entries to keep and no old table to release, so
            // the copy and free are skipped.
            if (count != 0u)
            {
                memmove(table, __onexitbegin_app_domain, count * (uint)sizeof(delegate*<void>));
                free(__onexitbegin_app_domain);
            }

            // Begin, end and capacity are all updated together, so the next call's full-list test
            // sees the new table.
            __onexitbegin_app_domain = table;
            __onexitend_app_domain = table + count;
            __exit_list_size_app_domain = size;
        }

        *__onexitend_app_domain = func;
        __onexitend_app_domain++;
    }

    // the destructors of the static objects, registered by _atexit_m
    internal static void bhn() { }
    internal static void cko() { }
    internal static void cpq() { }
    internal static void crt() { }
    internal static void cxh() { }
    internal static void cyu() { }
    internal static void dah() { }
    internal static void dbu() { }
    internal static void ddk() { }
    internal static void dgx() { }
    internal static void dka() { }
    internal static void dlr() { }
    internal static void cgd() { }

    /// <summary>
    /// _Ref_count_base::_Decref ... 
    /// </summary>
    internal static unsafe void del(uint _Rep)
    {
        // The use count sits at +4. Only the release that takes it to zero runs the first function
        // in the table that _Rep's first word points to.
        if (Interlocked.Decrement(ref *(int*)(_Rep + 4u)) == 0)
        {
            ((delegate* unmanaged[Thiscall]<uint, void>)(*(int*)(*(int*)_Rep)))(_Rep);
            // The weak count at +8 is released after that first call. When it also reaches zero,
            // the second table entry runs on the same object.
            if (Interlocked.Decrement(ref *(int*)(_Rep + 8u)) == 0)
            {
                ((delegate* unmanaged[Thiscall]<uint, void>)(*(int*)(*(int*)_Rep + 4)))(_Rep);
            }
        }
    }

    /// <summary>
    /// CSimpleStringT destructor ... releases the CStringData that precedes the characters
    /// </summary>
    internal static unsafe void bno(ATL.ji* self)
    {
        // The 16-byte header sits just before the characters. Its first word is the manager, and
        // the reference count is at +12 of the header.
        int data = *(int*)self - 16;
        // A count at or below zero means no owner remains. The header is then passed, with the
        // manager, to the function at slot +4 of the manager's table.
        if (Interlocked.Decrement(ref *(int*)(data + 12)) <= 0)
        {
            int mgr = *(int*)data;
            ((delegate* unmanaged[Thiscall]<int, int, void>)(*(int*)(*(int*)mgr + 4)))(mgr, data);
        }
    }

    /// <summary>
    /// use_facet&lt;ctype&lt;char&gt;&gt; ... 
    /// </summary>
    internal static unsafe std.fr* bwu(std.locale* _Loc)
    {
        // Starts as null so that whatever GetCtypeFacet stores is returned as is, cast to the
        // pointer type the caller expects.
        std.locale.facet* facet = null;
        GetCtypeFacet(&facet, _Loc);
        return (std.fr*)facet;
    }

    internal static unsafe void dhi(std.hm* self)
    {
    }

    internal static unsafe void bne(std.fx* self)
    {
    }

    /// <summary>
    /// operator&gt;&gt; (istream, string) ... reads one word
    /// </summary>
    internal static unsafe std.hs* ejv(std.hs* _Istr, std.fm* _Str)
    {
        // State bit 1 is set when input runs out, and bit 2 when no character was stored. Both are
        // applied once, at the end.
        int state = 0;
        bool changed = false;
        // The stream's base object is found by adding a displacement to _Istr. That displacement
        // is read at +4 of the table that _Istr's first word points to.
        std.hu* ios = (std.hu*)((byte*)_Istr + *(int*)(*(int*)_Istr + 4));
        if (PrepareInput(_Istr, false))
        {
            long locale;
            std.fr* ctype = bwu(GetStreamLocale((std.ios_base*)ios, (std.locale*)&locale));
            // The target is emptied before reading, so a failed read leaves it empty rather than
            // holding older text.
            brh(_Str, 0u, (sbyte)0);
            long width = StreamWidth((std.ios_base*)ios);
            // A width of 0 or below, or one too large, means no limit, so up to 4294967294
            // characters are read. A width of 5 stops after five characters.
            uint size = (0L < width && width < 4294967294L) ? (uint)width : 4294967294u;
            std.ht* buffer = GetStreamBuffer(ios);
            for (; 0u < size; size--)
            {
                sbyte* next = GetReadPointer(buffer);
                // A character still in the buffer is read through its pointer as an unsigned byte.
                // Otherwise BufferRead supplies it, and -1 signals no more input.
                int meta = (next != null && next < GetReadEnd(buffer)) ? (int)(byte)*next : BufferRead(buffer);
                if (meta == -1)
                {
                    state |= 1;
                    break;
                }

                // A character that passes the ctype test ends the word. It stays in the buffer,
                // because AdvanceRead has not run for it.
                if (CtypeIs(ctype, (short)72, (sbyte)meta))
                {
                    break;
                }

                // Each accepted character is appended one at a time before the buffer is advanced,
                // so the string and the stream stay in step.
                bmz(_Str, 1u, (sbyte)meta);
                changed = true;
                AdvanceRead(buffer, 1);
            }
        }

        // The width is cleared even when the stream was not ready, so it never carries over to the
        // next extraction.
        StreamWidth((std.ios_base*)ios, 0L);
        if (!changed)
        {
            state |= 2;
        }

        SetStreamState(ios, state, false);
        return _Istr;
    }

    /// <summary>
    /// replace (_Off, _N0, _Ptr, _Count) of a basic_string of _Size-byte characters: chars inline while the
    /// capacity at +20 is below 16 / _Size, else a pointer at +0; the size at +16. A null _Ptr fills with _Ch.
    /// </summary>
    internal static unsafe void* basic_string_replace(void* self, uint _Size, uint _Off, uint _N0, byte* _Ptr, uint _Count, ushort _Ch)
    {
        uint oldSize = *(uint*)((byte*)self + 16);
        uint oldCap = *(uint*)((byte*)self + 20);
        // This gives 15 characters for one-byte strings and 7 for two-byte strings. A capacity
        // above it means the characters live in an allocated buffer.
        uint inline = 16u / _Size - 1u;
        byte* oldBuf = (inline < oldCap) ? (byte*)(*(int*)self) : (byte*)self;
        // The source lies inside this string's own characters, so moving them would corrupt it. It
        // is copied into a managed array first, and the call repeats on that pinned copy.
        if (_Ptr != null && oldBuf <= _Ptr && _Ptr <= oldBuf + oldSize * _Size)
        {
            byte[] copy = new byte[_Count * _Size + 1u];
            Marshal.Copy((System.IntPtr)_Ptr, copy, 0, (int)(_Count * _Size));
            fixed (byte* source = copy)
            {
                return basic_string_replace(self, _Size, _Off, _N0, source, _Count, _Ch);
            }
        }

        // A count past the end is clipped. For example, assign passes _N0 = uint.MaxValue with
        // _Off 0, which becomes the whole old size.
        if (oldSize - _Off < _N0)
        {
            _N0 = oldSize - _Off;
        }

        // The tail is the part after the replaced range; it has to slide to sit right after the
        // _Count new characters.
        uint tail = oldSize - _Off - _N0;
        uint newSize = oldSize - _N0 + _Count;
        byte* buf = oldBuf;
        if (oldCap < newSize)
        {
            // OR-ing with the inline count rounds the request up: a one-byte string growing to 20
            // gets 31. If that is below 1.5 times the old capacity, the 1.5 times figure is used
            // instead.
            uint newCap = newSize | inline;
            if (newCap < oldCap + oldCap / 2u)
            {
                newCap = oldCap + oldCap / 2u;
            }

            buf = (byte*)bjl(newCap + 1u, _Size, true);
            // The head and the tail are copied into the new buffer in place, leaving a gap of
            // _Count characters at _Off for the new text.
            memmove(buf, oldBuf, _Off * _Size);
            memmove(buf + (_Off + _Count) * _Size, oldBuf + (_Off + _N0) * _Size, tail * _Size);
            // Only an allocated old buffer is handed back. Inline storage is part of the object
            // itself.
            if (inline < oldCap)
            {
                bjm(oldBuf, oldCap + 1u, _Size);
            }

            *(int*)self = (int)buf;
            *(uint*)((byte*)self + 20) = newCap;
        }
        else
        {
            // With enough room the tail is moved in place. memmove allows the overlap when the
            // range grows or shrinks.
            memmove(buf + (_Off + _Count) * _Size, buf + (_Off + _N0) * _Size, tail * _Size);
        }

        // A null _Ptr means fill mode: _Count copies of _Ch are written one character at a time,
        // in the width given by _Size.
        if (_Ptr != null)
        {
            memmove(buf + _Off * _Size, _Ptr, _Count * _Size);
        }
        else
        {
            for (uint i = _Off; i < _Off + _Count; i++)
            {
                if (_Size == 1u)
                {
                    buf[i] = (byte)_Ch;
                }
                else
                {
                    ((ushort*)buf)[i] = _Ch;
                }
            }
        }

        *(uint*)((byte*)self + 16) = newSize;
        // Both bytes of the position after the last character are zeroed. This ends a two-byte
        // string; for one-byte strings it writes the same byte twice.
        buf[newSize * _Size] = 0;
        buf[newSize * _Size + _Size - 1u] = 0;
        return self;
    }

    /// <summary>
    /// _Tidy ... frees an allocated buffer, keeping its first _Newsize characters inline
    /// </summary>
    internal static unsafe void basic_string_tidy(void* self, uint _Size, bool _Built, uint _Newsize)
    {
        uint inline = 16u / _Size - 1u;
        uint cap = *(uint*)((byte*)self + 20);
        // Only a string that is already built and holds an allocated buffer has anything to
        // release. Otherwise the fields are simply reset to an empty inline state.
        if (_Built && inline < cap)
        {
            byte* ptr = (byte*)(*(int*)self);
            if (0u < _Newsize)
            {
                // The first _Newsize characters are moved into the inline area before the buffer
                // is handed back, so they stay readable.
                memmove(self, ptr, _Newsize * _Size);
            }

            bjm(ptr, cap + 1u, _Size);
        }

        *(uint*)((byte*)self + 20) = inline;
        *(uint*)((byte*)self + 16) = _Newsize;
        ((byte*)self)[_Newsize * _Size] = 0;
        ((byte*)self)[_Newsize * _Size + _Size - 1u] = 0;
    }

    /// <summary>
    /// _Assign_rv ... takes over the characters of _Right and leaves it empty
    /// </summary>
    internal static unsafe void basic_string_assign_rv(void* self, uint _Size, void* _Right)
    {
        uint cap = *(uint*)((byte*)_Right + 20);
        uint size = *(uint*)((byte*)_Right + 16);
        // An allocated source hands over its pointer, and its own pointer is cleared. An inline
        // source is copied byte for byte, including its terminator (size + 1 characters).
        if (16u / _Size - 1u < cap)
        {
            *(int*)self = *(int*)_Right;
            *(int*)_Right = 0;
        }
        else
        {
            memmove(self, _Right, (size + 1u) * _Size);
        }

        *(uint*)((byte*)self + 16) = size;
        *(uint*)((byte*)self + 20) = cap;
        // The source is tidied with _Built false, so the pointer now owned by self is not freed.
        // The source is left as an empty inline string.
        basic_string_tidy(_Right, _Size, false, 0u);
    }

    internal static unsafe sbyte* basic_string_data(std.fm* self)
    {
        // Only valid for one-byte strings: a capacity of 16 or more means a buffer pointer at +0;
        // otherwise the characters start at self.
        return (16u <= (uint)(*(int*)((byte*)self + 20))) ? (sbyte*)(*(int*)self) : (sbyte*)self;
    }

    /// <summary>
    /// compare ... 
    /// </summary>
    internal static unsafe int bmg(std.fm* _Left, std.fm* _Right)
    {
        uint leftSize = (uint)(*(int*)((byte*)_Left + 16));
        uint rightSize = (uint)(*(int*)((byte*)_Right + 16));
        // Compares only the shared prefix; a difference there decides the result.
        int result = bir(basic_string_data(_Left), basic_string_data(_Right), (leftSize < rightSize) ? leftSize : rightSize);
        if (result != 0)
        {
            return result;
        }

        // Equal prefixes are ranked by length, so "ab" against "abc" gives -1.
        return (leftSize < rightSize) ? -1 : ((leftSize > rightSize) ? 1 : 0);
    }

    /// <summary>
    /// find ... 
    /// </summary>
    internal static unsafe uint bmk(std.fm* self, sbyte* _Ptr, uint _Off, uint _Count)
    {
        uint size = (uint)(*(int*)((byte*)self + 16));
        // Checking _Count against the size first keeps size - _Count from wrapping. With size 5,
        // _Count 2 and _Off 4, the start 4 is beyond 3, so the result is uint.MaxValue.
        if (_Count > size || _Off > size - _Count)
        {
            return uint.MaxValue;
        }

        sbyte* data = basic_string_data(self);
        // Tries each start position from _Off up to the last place where _Count characters still
        // fit, and returns the first match.
        for (uint position = _Off; position <= size - _Count; position++)
        {
            if (bir(data + position, _Ptr, _Count) == 0)
            {
                return position;
            }
        }

        return uint.MaxValue;
    }

    /// <summary>
    /// replace ... 
    /// </summary>
    internal static unsafe std.fm* bmv(std.fm* self, uint _Off, uint _N0, std.fm* _Right, uint _Roff, uint _Count)
    {
        // Characters available in _Right after _Roff. The count is clipped to this, so
        // uint.MaxValue takes the whole rest.
        uint size = (uint)(*(int*)((byte*)_Right + 16)) - _Roff;
        return (std.fm*)basic_string_replace(self, 1u, _Off, _N0, (byte*)(basic_string_data(_Right) + _Roff), (size < _Count) ? size : _Count, 0);
    }

    /// <summary>
    /// insert ... 
    /// </summary>
    internal static unsafe std.fm* bmy(std.fm* self, uint _Off, uint _Count, sbyte _Ch)
    {
        // Inserting is a replace of zero characters in fill mode with _Count copies of _Ch.
        return (std.fm*)basic_string_replace(self, 1u, _Off, 0u, null, _Count, (byte)_Ch);
    }

    /// <summary>
    /// append ... 
    /// </summary>
    internal static unsafe std.fm* bmz(std.fm* self, sbyte* _Ptr, uint _Count)
    {
        // Each append overload replaces zero characters at the current size, that is, at the end.
        return (std.fm*)basic_string_replace(self, 1u, (uint)(*(int*)((byte*)self + 16)), 0u, (byte*)_Ptr, _Count, 0);
    }

    internal static unsafe std.fm* bmz(std.fm* self, uint _Count, sbyte _Ch)
    {
        return (std.fm*)basic_string_replace(self, 1u, (uint)(*(int*)((byte*)self + 16)), 0u, null, _Count, (byte)_Ch);
    }

    internal static unsafe std.fm* bmz(std.fm* self, std.fm* _Right, uint _Roff, uint _Count)
    {
        return bmv(self, (uint)(*(int*)((byte*)self + 16)), 0u, _Right, _Roff, _Count);
    }

    /// <summary>
    /// assign ... 
    /// </summary>
    internal static unsafe std.fm* brh(std.fm* self, uint _Count, sbyte _Ch)
    {
        // Assigning replaces from 0 with a count of uint.MaxValue, which basic_string_replace
        // clips to the whole string.
        return (std.fm*)basic_string_replace(self, 1u, 0u, uint.MaxValue, null, _Count, (byte)_Ch);
    }

    internal static unsafe std.fm* brh(std.fm* self, sbyte* _Ptr, uint _Count)
    {
        return (std.fm*)basic_string_replace(self, 1u, 0u, uint.MaxValue, (byte*)_Ptr, _Count, 0);
    }

    internal static unsafe std.fm* brh(std.fm* self, std.fm* _Right, uint _Roff, uint _Count)
    {
        return bmv(self, 0u, uint.MaxValue, _Right, _Roff, _Count);
    }

    internal static unsafe void brb(std.fm* self, bool _Built, uint _Newsize)
    {
        basic_string_tidy(self, 1u, _Built, _Newsize);
    }

    internal static unsafe void bri(std.fm* self, std.fm* _Right)
    {
        basic_string_assign_rv(self, 1u, _Right);
    }

    /// <summary>
    /// string copy constructor ... 
    /// </summary>
    internal static unsafe void bnd(std.fm* self, std.fm* _Right)
    {
        // The target is first reset to an empty inline state without freeing anything, so it need
        // not hold a valid string beforehand. The whole of _Right is then inserted.
        basic_string_tidy(self, 1u, false, 0u);
        bmv(self, 0u, 0u, _Right, 0u, uint.MaxValue);
    }

    /// <summary>
    /// The allocator argument is not used; the copy or move is applied straight to _Ptr.
    /// </summary>
    internal static unsafe void cdk(std.lt* _Al, std.fm* _Ptr, std.fm* _Src)
    {
        bnd(_Ptr, _Src);
    }

    internal static unsafe void cdj(std.lt* _Al, std.fm* _Ptr, std.fm* _Src)
    {
        bri(_Ptr, _Src);
    }

    internal static unsafe void cep(std.ly* _Al, std.fm* _Ptr, std.fm* _Src)
    {
        bnd(_Ptr, _Src);
    }

    /// <summary>
    /// Two-byte versions of tidy and move, with 7 inline characters.
    /// </summary>
    internal static unsafe void bqw(std.gh* self, bool _Built, uint _Newsize)
    {
        basic_string_tidy(self, 2u, _Built, _Newsize);
    }

    internal static unsafe void doo(std.gh* self, std.gh* _Right)
    {
        basic_string_assign_rv(self, 2u, _Right);
    }

    /// <summary>
    /// wstring append (_First, _Last) ... 
    /// </summary>
    internal static unsafe std.gh* don(std.gh* _Str, char* _First, char* _Last)
    {
        // The pointer difference counts characters, not bytes, which is the unit
        // basic_string_replace expects. The append point is the current length taken from dnl.
        return (std.gh*)basic_string_replace(_Str, 2u, dnl(_Str), 0u, (byte*)_First, (uint)(_Last - _First), 0);
    }

    /// <summary>
    /// path operator= (wstring) ... 
    /// </summary>
    internal static unsafe std.experimental.filesystem.v1.path* dqj(std.experimental.filesystem.v1.path* self, std.gh* _Str)
    {
        // The object at self is rewritten as a two-byte string holding all of _Str's characters.
        basic_string_replace(self, 2u, 0u, uint.MaxValue, (byte*)dnn(_Str, 0u), dnl(_Str), 0);
        return self;
    }

    /// <summary>
    /// path iterator _Next ... moves past the element and the separators after it
    /// </summary>
    internal static unsafe void dnf(std.experimental.filesystem.v1.ake* self)
    {
        // The word at self points to the string being walked, and the current offset sits at +28.
        std.gh* str = (std.gh*)(*(int*)self);
        uint size = dnl(str);
        char* s = dnn(str, 0u);
        uint off = (uint)(*(int*)((byte*)self + 28));
        // Skips the rest of the current name, then any run of separators. For "a//b" at offset 0
        // the offset goes 0 → 1 → 3.
        while (off < size && s[off] != '/' && s[off] != '\\')
        {
            off++;
        }

        while (off < size && (s[off] == '/' || s[off] == '\\'))
        {
            off++;
        }

        *(int*)((byte*)self + 28) = (int)off;
    }

    /// <summary>
    /// path iterator _Getval ... the element at the offset: a separator, or the name up to the next one
    /// </summary>
    internal static unsafe void dof(std.experimental.filesystem.v1.ake* self)
    {
        std.gh* str = (std.gh*)(*(int*)self);
        uint size = dnl(str);
        char* s = dnn(str, 0u);
        uint off = (uint)(*(int*)((byte*)self + 28));
        uint end = off;
        // An element that starts at a separator is that one character; otherwise it runs to the
        // next '/' or '\\' or to the end.
        if (end < size && (s[end] == '/' || s[end] == '\\'))
        {
            end++;
        }
        else
        {
            while (end < size && s[end] != '/' && s[end] != '\\')
            {
                end++;
            }
        }

        // The element is written into the object that dng returns for self, replacing what was
        // there before.
        basic_string_replace(dng(self), 2u, 0u, uint.MaxValue, (byte*)(s + off), end - off, 0);
    }

    /// <summary>
    /// ltrim ... 
    /// </summary>
    internal static unsafe std.fm* ltrim(std.fm* s, sbyte ch)
    {
        sbyte* data = basic_string_data(s);
        uint count = 0u;
        // Counts leading copies of ch, stopping at the size so an all-ch string is fully counted.
        // They are then erased by a zero-length replace at 0.
        while (count < (uint)(*(int*)((byte*)s + 16)) && data[count] == ch)
        {
            count++;
        }

        basic_string_replace(s, 1u, 0u, count, null, 0u, 0);
        return s;
    }

    internal static unsafe sbyte* ltrim(sbyte* s, sbyte ch)
    {
        sbyte* ptr = s;
        // The terminator check stops the scan at the end of the text. Characters are removed only
        // if some were skipped.
        while (*ptr != 0 && *ptr == ch)
        {
            ptr++;
        }

        if (ptr != s)
        {
            // The move includes the terminator, hence the length plus one.
            memmove(s, ptr, bis(ptr) + 1u);
        }

        return s;
    }

    /// <summary>
    /// rtrim ... 
    /// </summary>
    internal static unsafe std.fm* rtrim(std.fm* s, sbyte ch)
    {
        sbyte* data = basic_string_data(s);
        uint size = (uint)(*(int*)((byte*)s + 16));
        uint length = size;
        // Walks back from the end over copies of ch. The count stops at 0 for a string made only
        // of ch.
        while (0u < length && data[length - 1u] == ch)
        {
            length--;
        }

        // Erases from the new length to the old end. When nothing matched, it replaces zero
        // characters.
        basic_string_replace(s, 1u, length, size - length, null, 0u, 0);
        return s;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool is_blank(std.fm* s)
    {
        return allblanks(basic_string_data(s));
    }

    /// <summary>
    /// find ... case-insensitive search for _Count characters of _Ptr, from _Off
    /// </summary>
    internal static unsafe int find(std.fm* _Left, sbyte* _Ptr, uint _Off, uint _Count)
    {
        sbyte* data = basic_string_data(_Left);
        sbyte* end = data + *(int*)((byte*)_Left + 16);
        // The search runs from data + _Off to the string's end. Reaching end means no match, which
        // is reported as -1; otherwise the offset from the start is returned.
        sbyte* found = cba(data + _Off, end, _Ptr, _Ptr + _Count, null, default(std.random_access_iterator_tag), default(std.random_access_iterator_tag));
        return (found == end) ? -1 : (int)(found - data);
    }

    internal static unsafe sbyte bkj(j.__l2.cf* self, sbyte _Ch)
    {
        // The character goes through the C runtime's toupper as an int and is narrowed back to a
        // signed byte.
        return (sbyte)toupper(_Ch);
    }

    /// <summary>
    /// vector&lt;string&gt; _Reserve ... 
    /// </summary>
    internal static unsafe void bpf(std.fw* self, uint _Count)
    {
        uint first = (uint)(*(int*)self);
        uint last = (uint)(*(int*)((byte*)self + 4));
        // Elements are 24 bytes, so size and capacity are byte distances divided by 24.
        uint size = (last - first) / 24u;
        uint capacity = ((uint)(*(int*)((byte*)self + 8)) - first) / 24u;
        if (capacity - size < _Count)
        {
            // Grows by half the current capacity, or to exactly what is needed if that is more.
            // Capacity 4 with size 4 and _Count 1 becomes 6.
            uint newCapacity = capacity + capacity / 2u;
            if (newCapacity < size + _Count)
            {
                newCapacity = size + _Count;
            }

            std.fm* ptr = (std.fm*)bjl(newCapacity, 24u, true);
            // The elements are moved into the new storage before bpe runs. Each moved-from element
            // is left empty inline, so bpe's per-element tidy frees none of the buffers now held
            // in the new storage.
            cci((std.fm*)first, (std.fm*)last, ptr, (std.kn*)self);
            // bpe clears all three pointers; they are set for the new storage right after.
            bpe(self);
            *(int*)self = (int)ptr;
            *(int*)((byte*)self + 4) = (int)ptr + (int)(size * 24u);
            *(int*)((byte*)self + 8) = (int)ptr + (int)(newCapacity * 24u);
        }
    }

    /// <summary>
    /// vector&lt;string&gt; _Tidy ... 
    /// </summary>
    internal static unsafe void bpe(std.fw* self)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            // Each element from first to last is tidied as built, handing back any buffer it owns
            // before the storage itself is returned.
            for (uint ptr = first; ptr != (uint)(*(int*)((byte*)self + 4)); ptr += 24u)
            {
                brb((std.fm*)ptr, true, 0u);
            }

            // The storage is returned by its capacity, counted in 24-byte elements, not by its
            // size.
            bjm((void*)first, ((uint)(*(int*)((byte*)self + 8)) - first) / 24u, 24u);
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// _Umove ... 
    /// </summary>
    internal static unsafe std.fm* cci(std.fm* _First, std.fm* _Last, std.fm* _Dest, std.kn* _Al)
    {
        // Source and destination advance 24 bytes at a time. The returned pointer is just past the
        // last moved element.
        for (; _First != _Last; _First = (std.fm*)((byte*)_First + 24), _Dest = (std.fm*)((byte*)_Dest + 24))
        {
            cdj((std.lt*)_Al, _Dest, _First);
        }

        return _Dest;
    }

    /// <summary>
    /// list _Buynode0 ... (nodes of 56 bytes)
    /// </summary>
    internal static unsafe std.ki* bux(std.kk* self, uint _Next, uint _Prev)
    {
        std.ki* node = (std.ki*)bjl(1u, 56u, true);
        // A zero _Next means a node with no neighbours yet. It is linked to itself both ways,
        // which forms an empty circular list around it.
        if (_Next == 0u)
        {
            _Next = (uint)node;
            _Prev = (uint)node;
        }

        *(int*)node = (int)_Next;
        *(int*)((byte*)node + 4) = (int)_Prev;
        return node;
    }

    /// <summary>
    /// list&lt;string&gt; _Buynode0 ... (nodes of 32 bytes)
    /// </summary>
    internal static unsafe std.kq* bvb(std.ks* self, uint _Next, uint _Prev)
    {
        // Same as bux for 32-byte nodes: next at +0, previous at +4, self-linked when _Next is
        // zero.
        std.kq* node = (std.kq*)bjl(1u, 32u, true);
        if (_Next == 0u)
        {
            _Next = (uint)node;
            _Prev = (uint)node;
        }

        *(int*)node = (int)_Next;
        *(int*)((byte*)node + 4) = (int)_Prev;
        return node;
    }

    /// <summary>
    /// list _Tidy ... frees every node of 104 bytes and the head
    /// </summary>
    internal static unsafe void dpd(std.akn* self)
    {
        int head = *(int*)self;
        // The first node follows the head. The walk stops on returning to the head, so an empty
        // list frees only the head.
        int node = *(int*)head;
        while (node != head)
        {
            // The next link is read before the node is freed, because the node's memory cannot be
            // read after that.
            int next = *(int*)node;
            bjm((void*)node, 1u, 104u);
            node = next;
        }

        bjm((void*)head, 1u, 104u);
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
    }

    internal static unsafe void bkn(std.fz* _Ptr, std.fz* _Src)
    {
        // A plain 48-byte copy of the whole object.
        memmove(_Ptr, _Src, 48u);
    }

    internal static unsafe void* ced(std.fz* self, uint _Flags)
    {
        // Bit 0 of _Flags decides whether the 48-byte block is also freed. The pointer is returned
        // either way.
        if ((_Flags & 1u) != 0u)
        {
            delete(self, 48u);
        }

        return self;
    }

    /// <summary>
    /// copies a vector of pointers ... 
    /// </summary>
    internal static unsafe void pointer_vector_copy(void* self, void* _Right)
    {
        // The element count is the byte distance from first to last, shifted right by 2 for 4-byte
        // entries.
        uint count = (uint)(*(int*)((byte*)_Right + 4) - *(int*)_Right) >> 2;
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        // An empty source leaves all three pointers null. Otherwise the new storage is exactly the
        // used size, so the capacity equals the size.
        if (count != 0u)
        {
            void* ptr = bjl(count, 4u, true);
            memmove(ptr, (void*)(*(int*)_Right), count * 4u);
            *(int*)self = (int)ptr;
            *(int*)((byte*)self + 4) = (int)ptr + (int)(count * 4u);
            *(int*)((byte*)self + 8) = (int)ptr + (int)(count * 4u);
        }
    }

    internal static unsafe void cli(LicenseCollection* self, std.yt* _Right)
    {
        pointer_vector_copy(self, _Right);
    }

    /// <summary>
    /// LicenseCollection operator== ... the same licenses in the same order
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool clj(LicenseCollection* self, std.yt* _Right)
    {
        // Different counts settle the answer at once. Otherwise the entries are compared in order,
        // and the first mismatch returns false.
        uint count = clo((std.yt*)self);
        if (count != clo(_Right))
        {
            return false;
        }

        for (uint i = 0u; i < count; i++)
        {
            if (!ProductLicensesEqual(*clm((std.yt*)self, i), *clm(_Right, i)))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// ProductLicense: the same modules in the same order
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cta(ProductLicense* self, std.aav* _Right)
    {
        // The module list sits at +24 of the license and is compared with _Right entry by entry,
        // in order.
        std.aav* modules = (std.aav*)((byte*)self + 24);
        uint count = ctj(modules);
        if (count != ctj(_Right))
        {
            return false;
        }

        for (uint i = 0u; i < count; i++)
        {
            if (!ModulesEqual(*cth(modules, i), *cth(_Right, i)))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// _Construct_n ... 
    /// </summary>
    internal static unsafe void cmf(std.yt* self, uint _Count, ProductLicense** _Val)
    {
        // A zero count leaves the vector untouched. The end-of-storage pointer is set before clz
        // fills the entries, and the end of what clz filled becomes the last pointer.
        if (_Count != 0u)
        {
            ProductLicense** ptr = cmu((std.yv*)self, _Count);
            *(int*)self = (int)ptr;
            *(int*)((byte*)self + 8) = (int)ptr + (int)(_Count * 4u);
            *(int*)((byte*)self + 4) = (int)clz(self, ptr, _Count, _Val);
        }
    }

    internal static unsafe void cuf(std.aav* self, uint _Count, Module** _Val)
    {
        if (_Count != 0u)
        {
            // Same construction for a vector of Module pointers, filled by ctz.
            Module** ptr = cuu((std.abb*)self, _Count);
            *(int*)self = (int)ptr;
            *(int*)((byte*)self + 8) = (int)ptr + (int)(_Count * 4u);
            *(int*)((byte*)self + 4) = (int)ctz(self, ptr, _Count, _Val);
        }
    }

    /// <summary>
    /// _Uninit_alloc_fill_n ... 
    /// </summary>
    internal static unsafe void cnp(ProductLicense** _First, uint _Count, ProductLicense** _Pval, std.yv* _Al, std.cx _Tag)
    {
        // The one pointer value at _Pval is written into every one of the _Count slots; _Al and
        // _Tag are not used.
        for (; 0u < _Count; _Count--)
        {
            *(int*)_First = *(int*)_Pval;
            _First = (ProductLicense**)((byte*)_First + 4);
        }
    }

    internal static unsafe void cvj(Module** _First, uint _Count, Module** _Pval, std.abb* _Al, std.cx _Tag)
    {
        for (; 0u < _Count; _Count--)
        {
            *(int*)_First = *(int*)_Pval;
            _First = (Module**)((byte*)_First + 4);
        }
    }

    /// <summary>
    /// ProductLicense constructor: Id +0, ProductId +4, date +8, UserCount +20, modules +24 
    /// </summary>
    internal static unsafe ProductLicense* ConstructProductLicense(ProductLicense* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        // The field at +8 is built by cps, and the byte at +20 is zeroed. The module vector at +24
        // is built by cto.
        cps((ATL.COleDateTime*)((byte*)self + 8));
        *((byte*)self + 20) = 0;
        cto((std.aav*)((byte*)self + 24));
        return self;
    }

    internal static unsafe ProductLicense* ConstructProductLicense(ProductLicense* self, ProductLicense* _Right)
    {
        // The first 24 bytes are copied as raw bytes. The module vector gets its own storage,
        // while the module pointers inside it are copied as they are, so both licenses point to
        // the same modules.
        memmove(self, _Right, 24u);
        pointer_vector_copy((byte*)self + 24, (byte*)_Right + 24);
        return self;
    }

    internal static unsafe void DestroyProductLicense(ProductLicense* self)
    {
        // Only the module vector at +24 is released; the other fields need no cleanup here.
        cua((std.aav*)((byte*)self + 24));
    }

    internal static unsafe ProductLicense* AssignProductLicense(ProductLicense* self, ProductLicense* _Right)
    {
        // Without this check, assigning a license to itself would release its module vector and
        // then copy from that released storage.
        if (self != _Right)
        {
            DestroyProductLicense(self);
            ConstructProductLicense(self, _Right);
        }

        return self;
    }

    /// <summary>
    /// License operator!= ... 
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool efg(License* self, License* lic)
    {
        // Simply the negation of LicensesEqual on the same pair.
        return !LicensesEqual(self, lic);
    }
}
