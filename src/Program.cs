internal unsafe partial class Module
{
    /// <summary>
    /// Copies one byte from _Right into _Left. Neither pointer is checked, so both must address
    /// valid bytes.
    /// </summary>
    public static void char_traits_assign(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Passes memcmp's result straight through over exactly _Count bytes, so only its sign matters.
    /// A zero byte inside the range does not stop the comparison, and a count of 0 compares
    /// nothing.
    /// </summary>
    public static int char_traits_compare(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        return memcmp(_First1, _First2, _Count);
    }

    /// <summary>
    /// Counts bytes up to the first zero byte, so _First must point at a zero-terminated sequence.
    /// </summary>
    public static uint char_traits_length(sbyte* _First)
    {
        return strlen(_First);
    }

    /// <summary>
    /// The ranges may overlap because memmove is used, and the destination _First1 is returned.
    /// </summary>
    public static sbyte* char_traits_move(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        return (sbyte*)memmove(_First1, _First2, _Count);
    }

    /// <summary>
    /// Keeps only the low byte of the integer, so both 255 and -1 become the sbyte -1.
    /// </summary>
    public static sbyte char_traits_to_char_type(int* _Meta)
    {
        return unchecked((sbyte)*_Meta);
    }

    /// <summary>
    /// Widens through byte rather than sbyte, so a byte with all bits set yields 255 and never
    /// equals the end-of-file value -1.
    /// </summary>
    public static int char_traits_to_int_type(sbyte* _Ch)
    {
        return (byte)*_Ch;
    }

    public static bool char_traits_eq_int_type(int* _Left, int* _Right)
    {
        return *_Left == *_Right;
    }

    /// <summary>
    /// This -1 is the end marker returned by streambuf_snextc and by the default overflow,
    /// pbackfail and underflow overrides below.
    /// </summary>
    public static int char_traits_eof()
    {
        return -1;
    }

    /// <summary>
    /// Placement form: the size argument is ignored and the caller's storage at _Where is returned
    /// unchanged, without allocating.
    /// </summary>
    public static void* @new(uint __unnamed000, void* _Where)
    {
        return _Where;
    }

    public static void delete(void* __unnamed000, void* __unnamed001)
    {
    }

    public static std._Container_base* Container_base_assign(std._Container_base* b, std._Container_base* __unnamed000)
    {
        return b;
    }

    /// <summary>
    /// The message string lives 12 bytes into the logic_error object. string_c_str then picks its
    /// inline or heap buffer.
    /// </summary>
    public static sbyte* logic_error_what(std.logic_error* b)
    {
        return string_c_str((std.basic_string*)((byte*)b + 12));
    }

    /// <summary>
    /// Transfers the single word from _Right and zeroes the source, so afterwards only b holds that
    /// value.
    /// </summary>
    public static std._Timevec* Timevec_construct(std._Timevec* b, std._Timevec* _Right)
    {
        *(int*)b = *(int*)_Right;
        *(int*)_Right = 0;
        return b;
    }

    /// <summary>
    /// Applies the same one-word transfer as Timevec_construct to an already existing object, again
    /// zeroing _Right.
    /// </summary>
    public static std._Timevec* Timevec_assign(std._Timevec* b, std._Timevec* _Right)
    {
        *(int*)b = *(int*)_Right;
        *(int*)_Right = 0;
        return b;
    }

    public static std.locale.id* locale_id_construct(std.locale.id* b, uint _Val)
    {
        *(int*)b = (int)_Val;
        return b;
    }

    /// <summary>
    /// Copies the implementation pointer from _Right and calls locimp_incref on it. The two locale
    /// objects then share one implementation, with its reference count raised by one.
    /// </summary>
    public static std.locale* locale_construct(std.locale* b, std.locale* _Right)
    {
        int _Ptr = *(int*)_Right;
        *(int*)b = _Ptr;
        locimp_incref(_Ptr);
        return b;
    }

    /// <summary>
    /// Describes a conversion that never changes data: always_noconv is true, at most one byte per
    /// character, and encoding reports a fixed width of 1. This matches codecvt_do_in and
    /// codecvt_do_out returning noconv.
    /// </summary>
    public static bool codecvt_base_always_noconv(std.codecvt_base* b)
    {
        return true;
    }

    public static int codecvt_base_max_length(std.codecvt_base* b)
    {
        return 1;
    }

    public static int codecvt_base_encoding(std.codecvt_base* b)
    {
        return 1;
    }

    /// <summary>
    /// Creates a facet only when the caller passes a slot that is still empty. If the constructor
    /// throws, _Constructed stays false and the finally block releases the 24 bytes. The result is 2
    /// whether or not anything was created.
    /// </summary>
    public static uint ctype_getcat(std.locale.facet** _Ppf)
    {
        if (_Ppf != null && *_Ppf == null)
        {
            std.ctype* _Psave = (std.ctype*)@new(24U);
            bool _Constructed = false;
            std.ctype* _Facet;
            try
            {
                if (_Psave != null)
                {
                    _Facet = ctype_construct(_Psave, null, false, 0U);
                }
                else
                {
                    _Facet = null;
                }
                _Constructed = true;
            }
            finally
            {
                if (!_Constructed)
                {
                    delete(_Psave);
                }
            }

            *_Ppf = (std.locale.facet*)_Facet;
        }
        return 2U;
    }

    /// <summary>
    /// The sign of the word at offset 20 decides how the table pointer at offset 16 is released. A
    /// positive value uses free, a negative one uses delete_array, and zero releases nothing.
    /// </summary>
    public static void ctype_tidy(std.ctype* b)
    {
        int _Delfl = *(int*)((byte*)b + 20);
        if (0 < _Delfl)
        {
            free(*(void**)((byte*)b + 16));
        }
        else
        {
            if (_Delfl < 0)
            {
                delete_array(*(void**)((byte*)b + 16));
            }
        }
    }

    /// <summary>
    /// The cast through byte means negative sbyte values reach _Tolower as 128 to 255. The table
    /// handed over sits 8 bytes into the facet.
    /// </summary>
    public static sbyte ctype_do_tolower(std.ctype* b, sbyte _Ch)
    {
        return (sbyte)_Tolower((byte)_Ch, (_Ctypevec*)((byte*)b + 8));
    }

    /// <summary>
    /// Converts the range in place one byte at a time and returns the advanced pointer, which
    /// always ends equal to _Last. An empty range returns _First untouched.
    /// </summary>
    public static sbyte* ctype_do_tolower(std.ctype* b, sbyte* _First, sbyte* _Last)
    {
        if (_First != _Last)
        {
            _Ctypevec* _Pct = (_Ctypevec*)((byte*)b + 8);
            do
            {
                *_First = (sbyte)_Tolower((byte)*_First, _Pct);
                _First = _First + 1;
            }
            while (_First != _Last);
        }
        return _First;
    }

    /// <summary>
    /// Mirror of the single-character ctype_do_tolower: same byte widening and the same table at
    /// offset 8, but using _Toupper.
    /// </summary>
    public static sbyte ctype_do_toupper(std.ctype* b, sbyte _Ch)
    {
        return (sbyte)_Toupper((byte)_Ch, (_Ctypevec*)((byte*)b + 8));
    }

    /// <summary>
    /// Same in-place loop as the range ctype_do_tolower, with _Toupper; it returns _Last.
    /// </summary>
    public static sbyte* ctype_do_toupper(std.ctype* b, sbyte* _First, sbyte* _Last)
    {
        if (_First != _Last)
        {
            _Ctypevec* _Pct = (_Ctypevec*)((byte*)b + 8);
            do
            {
                *_First = (sbyte)_Toupper((byte)*_First, _Pct);
                _First = _First + 1;
            }
            while (_First != _Last);
        }
        return _First;
    }

    /// <summary>
    /// Widening leaves a byte unchanged.
    /// </summary>
    public static sbyte ctype_do_widen(std.ctype* b, sbyte _Byte)
    {
        return _Byte;
    }

    /// <summary>
    /// Narrowing returns _Ch unchanged and ignores the default character.
    /// </summary>
    public static sbyte ctype_do_narrow(std.ctype* b, sbyte _Ch, sbyte __unnamed001)
    {
        return _Ch;
    }

    /// <summary>
    /// The stream state word sits at offset 8, and the predicates below test its bits.
    /// </summary>
    public static int ios_base_rdstate(std.ios_base* b)
    {
        return *(int*)((byte*)b + 8);
    }

    public static bool ios_base_good(std.ios_base* b)
    {
        // A stream is good only when no state bit at all is set.
        return *(int*)((byte*)b + 8) == 0;
    }

    public static bool ios_base_eof(std.ios_base* b)
    {
        // Bit 1 alone marks end of file.
        return (*(int*)((byte*)b + 8) & 1) != 0;
    }

    public static bool ios_base_fail(std.ios_base* b)
    {
        // Tests bits 2 and 4 together, so either one makes fail true. Bit 1 on its own does not.
        return (*(int*)((byte*)b + 8) & (2 | 4)) != 0;
    }

    public static int ios_base_flags(std.ios_base* b)
    {
        // Format flags live at offset 16, separate from the state word at offset 8.
        return *(int*)((byte*)b + 16);
    }

    /// <summary>
    /// 2500 bytes matches mt_rand_int32's layout: 625 four-byte words, namely 624 words of
    /// generator state plus the read index in word 624.
    /// </summary>
    public static int random98_state_size(random98* b)
    {
        return 2500;
    }

    /// <summary>
    /// Records the caller's seed at offset 8 before seeding the state reached through the pointer
    /// at offset 4. mt_seed replaces 0 by 4357 only in its own copy, so a seed of 0 is still stored
    /// here as 0.
    /// </summary>
    public static void random98_seed(random98* b, uint new_seed)
    {
        *(int*)((byte*)b + 8) = (int)new_seed;
        mt_seed(*(void**)((byte*)b + 4), new_seed);
    }

    public static uint random98_next(random98* b)
    {
        return mt_rand_int32(*(void**)((byte*)b + 4));
    }

    /// <summary>
    /// The factor is 2^-32, which maps outputs 0 to 4294967295 into [0, 1). The largest output
    /// gives 1 - 2^-32, just below 1.
    /// </summary>
    public static double random98_next_double(random98* b)
    {
        return mt_rand_int32(*(void**)((byte*)b + 4))*2.3283064365386963E-10;
    }

    /// <summary>
    /// Mersenne Twister over 624 state words, with a read index in word 624. When the index has
    /// reached 624, all words are regenerated before one is tempered and returned. Since both seed
    /// routines set the index to 624, the first call after seeding always regenerates.
    /// </summary>
    public static uint mt_rand_int32(void* vstate)
    {
        uint* mt = (uint*)vstate;
        int _k;
        uint y;
        int index;
        // Each regeneration combines the top bit of mt[_k] with the low 31 bits of mt[_k + 1]. An
        // odd result mixes in the twist constant, along with the word 397 places further on.
        if (((int*)vstate)[624] >= 624)
        {
            _k = 0;
            while (_k < 227)
            {
                uint s = (mt[_k + 1] ^ mt[_k]) & 0x7fffffffu ^ mt[_k];
                mt[_k] = ((s & 1) == 0 ? 0u : 0x9908b0df) ^ (s >> 1) ^ mt[_k + 397];
                ++_k;
            }
            // The first loop always leaves _k at 227, so this runs for words 227 to 622. There the
            // word 397 ahead lies past the end and wraps to _k - 227.
            if (_k < 623)
            {
                while (_k < 623)
                {
                    uint x = (mt[_k + 1] ^ mt[_k]) & 0x7fffffffu ^ mt[_k];
                    mt[_k] = ((x & 1) == 0 ? 0u : 0x9908b0df) ^ (x >> 1) ^ mt[_k - 227];
                    ++_k;
                }
            }
            // The last word pairs with mt[0] and wraps to mt[396], so it is handled outside the
            // loops before the index is reset to 0.
            uint last = (mt[623] ^ mt[0]) & 0x7fffffffu ^ mt[623];
            mt[623] = ((last & 1) == 0 ? 0u : 0x9908b0df) ^ mt[396] ^ (last >> 1);
            ((int*)vstate)[624] = 0;
        }
        // Tempers the word at the current index, which is then advanced by one. Each AND mask is
        // applied before its left shift. This gives the same bits as masking after the shift,
        // because mask bits pushed past bit 31 are dropped.
        index = ((int*)vstate)[624];
        y = mt[index];
        y = y ^ (y >> 11);
        y = y ^ ((y & 4282013869u) << 7);
        y = y ^ ((y & 4294958988u) << 15);
        ((int*)vstate)[624] = index + 1;
        return (y >> 18) ^ y;
    }

    /// <summary>
    /// Same 2^-32 scaling as random98_next_double, applied to a state pointer directly.
    /// </summary>
    public static double mt_rand_double(void* vstate)
    {
        return mt_rand_int32(vstate)*2.3283064365386963E-10;
    }

    /// <summary>
    /// A seed of 0 is replaced by 4357. The words then come from the congruential step s = 69069*s
    /// + 1, taken twice per word: the upper 16 bits of the current s form the word's high half and
    /// those of the next s its low half. That makes 1248 steps in all.
    /// </summary>
    public static void mt_seed(void* state, uint s)
    {
        int _k;

        if (s == 0) {
            s = 4357;
        }
        // The loop leaves _k at 624, which is stored as the read index so the next mt_rand_int32
        // call regenerates every word.
        for (_k = 0; _k < 624; _k++) {
            ((uint*)state)[_k] = s & 0xffff0000u;
            s = unchecked(69069u*s + 1u);
            ((uint*)state)[_k] |= s >> 16;
            s = unchecked(69069u*s + 1u);
        }

        ((int*)state)[624] = _k;
    }

    /// <summary>
    /// Word 0 is the seed, with 0 again becoming 4357. Each later word is the previous one times
    /// 69069, wrapping in 32 bits with no added constant. The index also ends at 624.
    /// </summary>
    public static void mt_seed_legacy(void* vstate, uint s)
    {
        int _k;

        if (s == 0) {
            s = 4357;
        }

        ((int*)vstate)[0] = unchecked((int)s);
        for (_k = 1; _k < 624; _k++) {
            ((int*)vstate)[_k] = unchecked(((int*)vstate)[_k-1]*69069);
        }

        ((int*)vstate)[624] = _k;
    }

    /// <summary>
    /// The stream object being destroyed sits 100 bytes past b. Its ifstream part is destroyed
    /// first, then its ios part at the same address.
    /// </summary>
    public static void ifstream_vbase_destroy(std.ifstream* b)
    {
        std.ifstream* _Mp = (std.ifstream*)((byte*)b + 100);
        ifstream_destroy(_Mp);
        ios_destroy((std.ios*)_Mp);
    }

    public static void hash_set_destroy(stdext.hash_set* b)
    {
        Hash_destroy((stdext._Hash*)b);
    }

    [System.STAThread]
    public static int Main()
    {
        // The [STAThread] attribute puts the thread in a single-threaded apartment before the
        // startup routine runs; its result becomes the exit code.
        return (int)_WinMainCRTStartup();
    }

    public static int WinMain(HINSTANCE__* hInstance, HINSTANCE__* hPrevInstance, sbyte* lpCmdLine, int nCmdShow) {
        // The apartment must be STA before Run creates the first form, because Windows Forms
        // features such as clipboard and drag-and-drop need it: [STAThread] on Main sets it. The
        // arguments are ignored, and 0 is returned once the main window closes.
        System.Windows.Forms.Application.Run(new kiss.Form1());
        return 0;
    }

    /// <summary>
    /// Makes b a valid empty string first: capacity 15 at offset 24, size 0 at offset 20 and a zero
    /// byte at offset 4. Only then does string_assign copy _Right, from position 0 with the largest
    /// count.
    /// </summary>
    public static std.basic_string* string_construct(std.basic_string* b, std.basic_string* _Right)
    {
        *(int*)((byte*)b + 24) = 15;
        *(int*)((byte*)b + 20) = 0;
        *((sbyte*)b + 4) = 0;
        string_assign(b, _Right, 0U, uint.MaxValue);
        return b;
    }

    /// <summary>
    /// Same empty setup, then strlen(_Ptr) bytes are copied, so _Ptr must be zero-terminated.
    /// </summary>
    public static std.basic_string* string_construct(std.basic_string* b, sbyte* _Ptr)
    {
        *(int*)((byte*)b + 24) = 15;
        *(int*)((byte*)b + 20) = 0;
        *((sbyte*)b + 4) = 0;
        uint _Count = strlen(_Ptr);
        string_assign(b, _Ptr, _Count);
        return b;
    }

    /// <summary>
    /// A capacity of 16 or more means the characters live in a heap block pointed to from offset 4,
    /// which is released. Otherwise they sit inline in bytes 4 to 19: 15 characters plus the
    /// terminator. Either way the string is left valid and empty.
    /// </summary>
    public static void string_destroy(std.basic_string* b)
    {
        if (16U <= *(uint*)((byte*)b + 24))
        {
            delete(*(void**)((byte*)b + 4));
        }
        *(int*)((byte*)b + 24) = 15;
        *(int*)((byte*)b + 20) = 0;
        *((sbyte*)b + 4) = 0;
    }

    public static uint string_size(std.basic_string* b)
    {
        return *(uint*)((byte*)b + 20);
    }

    /// <summary>
    /// A zero _State changes nothing. Otherwise its bits are ORed into the current state, and with
    /// no stream buffer at offset 40 bit 4 is added too. Example: current 0, _State 1, no buffer
    /// gives 5.
    /// </summary>
    public static void ios_setstate(std.ios* b, int _State, bool _Except)
    {
        if (_State != 0)
        {
            int _Newstate = *(int*)((byte*)b + 8) | _State;
            if (*(int*)((byte*)b + 40) == 0)
            {
                _Newstate = _Newstate | 4;
            }
            ios_base_clear((std.ios_base*)b, _Newstate, _Except);
        }
    }

    /// <summary>
    /// The attached stream buffer pointer is at offset 40; zero there means none is attached.
    /// </summary>
    public static std.streambuf* ios_rdbuf(std.ios* b)
    {
        return *(std.streambuf**)((byte*)b + 40);
    }

    /// <summary>
    /// The sentry's ok flag is the byte at offset 4.
    /// </summary>
    public static bool sentry_ok(std.istream.sentry* b)
    {
        return *((byte*)b + 4) != 0;
    }

    /// <summary>
    /// Advances past the current character, then peeks at the next one. If advancing already
    /// reports end of file, the peek is skipped and -1 is returned.
    /// </summary>
    public static int streambuf_snextc(std.streambuf* b)
    {
        return char_traits_eof() == streambuf_sbumpc(b) ? char_traits_eof() : streambuf_sgetc(b);
    }

    /// <summary>
    /// Base defaults with no buffer behind them: overflow, pbackfail and underflow report -1, and
    /// showmanyc reports 0 characters available.
    /// </summary>
    public static int streambuf_overflow(std.streambuf* b, int __unnamed000)
    {
        return char_traits_eof();
    }

    public static int streambuf_pbackfail(std.streambuf* b, int __unnamed000)
    {
        return char_traits_eof();
    }

    public static int streambuf_showmanyc(std.streambuf* b)
    {
        return 0;
    }

    public static int streambuf_underflow(std.streambuf* b)
    {
        return char_traits_eof();
    }

    /// <summary>
    /// Seeking is not supported here. Whatever the arguments, the returned position holds _BADOFF
    /// at offset 0, _Fpz at offset 8 and fpos_state_init at offset 16.
    /// </summary>
    public static std.fpos* streambuf_seekoff(std.streambuf* b, std.fpos* _Ret, int __unnamed000, int __unnamed001, int __unnamed002)
    {
        *(int*)_Ret = _BADOFF;
        *(long*)((byte*)_Ret + 8) = _Fpz;
        *(int*)((byte*)_Ret + 16) = fpos_state_init;
        return _Ret;
    }

    /// <summary>
    /// Fills in the same failure position as streambuf_seekoff.
    /// </summary>
    public static std.fpos* streambuf_seekpos(std.streambuf* b, std.fpos* _Ret, std.fpos __unnamed000, int __unnamed001)
    {
        *(int*)_Ret = _BADOFF;
        *(long*)((byte*)_Ret + 8) = _Fpz;
        *(int*)((byte*)_Ret + 16) = fpos_state_init;
        return _Ret;
    }

    /// <summary>
    /// The default setbuf ignores the buffer and returns b, sync reports 0 for success, and imbue
    /// does nothing.
    /// </summary>
    public static std.streambuf* streambuf_setbuf(std.streambuf* b, sbyte* __unnamed000, int __unnamed001)
    {
        return b;
    }

    public static int streambuf_sync(std.streambuf* b)
    {
        return 0;
    }

    public static void streambuf_imbue(std.streambuf* b, std.locale* __unnamed000)
    {
    }

    /// <summary>
    /// The FILE pointer is at offset 88. With no file, or when setvbuf returns nonzero, the result
    /// is null.
    /// </summary>
    public static std.streambuf* filebuf_setbuf(std.filebuf* b, sbyte* _Buffer, int _Count)
    {
        _iobuf* _File = *(_iobuf**)((byte*)b + 88);
        // A null buffer with a zero count selects mode 4, and any other pair selects mode 0.
        // _Count is reinterpreted as unsigned for the size.
        if (_File != null && 0 == setvbuf(_File, _Buffer, (_Buffer == null && _Count == 0 ? 4 : 0), unchecked((uint)_Count)))
        {
            return (std.streambuf*)b;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Reconfigures conversion from the codecvt facet found in _Loc.
    /// </summary>
    public static void filebuf_imbue(std.filebuf* b, std.locale* _Loc)
    {
        filebuf_initcvt(b, use_codecvt(_Loc));
    }

    /// <summary>
    /// Reads the pointer stored at offset 8 and copies the first word of the block it addresses. By
    /// list_nextnode's layout, that word is a node's next link.
    /// </summary>
    public static std.list.iterator* Hash_begin(stdext._Hash* b, std.list.iterator* _Result)
    {
        *(int*)_Result = **(int**)((byte*)b + 8);
        return _Result;
    }

    /// <summary>
    /// Returns whatever Hash_lower_bound stores in _Result; no equality test is made here.
    /// </summary>
    public static std.list.iterator* Hash_find(stdext._Hash* b, std.list.iterator* _Result, std.basic_string* _Keyval)
    {
        Hash_lower_bound(b, _Result, _Keyval);
        return _Result;
    }

    /// <summary>
    /// Iterators compare by their node pointer word alone.
    /// </summary>
    public static bool list_const_iterator_not_equal(std.list.const_iterator* b, std.list.const_iterator* _Right)
    {
        return *(int*)b != *(int*)_Right;
    }

    /// <summary>
    /// Releases storage like string_destroy, then frees the string object itself only when bit 0 of
    /// _UFlags is set. b is returned either way.
    /// </summary>
    public static void* string_delete(std.basic_string* b, uint _UFlags)
    {
        if (16U <= *(uint*)((byte*)b + 24))
        {
            delete(*(void**)((byte*)b + 4));
        }
        *(int*)((byte*)b + 24) = 15;
        *(int*)((byte*)b + 20) = 0;
        *((sbyte*)b + 4) = 0;
        if ((_UFlags & 1U) != 0)
        {
            delete(b);
        }
        return b;
    }

    /// <summary>
    /// Same empty setup as the other constructors, then fills with _Count copies of _Ch.
    /// </summary>
    public static std.basic_string* string_construct(std.basic_string* b, uint _Count, sbyte _Ch)
    {
        *(int*)((byte*)b + 24) = 15;
        *(int*)((byte*)b + 20) = 0;
        *((sbyte*)b + 4) = 0;
        string_assign(b, _Count, _Ch);
        return b;
    }

    public static std.basic_string* string_assign(std.basic_string* b, sbyte* _Ptr)
    {
        uint _Count = strlen(_Ptr);
        return string_assign(b, _Ptr, _Count);
    }

    /// <summary>
    /// Uses the same capacity test as string_destroy: the heap pointer at offset 4 for capacity 16
    /// or more, otherwise the inline bytes from offset 4.
    /// </summary>
    public static std.basic_string.iterator* string_begin(std.basic_string* b, std.basic_string.iterator* _Result)
    {
        *(sbyte**)_Result = 16U <= *(uint*)((byte*)b + 24) ? *(sbyte**)((byte*)b + 4) : ((sbyte*)b + 4);
        return _Result;
    }

    public static sbyte* string_c_str(std.basic_string* b)
    {
        return 16U <= *(uint*)((byte*)b + 24) ? *(sbyte**)((byte*)b + 4) : ((sbyte*)b + 4);
    }

    public static std._String_val* string_val_construct(std._String_val* b, std.char_allocator* _Al)
    {
        return b;
    }

    public static std.char_allocator* allocator_construct(std.char_allocator* b)
    {
        return b;
    }

    public static std.char_allocator* allocator_construct(std.char_allocator* b, std.char_allocator* __unnamed000)
    {
        return b;
    }

    /// <summary>
    /// Unlike ios_setstate, this replaces the state with _State instead of ORing, and acts even for
    /// 0. It still adds bit 4 when no buffer is attached.
    /// </summary>
    public static void ios_clear(std.ios* b, int _State, bool _Except)
    {
        ios_base_clear((std.ios_base*)b, *(int*)((byte*)b + 40) == 0 ? _State | 4 : _State, _Except);
    }

    /// <summary>
    /// The buffer's mutex is 4 bytes in, and streambuf_lock and streambuf_unlock must be paired
    /// around guarded work.
    /// </summary>
    public static void streambuf_lock(std.streambuf* b)
    {
        Mutex_lock((std._Mutex*)((byte*)b + 4));
    }

    /// <summary>
    /// Closing needs three conditions, checked in order: a file attached, filebuf_endwrite
    /// returning true, and fclose returning 0. A false endwrite skips fclose and leaves the file
    /// open. On success every field is reset to the closed state and b returned; otherwise the
    /// result is null and the fields are untouched.
    /// </summary>
    public static std.filebuf* filebuf_close(std.filebuf* b)
    {
        if (*(int*)((byte*)b + 88) != 0 && filebuf_endwrite(b) && 0 == fclose(*(_iobuf**)((byte*)b + 88)))
        {
            *((sbyte*)b + 84) = 0;
            *((sbyte*)b + 76) = 0;
            streambuf_init((std.streambuf*)b);
            *(int*)((byte*)b + 88) = 0;
            *(int*)((byte*)b + 80) = filebuf_state_init;
            *(int*)((byte*)b + 64) = filebuf_state_init;
            *(int*)((byte*)b + 60) = 0;
            return b;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Element count at offset 12.
    /// </summary>
    public static uint Hash_size(stdext._Hash* b)
    {
        return *(uint*)((byte*)b + 12);
    }

    /// <summary>
    /// Masks the string hash with the value at offset 32. Results at or above the bound at offset
    /// 36 are folded down by adding uint.MaxValue - (_Mask &gt;&gt; 1), which in wrapping 32-bit
    /// arithmetic equals subtracting (_Mask &gt;&gt; 1) + 1. Example: mask 7, bound 6, masked hash
    /// 6 gives 6 - 3 - 1 = 2.
    /// </summary>
    public static uint Hash_hashval(stdext._Hash* b, std.basic_string* _Keyval)
    {
        uint _Mask = *(uint*)((byte*)b + 32);
        uint _Hashval = string_hash(_Keyval) & _Mask;
        if (*(uint*)((byte*)b + 36) <= _Hashval)
        {
            _Hashval = uint.MaxValue - (_Mask >> 1) + _Hashval;
        }
        return _Hashval;
    }

    public static std.basic_string* key_of(std.basic_string* _Val)
    {
        return _Val;
    }

    public static std.string_allocator* allocator_construct(std.string_allocator* b)
    {
        return b;
    }

    public static stdext.hash_compare* hash_compare_construct(stdext.hash_compare* b)
    {
        return b;
    }

    public static uint hash_compare_hash(stdext.hash_compare* b, std.basic_string* _Keyval)
    {
        return string_hash(_Keyval);
    }

    /// <summary>
    /// Orders keys byte by byte, with a proper prefix first, through the five-argument
    /// string_compare. It is true only when _Keyval1 sorts strictly before _Keyval2; equal keys
    /// give false.
    /// </summary>
    public static bool hash_compare_less(stdext.hash_compare* b, std.basic_string* _Keyval1, std.basic_string* _Keyval2)
    {
        sbyte* _Right_ptr = 16U <= *(uint*)((byte*)_Keyval2 + 24) ? *(sbyte**)((byte*)_Keyval2 + 4) : ((sbyte*)_Keyval2 + 4);
        return string_compare(_Keyval1, 0U, *(uint*)((byte*)_Keyval1 + 20), _Right_ptr, *(uint*)((byte*)_Keyval2 + 20)) < 0;
    }

    /// <summary>
    /// Removes all elements, releases the sentinel node held at offset 4 and zeroes that slot.
    /// </summary>
    public static void list_destroy(std.list* b)
    {
        list_clear(b);
        delete(*(void**)((byte*)b + 4));
        *(int*)((byte*)b + 4) = 0;
    }

    /// <summary>
    /// The end position is the sentinel node itself.
    /// </summary>
    public static std.list.iterator* list_end(std.list* b, std.list.iterator* _Result)
    {
        *(int*)_Result = *(int*)((byte*)b + 4);
        return _Result;
    }

    /// <summary>
    /// Frees the element block if there is one and clears the three pointers: start at offset 4,
    /// end of elements at 8 and end of storage at 12.
    /// </summary>
    public static void vector_destroy(std.vector* b)
    {
        void* _S = *(void**)((byte*)b + 4);
        if (_S != null)
        {
            delete(_S);
        }
        *(int*)((byte*)b + 4) = 0;
        *(int*)((byte*)b + 8) = 0;
        *(int*)((byte*)b + 12) = 0;
    }

    /// <summary>
    /// Counts 4-byte elements between offsets 4 and 8, giving 0 when start is null. Example:
    /// pointers 12 bytes apart give 3.
    /// </summary>
    public static uint vector_size(std.vector* b)
    {
        byte* _S = *(byte**)((byte*)b + 4);
        return _S == null ? 0U : unchecked((uint)((*(byte**)((byte*)b + 8) - _S) >> 2));
    }

    public static std.list.iterator* list_iterator_construct(std.list.iterator* b)
    {
        *(int*)b = 0;
        return b;
    }

    /// <summary>
    /// A node's string starts 8 bytes in, after the next and previous links.
    /// </summary>
    public static std.basic_string* list_iterator_deref(std.list.iterator* b)
    {
        return (std.basic_string*)(*(byte**)b + 8);
    }

    public static bool list_const_iterator_equal(std.list.const_iterator* b, std.list.const_iterator* _Right)
    {
        return *(int*)b == *(int*)_Right;
    }

    /// <summary>
    /// Performs no conversion. Both cursor outputs stay at the starts of their ranges, and 3, the
    /// noconv result, tells the caller to use the bytes unchanged.
    /// </summary>
    public static int codecvt_do_in(std.codecvt* b, int* __unnamed000, sbyte* _First1, sbyte* __unnamed002, sbyte** _Mid1, sbyte* _First2, sbyte* __unnamed005, sbyte** _Mid2)
    {
        *_Mid1 = _First1;
        *_Mid2 = _First2;
        return 3;
    }

    public static int codecvt_do_out(std.codecvt* b, int* __unnamed000, sbyte* _First1, sbyte* __unnamed002, sbyte** _Mid1, sbyte* _First2, sbyte* __unnamed005, sbyte** _Mid2)
    {
        *_Mid1 = _First1;
        *_Mid2 = _First2;
        return 3;
    }

    /// <summary>
    /// Also reports noconv, with nothing to write.
    /// </summary>
    public static int codecvt_do_unshift(std.codecvt* b, int* __unnamed000, sbyte* __unnamed001, sbyte* __unnamed002, sbyte** __unnamed003)
    {
        return 3;
    }

    public static sbyte* string_iterator_ptr(std.basic_string.iterator* b)
    {
        return *(sbyte**)b;
    }

    public static std.basic_string* string_construct(std.basic_string* b)
    {
        *(int*)((byte*)b + 24) = 15;
        *(int*)((byte*)b + 20) = 0;
        *((sbyte*)b + 4) = 0;
        return b;
    }

    public static sbyte* string_data(std.basic_string* b)
    {
        return 16U <= *(uint*)((byte*)b + 24) ? *(sbyte**)((byte*)b + 4) : ((sbyte*)b + 4);
    }

    public static void allocator_deallocate(std.char_allocator* b, sbyte* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// The tied output stream pointer is at offset 44.
    /// </summary>
    public static std.ostream* ios_tie(std.ios* b)
    {
        return *(std.ostream**)((byte*)b + 44);
    }

    /// <summary>
    /// Initializes the base, attaches _Strbuf at offset 40, clears the tie at 44, and stores the
    /// widened space character, 32, as the fill at 48.
    /// </summary>
    public static void ios_init(std.ios* b, std.streambuf* _Strbuf, bool _Isstd)
    {
        ios_base_init((std.ios_base*)b);
        *(std.streambuf**)((byte*)b + 40) = _Strbuf;
        *(int*)((byte*)b + 44) = 0;
        *((sbyte*)b + 48) = ios_widen(b, 32);
        // Without a buffer, bit 4 is set at once. Standard streams are then registered; other
        // streams get a zero word at offset 4 instead.
        if (*(int*)((byte*)b + 40) == 0)
        {
            ios_base_clear((std.ios_base*)b, *(int*)((byte*)b + 8) | 4, false);
        }
        if (_Isstd)
        {
            ios_base_addstd((std.ios_base*)b);
        }
        else
        {
            *(int*)((byte*)b + 4) = 0;
        }
    }

    public static void streambuf_unlock(std.streambuf* b)
    {
        Mutex_unlock((std._Mutex*)((byte*)b + 4));
    }

    /// <summary>
    /// Offset 84 becomes true only when _Which is 1, and the buffer pointers are reset through
    /// streambuf_init.
    /// </summary>
    public static void filebuf_init(std.filebuf* b, _iobuf* _File, int _Which)
    {
        *(bool*)((byte*)b + 84) = _Which == 1;
        *((sbyte*)b + 76) = 0;
        streambuf_init((std.streambuf*)b);
        if (_File != null)
        {
            // Points the slots at the FILE's own fields: both first-pointer slots at its offset 8,
            // both next slots at its offset 0, and both counts at its offset 4. Reads and writes
            // then move the FILE's pointers directly. A null file leaves the slots as
            // streambuf_init set them.
            sbyte** _Base = (sbyte**)((byte*)_File + 8);
            *(sbyte***)((byte*)b + 16) = _Base;
            *(sbyte***)((byte*)b + 20) = _Base;
            *(sbyte***)((byte*)b + 32) = (sbyte**)_File;
            *(sbyte***)((byte*)b + 36) = (sbyte**)_File;
            int* _Cnt = (int*)((byte*)_File + 4);
            *(int**)((byte*)b + 48) = _Cnt;
            *(int**)((byte*)b + 52) = _Cnt;
        }
        *(_iobuf**)((byte*)b + 88) = _File;
        *(int*)((byte*)b + 80) = filebuf_state_init;
        *(int*)((byte*)b + 64) = filebuf_state_init;
        *(int*)((byte*)b + 60) = 0;
    }

    /// <summary>
    /// Same strict byte-wise ordering as hash_compare_less.
    /// </summary>
    public static bool less_compare(std.less* b, std.basic_string* _Left, std.basic_string* _Right)
    {
        uint _N0 = *(uint*)((byte*)_Right + 20);
        sbyte* _Right_ptr = 16U <= *(uint*)((byte*)_Right + 24) ? *(sbyte**)((byte*)_Right + 4) : ((sbyte*)_Right + 4);
        return string_compare(_Left, 0U, *(uint*)((byte*)_Left + 20), _Right_ptr, _N0) < 0;
    }

    /// <summary>
    /// Node layout: next link at offset 0, previous link at 4 and the string value at 8, 36 bytes
    /// per node in all.
    /// </summary>
    public static std._List_nod._Node** list_nextnode(std._List_nod._Node* _Pnode)
    {
        return (std._List_nod._Node**)_Pnode;
    }

    public static std._List_nod._Node** list_prevnode(std._List_nod._Node* _Pnode)
    {
        return (std._List_nod._Node**)((byte*)_Pnode + 4);
    }

    /// <summary>
    /// Buys the sentinel node before any element exists and sets the size at offset 8 to 0.
    /// </summary>
    public static std.list* list_construct(std.list* b, std.string_allocator* _Al)
    {
        *(std._List_nod._Node**)((byte*)b + 4) = list_buynode(b);
        *(int*)((byte*)b + 8) = 0;
        return b;
    }

    public static uint list_size(std.list* b)
    {
        return *(uint*)((byte*)b + 8);
    }

    /// <summary>
    /// Same teardown as list_destroy.
    /// </summary>
    public static void list_tidy(std.list* b)
    {
        list_clear(b);
        delete(*(void**)((byte*)b + 4));
        *(int*)((byte*)b + 4) = 0;
    }

    public static std.vector* vector_construct(std.vector* b, uint _Count, std.list.iterator* _Val, std.iterator_allocator* _Al)
    {
        vector_construct_n(b, _Count, _Val);
        return b;
    }

    /// <summary>
    /// The begin and end iterators copy the start and end-of-elements pointers.
    /// </summary>
    public static std.vector.iterator* vector_begin(std.vector* b, std.vector.iterator* _Result)
    {
        *(int*)_Result = *(int*)((byte*)b + 4);
        return _Result;
    }

    public static std.vector.iterator* vector_end(std.vector* b, std.vector.iterator* _Result)
    {
        *(int*)_Result = *(int*)((byte*)b + 8);
        return _Result;
    }

    /// <summary>
    /// Same teardown as vector_destroy.
    /// </summary>
    public static void vector_tidy(std.vector* b)
    {
        void* _S = *(void**)((byte*)b + 4);
        if (_S != null)
        {
            delete(_S);
        }
        *(int*)((byte*)b + 4) = 0;
        *(int*)((byte*)b + 8) = 0;
        *(int*)((byte*)b + 12) = 0;
    }

    public static std.list.iterator* list_iterator_construct(std.list.iterator* b, std._List_nod._Node* _Pnode)
    {
        *(std._List_nod._Node**)b = _Pnode;
        return b;
    }

    public static std.list.const_iterator* list_const_iterator_construct(std.list.const_iterator* b)
    {
        *(int*)b = 0;
        return b;
    }

    public static std.basic_string* list_const_iterator_deref(std.list.const_iterator* b)
    {
        return (std.basic_string*)(*(byte**)b + 8);
    }

    public static std._List_nod._Node* list_const_iterator_mynode(std.list.const_iterator* b)
    {
        return *(std._List_nod._Node**)b;
    }

    public static sbyte* string_const_iterator_ptr(std.basic_string.const_iterator* b)
    {
        return *(sbyte**)b;
    }

    public static std.basic_string.iterator* string_iterator_construct(std.basic_string.iterator* b, sbyte* _Ptr)
    {
        *(sbyte**)b = _Ptr;
        return b;
    }

    public static std.list.iterator* vector_iterator_ptr(std.vector.iterator* b)
    {
        return *(std.list.iterator**)b;
    }

    public static uint string_max_size(std.basic_string* b)
    {
        return uint.MaxValue - 1;
    }

    /// <summary>
    /// True when _Ptr lies in [start, start + size) of the current characters. The terminator
    /// position counts as outside; for size 3, start + 3 gives false.
    /// </summary>
    public static bool string_inside(std.basic_string* b, sbyte* _Ptr)
    {
        uint _Storage = *(uint*)((byte*)b + 24);
        sbyte* _String = 16U <= _Storage ? *(sbyte**)((byte*)b + 4) : ((sbyte*)b + 4);
        uint _Size = *(uint*)((byte*)b + 20);
        return !(_Ptr < _String) && !(_String + _Size <= _Ptr);
    }

    /// <summary>
    /// Slot map also used by filebuf_init: get first, next and count at offsets 16, 32 and 48; put
    /// first, next and count at 20, 36 and 52.
    /// </summary>
    public static void streambuf_init(std.streambuf* b, sbyte** _Gf, sbyte** _Gn, int* _Gc, sbyte** _Pf, sbyte** _Pn, int* _Pc)
    {
        *(sbyte***)((byte*)b + 16) = _Gf;
        *(sbyte***)((byte*)b + 20) = _Pf;
        *(sbyte***)((byte*)b + 32) = _Gn;
        *(sbyte***)((byte*)b + 36) = _Pn;
        *(int**)((byte*)b + 48) = _Gc;
        *(int**)((byte*)b + 52) = _Pc;
    }

    public static std.string_allocator* allocator_construct(std.string_allocator* b, std.string_allocator* __unnamed000)
    {
        return b;
    }

    public static std.basic_string* list_myval(std._List_nod._Node* _Pnode)
    {
        return (std.basic_string*)((byte*)_Pnode + 8);
    }

    public static uint list_max_size(std.list* b)
    {
        return 153391689;
    }

    public static std._Allocator_base* allocator_construct(std._Allocator_base* b, std.string_allocator* _Al)
    {
        return b;
    }

    public static void allocator_deallocate(std.node_allocator* b, std._List_nod._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    public static void allocator_destroy_element(std.nodeptr_allocator* b, std._List_nod._Node** _Ptr)
    {
    }

    public static uint vector_capacity(std.vector* b)
    {
        byte* _S = *(byte**)((byte*)b + 4);
        return _S == null ? 0U : unchecked((uint)((*(byte**)((byte*)b + 12) - _S) >> 2));
    }

    /// <summary>
    /// 1073741823 is uint.MaxValue / 4, the most 4-byte elements a 32-bit byte count can describe.
    /// </summary>
    public static uint vector_max_size(std.vector* b)
    {
        return 1073741823;
    }

    public static void vector_destroy_range(std.vector* b, std.list.iterator* _First, std.list.iterator* _Last)
    {
    }

    /// <summary>
    /// Returns the position just past the filled elements: _Ptr plus _Count * 4 bytes.
    /// </summary>
    public static std.list.iterator* vector_ufill(std.vector* b, std.list.iterator* _Ptr, uint _Count, std.list.iterator* _Val)
    {
        uninitialized_fill_n(_Ptr, _Count, _Val, (std.iterator_allocator*)b, default(std._Nonscalar_ptr_iterator_tag));
        return (std.list.iterator*)((byte*)_Ptr + _Count * 4U);
    }

    public static std._Vector_val* vector_val_construct(std._Vector_val* b, std.iterator_allocator* _Al)
    {
        return b;
    }

    public static std.iterator_allocator* allocator_construct(std.iterator_allocator* b, std.iterator_allocator* __unnamed000)
    {
        return b;
    }

    public static void allocator_deallocate(std.iterator_allocator* b, std.list.iterator* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    public static std.list.iterator* allocator_allocate(std.iterator_allocator* b, uint _Count)
    {
        return (std.list.iterator*)@new(_Count << 2);
    }

    public static std.list.const_iterator* list_const_iterator_construct(std.list.const_iterator* b, std._List_nod._Node* _Pnode)
    {
        *(std._List_nod._Node**)b = _Pnode;
        return b;
    }

    public static std.basic_string.const_iterator* string_const_iterator_construct(std.basic_string.const_iterator* b, sbyte* _Ptr)
    {
        *(sbyte**)b = _Ptr;
        return b;
    }

    public static std.vector.iterator* vector_iterator_construct(std.vector.iterator* b, std.list.iterator* _Ptr)
    {
        *(std.list.iterator**)b = _Ptr;
        return b;
    }

    /// <summary>
    /// The offset counts elements, so it is scaled to 4 bytes each; negative offsets move
    /// backwards.
    /// </summary>
    public static std.vector.iterator* vector_iterator_add(std.vector.iterator* b, int _Off)
    {
        *(byte**)b = *(byte**)b + (_Off << 2);
        return b;
    }

    public static std.list.iterator* vector_const_iterator_ptr(std.vector.const_iterator* b)
    {
        return *(std.list.iterator**)b;
    }

    public static bool vector_const_iterator_not_equal(std.vector.const_iterator* b, std.vector.const_iterator* _Right)
    {
        return *(int*)b != *(int*)_Right;
    }

    /// <summary>
    /// Allocates one byte per character.
    /// </summary>
    public static sbyte* allocator_allocate(std.char_allocator* b, uint _Count)
    {
        return (sbyte*)@new(_Count);
    }

    public static uint allocator_max_size(std.char_allocator* b)
    {
        return uint.MaxValue;
    }

    public static uint allocator_max_size(std.string_allocator* b)
    {
        return 153391689;
    }

    public static std._List_ptr* list_ptr_construct(std._List_ptr* b, std.string_allocator* _Al)
    {
        return b;
    }

    /// <summary>
    /// Allocates 36 bytes per node.
    /// </summary>
    public static std._List_nod._Node* allocator_allocate(std.node_allocator* b, uint _Count)
    {
        return (std._List_nod._Node*)@new(_Count*36);
    }

    public static void allocator_destroy_element(std.node_allocator* b, std._List_nod._Node* _Ptr)
    {
        node_destroy(_Ptr);
    }

    /// <summary>
    /// A null target is skipped; otherwise the node pointer is copied.
    /// </summary>
    public static void allocator_construct_element(std.nodeptr_allocator* b, std._List_nod._Node** _Ptr, std._List_nod._Node** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    /// <summary>
    /// Clears the three pointers first, so capacity 0 returns false with an empty vector and no
    /// allocation. A capacity above vector_max_size calls vector_xlen before allocating. Otherwise
    /// capacity * 4 bytes are taken, with start and end of elements at the block start and end of
    /// storage past it. Example: 5 gives 20 bytes.
    /// </summary>
    public static bool vector_buy(std.vector* b, uint _Capacity)
    {
        *(int*)((byte*)b + 4) = 0;
        *(int*)((byte*)b + 8) = 0;
        *(int*)((byte*)b + 12) = 0;
        if (_Capacity == 0)
        {
            return false;
        }
        else
        {
            if (vector_max_size(b) < _Capacity)
            {
                vector_xlen(b);
            }
            uint _Offset = _Capacity << 2;
            byte* _Ptr = (byte*)@new(_Offset);
            *(byte**)((byte*)b + 4) = _Ptr;
            *(byte**)((byte*)b + 8) = _Ptr;
            *(byte**)((byte*)b + 12) = _Ptr + _Offset;
            return true;
        }
    }

    public static uint allocator_max_size(std.iterator_allocator* b)
    {
        return 1073741823;
    }

    public static std.vector.const_iterator* vector_const_iterator_construct(std.vector.const_iterator* b, std.list.iterator* _Ptr)
    {
        *(std.list.iterator**)b = _Ptr;
        return b;
    }

    public static bool vector_const_iterator_equal(std.vector.const_iterator* b, std.vector.const_iterator* _Right)
    {
        return *(int*)b == *(int*)_Right;
    }

    /// <summary>
    /// Links the node first, then makes its string valid and empty before copying the value, the
    /// same order as string_construct.
    /// </summary>
    public static std._List_nod._Node* list_node_construct(std._List_nod._Node* b, std._List_nod._Node* _Nextarg, std._List_nod._Node* _Prevarg, std.basic_string* _Myvalarg)
    {
        *(std._List_nod._Node**)b = _Nextarg;
        *(std._List_nod._Node**)((byte*)b + 4) = _Prevarg;
        std.basic_string* _Val = (std.basic_string*)((byte*)b + 8);
        *(int*)((byte*)_Val + 24) = 15;
        *(int*)((byte*)_Val + 20) = 0;
        *((sbyte*)_Val + 4) = 0;
        string_assign(_Val, _Myvalarg, 0U, uint.MaxValue);
        return b;
    }

    public static std._List_nod* list_nod_construct(std._List_nod* b, std.string_allocator* _Al)
    {
        return b;
    }

    /// <summary>
    /// True only when the lengths and all bytes match, with _Right measured by strlen.
    /// </summary>
    public static bool string_equals(std.basic_string* _Left, sbyte* _Right)
    {
        uint _Right_len = strlen(_Right);
        return string_compare(_Left, 0U, *(uint*)((byte*)_Left + 20), _Right, _Right_len) == 0;
    }

    public static std.iterator_allocator* allocator_construct(std.iterator_allocator* b, std.string_allocator* __unnamed000)
    {
        return b;
    }

    public static bool allocator_equals(std.string_allocator* __unnamed000, std.string_allocator* __unnamed001)
    {
        return true;
    }

    /// <summary>
    /// Forwards to list_insert_range with a forward iterator tag.
    /// </summary>
    public static void list_insert(std.list* b, std.list.iterator _Where, std.list.iterator _First, std.list.iterator _Last)
    {
        list_insert_range(b, _Where, _First, _Last, default(std.forward_iterator_tag));
    }

    public static bool string_less(std.basic_string* _Left, std.basic_string* _Right)
    {
        uint _N0 = *(uint*)((byte*)_Right + 20);
        sbyte* _Right_ptr = 16U <= *(uint*)((byte*)_Right + 24) ? *(sbyte**)((byte*)_Right + 4) : ((sbyte*)_Right + 4);
        return string_compare(_Left, 0U, *(uint*)((byte*)_Left + 20), _Right_ptr, _N0) < 0;
    }

    public static std.list.iterator* copy(std.list.iterator* _First, std.list.iterator* _Last, std.list.iterator* _Dest)
    {
        return copy_opt(_First, _Last, _Dest, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static std.list.iterator* vector_ucopy(std.vector* b, std.list.iterator* _First, std.list.iterator* _Last, std.list.iterator* _Ptr)
    {
        return uninitialized_copy(_First, _Last, _Ptr, (std.iterator_allocator*)b, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static std.list.iterator* copy_backward(std.list.iterator* _First, std.list.iterator* _Last, std.list.iterator* _Dest)
    {
        return copy_backward_opt(_First, _Last, _Dest, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static void destroy_element(std._List_nod._Node** _Ptr)
    {
    }

    public static void destroy_range(std.list.iterator* _First, std.list.iterator* _Last, std.iterator_allocator* _Al)
    {
    }

    public static void uninitialized_fill_n(std.list.iterator* _First, uint _Count, std.list.iterator* _Val, std.iterator_allocator* _Al)
    {
        uninitialized_fill_n(_First, _Count, _Val, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static std.list.iterator* allocate(uint _Count, std.list.iterator* __unnamed001)
    {
        return (std.list.iterator*)@new(_Count << 2);
    }

    public static sbyte* allocate(uint _Count, sbyte* __unnamed001)
    {
        return (sbyte*)@new(_Count);
    }

    public static std.nodeptr_allocator* allocator_construct(std.nodeptr_allocator* b, std.string_allocator* __unnamed000)
    {
        return b;
    }

    public static std._List_nod._Node* allocate(uint _Count, std._List_nod._Node* __unnamed001)
    {
        return (std._List_nod._Node*)@new(_Count*36);
    }

    public static void destroy_element(std._List_nod._Node* _Ptr)
    {
        node_destroy(_Ptr);
    }

    public static void construct_element(std._List_nod._Node** _Ptr, std._List_nod._Node** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    public static std.node_allocator* allocator_construct(std.node_allocator* b, std.string_allocator* __unnamed000)
    {
        return b;
    }

    /// <summary>
    /// Resets the node's string, then frees the node itself only when bit 0 of _UFlags is set.
    /// </summary>
    public static void* node_delete(std._List_nod._Node* b, uint _UFlags)
    {
        node_destroy(b);
        if ((_UFlags & 1U) != 0)
        {
            delete(b);
        }
        return b;
    }

    /// <summary>
    /// Releases the string's heap block when its capacity is 16 or more and resets it to empty. The
    /// node's own memory is not freed here.
    /// </summary>
    public static void node_destroy(std._List_nod._Node* b)
    {
        std.basic_string* _Val = (std.basic_string*)((byte*)b + 8);
        if (16U <= *(uint*)((byte*)_Val + 24))
        {
            delete(*(void**)((byte*)_Val + 4));
        }
        *(int*)((byte*)_Val + 24) = 15;
        *(int*)((byte*)_Val + 20) = 0;
        *((sbyte*)_Val + 4) = 0;
    }

    /// <summary>
    /// Returns the address _Off bytes from the start of the current characters, inline or heap.
    /// </summary>
    public static sbyte* string_at(std.basic_string* b, uint _Off)
    {
        sbyte* _String = 16U <= *(uint*)((byte*)b + 24) ? *(sbyte**)((byte*)b + 4) : ((sbyte*)b + 4);
        return _String + _Off;
    }

    /// <summary>
    /// Compares whole strings, passing _Right's characters and size to the five-argument overload.
    /// </summary>
    public static int string_compare(std.basic_string* b, std.basic_string* _Right)
    {
        sbyte* _Right_ptr = 16U <= *(uint*)((byte*)_Right + 24) ? *(sbyte**)((byte*)_Right + 4) : ((sbyte*)_Right + 4);
        return string_compare(b, 0U, *(uint*)((byte*)b + 20), _Right_ptr, *(uint*)((byte*)_Right + 20));
    }

    public static int string_compare(std.basic_string* b, sbyte* _Ptr)
    {
        uint _Right_len = strlen(_Ptr);
        return string_compare(b, 0U, *(uint*)((byte*)b + 20), _Ptr, _Right_len);
    }

    /// <summary>
    /// Same create-once scheme as ctype_getcat, with an 8-byte object built by codecvt_construct.
    /// It returns 2 whether or not a facet was made.
    /// </summary>
    public static uint codecvt_getcat(std.locale.facet** _Ppf)
    {
        if (_Ppf != null && *_Ppf == null)
        {
            std.codecvt* _Psave = (std.codecvt*)@new(8U);
            bool _Constructed = false;
            std.codecvt* _Facet;
            try
            {
                if (_Psave != null)
                {
                    _Facet = codecvt_construct(_Psave, 0U);
                }
                else
                {
                    _Facet = null;
                }
                _Constructed = true;
            }
            finally
            {
                if (!_Constructed)
                {
                    delete(_Psave);
                }
            }

            *_Ppf = (std.locale.facet*)_Facet;
        }
        return 2U;
    }

    /// <summary>
    /// Clamps _N0 to what remains after _Off, compares the common prefix with memcmp, and when that
    /// prefix is equal ranks the shorter side first. Example: size 4, _Off 1, _N0 10 gives _N0 3.
    /// For "ab" against 3-byte "abc", the 2-byte prefix matches and 2 &lt; 3 returns -1.
    /// </summary>
    public static int string_compare(std.basic_string* b, uint _Off, uint _N0, sbyte* _Ptr, uint _Count)
    {
        uint _Size = *(uint*)((byte*)b + 20);
        // An offset beyond the size calls String_base_Xran; an offset equal to the size leaves
        // zero characters.
        if (_Size < _Off)
        {
            String_base_Xran((std._String_base*)b);
        }
        uint _Rest = _Size - _Off;
        if (_Rest < _N0)
        {
            _N0 = _Rest;
        }
        if (_N0 != 0)
        {
            sbyte* _String = 16U <= *(uint*)((byte*)b + 24) ? *(sbyte**)((byte*)b + 4) : ((sbyte*)b + 4);
            int _Ans = memcmp(_String + _Off, _Ptr, _N0 < _Count ? _N0 : _Count);
            if (_Ans != 0)
            {
                return _Ans;
            }
        }
        if (_N0 < _Count)
        {
            return -1;
        }
        return _N0 != _Count ? 1 : 0;
    }

    public static void codecvt_init(std.codecvt* b, std._Locinfo* _Lobj)
    {
    }

    public static std.bidirectional_iterator_tag* iterator_tag_construct(std.bidirectional_iterator_tag* b, std.list.iterator* __unnamed000)
    {
        return b;
    }

    /// <summary>
    /// Always selects the non-scalar tag, whatever the pointers.
    /// </summary>
    public static std._Nonscalar_ptr_iterator_tag ptr_cat(std.list.iterator** __unnamed000, std.list.iterator** __unnamed001)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    public static std.list.iterator* uninitialized_copy(std.list.iterator* _First, std.list.iterator* _Last, std.list.iterator* _Dest, std.iterator_allocator* _Al)
    {
        return uninitialized_copy(_First, _Last, _Dest, _Al, default(std._Nonscalar_ptr_iterator_tag));
    }

    public static void destroy_range(std.list.iterator* _First, std.list.iterator* _Last, std.iterator_allocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
    }

    public static void allocator_destroy_element(std.iterator_allocator* b, std.list.iterator* _Ptr)
    {
    }

    public static void destroy_element(std.list.iterator* _Ptr)
    {
    }
}
