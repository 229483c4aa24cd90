internal unsafe partial class Module
{
    /// <summary>
    /// The invalid stream offset, the zero file position and the initial conversion state.
    /// </summary>
    public static readonly int _BADOFF = -1;
    public static readonly long _Fpz = 0;
    public static readonly int fpos_state_init = 0;
    public static readonly int filebuf_state_init = 0;

    /// <summary>
    /// The numbers under which a locale holds its ctype and codecvt facets, and the facets that
    /// use_facet made when the locale held none.
    /// </summary>
    public static readonly uint ctype_id = 1;
    public static readonly uint codecvt_id = 2;
    static std.locale.facet* ctype_psave;
    static std.locale.facet* codecvt_psave;

    /// <summary>
    /// Makes b hold _Newsize characters and returns its buffer for the caller to fill: the size at
    /// offset 20 and the terminator are set. A capacity too small is replaced by _Newsize | 15, or
    /// by 1.5 times the old one when that is larger; the old contents are not kept.
    /// </summary>
    public static sbyte* string_grow(std.basic_string* b, uint _Newsize)
    {
        if (string_max_size(b) < _Newsize)
        {
            String_base_Xlen((std._String_base*)b);
        }
        uint _Res = *(uint*)((byte*)b + 24);
        if (_Res < _Newsize)
        {
            uint _Newres = _Newsize | 15U;
            if (_Newres < _Res + _Res / 2U)
            {
                _Newres = _Res + _Res / 2U;
            }
            sbyte* _Ptr = allocator_allocate((std.char_allocator*)b, _Newres + 1U);
            if (16U <= _Res)
            {
                delete(*(void**)((byte*)b + 4));
            }
            *(sbyte**)((byte*)b + 4) = _Ptr;
            *(uint*)((byte*)b + 24) = _Newres;
        }
        *(uint*)((byte*)b + 20) = _Newsize;
        sbyte* _String = string_data(b);
        _String[_Newsize] = 0;
        return _String;
    }

    /// <summary>
    /// Copies at most _Count characters of _Right from _Roff; an offset past its size raises the
    /// range error. Assigning from b itself keeps the substring in place.
    /// </summary>
    public static std.basic_string* string_assign(std.basic_string* b, std.basic_string* _Right, uint _Roff, uint _Count)
    {
        uint _Num = *(uint*)((byte*)_Right + 20);
        if (_Num < _Roff)
        {
            String_base_Xran((std._String_base*)b);
        }
        _Num = _Num - _Roff;
        if (_Count < _Num)
        {
            _Num = _Count;
        }
        if (b == _Right)
        {
            sbyte* _String = string_data(b);
            char_traits_move(_String, _String + _Roff, _Num);
            string_grow(b, _Num);
        }
        else
        {
            char_traits_move(string_grow(b, _Num), string_data(_Right) + _Roff, _Num);
        }
        return b;
    }

    public static std.basic_string* string_assign(std.basic_string* b, sbyte* _Ptr, uint _Count)
    {
        if (string_inside(b, _Ptr))
        {
            return string_assign(b, b, (uint)(_Ptr - string_data(b)), _Count);
        }
        char_traits_move(string_grow(b, _Count), _Ptr, _Count);
        return b;
    }

    public static std.basic_string* string_assign(std.basic_string* b, uint _Count, sbyte _Ch)
    {
        sbyte* _String = string_grow(b, _Count);
        for (uint _Off = 0U; _Off < _Count; ++_Off)
        {
            _String[_Off] = _Ch;
        }
        return b;
    }

    /// <summary>
    /// FNV over at most about ten characters: every (1 + size / 10)th one, sign-extended.
    /// </summary>
    public static uint string_hash(std.basic_string* _Keyval)
    {
        uint _Val = 2166136261U;
        uint _Size = string_size(_Keyval);
        uint _Stride = 1U + _Size / 10U;
        for (uint _First = 0U; _First < _Size; _First += _Stride)
        {
            _Val = unchecked(16777619U * _Val ^ (uint)*string_at(_Keyval, _First));
        }
        return _Val;
    }

    /// <summary>
    /// Points the six indirect pointers at the object's own get and put fields, which start empty.
    /// </summary>
    public static void streambuf_init(std.streambuf* b)
    {
        byte* _Fields = (byte*)b;
        *(int*)(_Fields + 8) = 0;
        *(int*)(_Fields + 12) = 0;
        *(int*)(_Fields + 24) = 0;
        *(int*)(_Fields + 28) = 0;
        *(int*)(_Fields + 40) = 0;
        *(int*)(_Fields + 44) = 0;
        streambuf_init(b, (sbyte**)(_Fields + 8), (sbyte**)(_Fields + 24), (int*)(_Fields + 40), (sbyte**)(_Fields + 12), (sbyte**)(_Fields + 28), (int*)(_Fields + 44));
    }

    /// <summary>
    /// The next character without consuming it, or underflow's answer when none is buffered.
    /// </summary>
    public static int streambuf_sgetc(std.streambuf* b)
    {
        sbyte* _Next = **(sbyte***)((byte*)b + 32);
        return _Next != null && 0 < **(int**)((byte*)b + 48) ? char_traits_to_int_type(_Next) : streambuf_underflow(b);
    }

    public static int streambuf_sbumpc(std.streambuf* b)
    {
        sbyte** _Next = *(sbyte***)((byte*)b + 32);
        int* _Count = *(int**)((byte*)b + 48);
        if (*_Next == null || *_Count <= 0)
        {
            return streambuf_underflow(b);
        }
        *_Count = *_Count - 1;
        *_Next = *_Next + 1;
        return char_traits_to_int_type(*_Next - 1);
    }

    /// <summary>
    /// A node whose next and previous pointers point at itself, as the sentinel head needs.
    /// </summary>
    public static std._List_nod._Node* list_buynode(std.list* b)
    {
        std._List_nod._Node* _Pnode = allocator_allocate((std.node_allocator*)b, 1U);
        allocator_construct_element((std.nodeptr_allocator*)b, list_nextnode(_Pnode), &_Pnode);
        allocator_construct_element((std.nodeptr_allocator*)b, list_prevnode(_Pnode), &_Pnode);
        return _Pnode;
    }

    public static void list_clear(std.list* b)
    {
        std._List_nod._Node* _Head = *(std._List_nod._Node**)((byte*)b + 4);
        std._List_nod._Node* _Pnode = *list_nextnode(_Head);
        *list_nextnode(_Head) = _Head;
        *list_prevnode(_Head) = _Head;
        *(int*)((byte*)b + 8) = 0;
        while (_Pnode != _Head)
        {
            std._List_nod._Node* _Pnext = *list_nextnode(_Pnode);
            allocator_destroy_element((std.node_allocator*)b, _Pnode);
            allocator_deallocate((std.node_allocator*)b, _Pnode, 1U);
            _Pnode = _Pnext;
        }
    }

    /// <summary>
    /// Inserts a copy of each string of [_First, _Last) before _Where, in order.
    /// </summary>
    public static void list_insert_range(std.list* b, std.list.iterator _Where, std.list.iterator _First, std.list.iterator _Last, std.forward_iterator_tag __unnamed004)
    {
        std._List_nod._Node* _Pnode = *(std._List_nod._Node**)&_Where;
        std._List_nod._Node* _Pfirst = *(std._List_nod._Node**)&_First;
        for (; _Pfirst != *(std._List_nod._Node**)&_Last; _Pfirst = *list_nextnode(_Pfirst))
        {
            if (list_max_size(b) <= *(uint*)((byte*)b + 8))
            {
                length_error_raise("list<T> too long");
            }
            std._List_nod._Node* _Newnode = allocator_allocate((std.node_allocator*)b, 1U);
            list_node_construct(_Newnode, _Pnode, *list_prevnode(_Pnode), list_myval(_Pfirst));
            *(uint*)((byte*)b + 8) += 1U;
            *list_prevnode(_Pnode) = _Newnode;
            *list_nextnode(*list_prevnode(_Newnode)) = _Newnode;
        }
    }

    public static void vector_construct_n(std.vector* b, uint _Count, std.list.iterator* _Val)
    {
        if (vector_buy(b, _Count))
        {
            *(std.list.iterator**)((byte*)b + 8) = vector_ufill(b, *(std.list.iterator**)((byte*)b + 4), _Count, _Val);
        }
    }

    public static void vector_xlen(std.vector* b)
    {
        length_error_raise("vector<T> too long");
    }

    /// <summary>
    /// Throws a length_error: a logic_error with its message string 12 bytes in.
    /// </summary>
    public static void length_error_raise(string _Message)
    {
        std.logic_error _Ex;
        exception_construct((exception*)&_Ex);
        std.basic_string* _What = string_construct((std.basic_string*)((byte*)&_Ex + 12));
        fixed (byte* _Ptr = System.Text.Encoding.ASCII.GetBytes(_Message))
        {
            string_assign(_What, (sbyte*)_Ptr, (uint)_Message.Length);
        }
        _CxxThrowException(&_Ex, null);
    }

    public static void uninitialized_fill_n(std.list.iterator* _First, uint _Count, std.list.iterator* _Val, std.iterator_allocator* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        for (; 0U < _Count; --_Count, ++_First)
        {
            *(int*)_First = *(int*)_Val;
        }
    }

    public static std.list.iterator* uninitialized_copy(std.list.iterator* _First, std.list.iterator* _Last, std.list.iterator* _Dest, std.iterator_allocator* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        return copy_opt(_First, _Last, _Dest, tag);
    }

    /// <summary>
    /// Copies [_First, _Last) to _Dest and returns the end written.
    /// </summary>
    public static std.list.iterator* copy_opt(std.list.iterator* _First, std.list.iterator* _Last, std.list.iterator* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        for (; _First != _Last; ++_Dest, ++_First)
        {
            *(int*)_Dest = *(int*)_First;
        }
        return _Dest;
    }

    /// <summary>
    /// Copies [_First, _Last) to the range that ends at _Dest, from the back, and returns its start.
    /// </summary>
    public static std.list.iterator* copy_backward_opt(std.list.iterator* _First, std.list.iterator* _Last, std.list.iterator* _Dest, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        while (_First != _Last)
        {
            *(int*)--_Dest = *(int*)--_Last;
        }
        return _Dest;
    }

    /// <summary>
    /// Walks the key's bucket, from the vector's element [bucket] (vector begin at offset 20) to
    /// [bucket + 1]. The first element not less than the key is the answer when it equals the key;
    /// otherwise, and when there is none, the list's end.
    /// </summary>
    public static std.list.iterator* Hash_lower_bound(stdext._Hash* b, std.list.iterator* _Result, std.basic_string* _Keyval)
    {
        uint _Bucket = Hash_hashval(b, _Keyval);
        std._List_nod._Node** _Vec = *(std._List_nod._Node***)((byte*)b + 20);
        stdext.hash_compare* _Comp = (stdext.hash_compare*)b;
        for (std._List_nod._Node* _Where = _Vec[_Bucket]; _Where != _Vec[_Bucket + 1U]; _Where = *list_nextnode(_Where))
        {
            std.basic_string* _Val = key_of(list_myval(_Where));
            if (!hash_compare_less(_Comp, _Val, _Keyval))
            {
                if (hash_compare_less(_Comp, _Keyval, _Val))
                {
                    break;
                }
                return list_iterator_construct(_Result, _Where);
            }
        }
        return list_end((std.list*)((byte*)b + 4), _Result);
    }

    public static void Hash_destroy(stdext._Hash* b)
    {
        vector_destroy((std.vector*)((byte*)b + 16));
        list_destroy((std.list*)((byte*)b + 4));
    }

    /// <summary>
    /// Counts one more locale on the implementation at _Ptr, whose count stops at uint.MaxValue.
    /// </summary>
    public static void locimp_incref(int _Ptr)
    {
        std._Lockit _Lock;
        Lockit_construct(&_Lock, 0);
        uint* _Refs = (uint*)(_Ptr + 4);
        if (*_Refs < uint.MaxValue)
        {
            *_Refs = *_Refs + 1U;
        }
        Lockit_destroy(&_Lock);
    }

    /// <summary>
    /// The table at offset 8 is the "C" locale's; a given _Table replaces it, deleted with the
    /// facet when _Deletetable is set.
    /// </summary>
    public static std.ctype* ctype_construct(std.ctype* b, short* _Table, bool _Deletetable, uint _Refs)
    {
        *(uint*)((byte*)b + 4) = _Refs;
        std._Locinfo _Lobj;
        sbyte* _Name = stackalloc sbyte[] { (sbyte)'C', 0 };
        Locinfo_construct(&_Lobj, _Name);
        *(_Ctypevec*)((byte*)b + 8) = _Getctype();
        Locinfo_destroy(&_Lobj);
        if (_Table != null)
        {
            ctype_tidy(b);
            *(short**)((byte*)b + 16) = _Table;
            *(int*)((byte*)b + 20) = _Deletetable ? -1 : 0;
        }
        return b;
    }

    public static std.codecvt* codecvt_construct(std.codecvt* b, uint _Refs)
    {
        *(uint*)((byte*)b + 4) = _Refs;
        std._Locinfo _Lobj;
        sbyte* _Name = stackalloc sbyte[] { (sbyte)'C', 0 };
        Locinfo_construct(&_Lobj, _Name);
        codecvt_init(b, &_Lobj);
        Locinfo_destroy(&_Lobj);
        return b;
    }

    /// <summary>
    /// Under the locale lock: the facet that _Loc holds for _Id; else the one kept in _Psave from
    /// an earlier call; else one made by _Getcat, kept, counted once more and registered.
    /// </summary>
    public static std.locale.facet* use_facet(std.locale* _Loc, uint _Id, ref std.locale.facet* _Psave, delegate*<std.locale.facet**, uint> _Getcat)
    {
        std._Lockit _Lock;
        Lockit_construct(&_Lock, 0);
        std.locale.facet* _Pf = locale_getfacet(_Loc, _Id);
        if (_Pf == null)
        {
            _Pf = _Psave;
        }
        if (_Pf == null)
        {
            _Getcat(&_Pf);
            _Psave = _Pf;
            *(uint*)((byte*)_Pf + 4) += 1U;
            facet_register(_Pf);
        }
        Lockit_destroy(&_Lock);
        return _Pf;
    }

    public static std.codecvt* use_codecvt(std.locale* _Loc)
    {
        return (std.codecvt*)use_facet(_Loc, codecvt_id, ref codecvt_psave, &codecvt_getcat);
    }

    /// <summary>
    /// Widens through the ctype facet of the stream's locale (offset 36).
    /// </summary>
    public static sbyte ios_widen(std.ios* b, sbyte _Byte)
    {
        std.locale* _Loc = *(std.locale**)((byte*)b + 36);
        return ctype_do_widen((std.ctype*)use_facet(_Loc, ctype_id, ref ctype_psave, &ctype_getcat), _Byte);
    }

    /// <summary>
    /// A converter that always passes bytes through is not kept.
    /// </summary>
    public static void filebuf_initcvt(std.filebuf* b, std.codecvt* _Cvt)
    {
        if (codecvt_base_always_noconv((std.codecvt_base*)_Cvt))
        {
            *(int*)((byte*)b + 60) = 0;
        }
        else
        {
            *(std.codecvt**)((byte*)b + 60) = _Cvt;
            streambuf_init((std.streambuf*)b);
        }
    }

    /// <summary>
    /// Finishes a converted output: true when there is no converter (offset 60) or nothing was
    /// written (offset 76), else whether unshifting the state at offset 80 needs no conversion.
    /// </summary>
    public static bool filebuf_endwrite(std.filebuf* b)
    {
        std.codecvt* _Cvt = *(std.codecvt**)((byte*)b + 60);
        if (_Cvt == null || *((byte*)b + 76) == 0)
        {
            return true;
        }
        sbyte* _Dest;
        return codecvt_do_unshift(_Cvt, (int*)((byte*)b + 80), null, null, &_Dest) == 3;
    }

    public static void ios_destroy(std.ios* b)
    {
        ios_base_destroy((std.ios_base*)b);
    }

    /// <summary>
    /// b is the ios part, 100 bytes into the ifstream; its filebuf lies 92 bytes before it.
    /// </summary>
    public static void ifstream_destroy(std.ifstream* b)
    {
        std.filebuf* _Filebuf = (std.filebuf*)((byte*)b - 92);
        if (*((byte*)_Filebuf + 84) != 0)
        {
            filebuf_close(_Filebuf);
        }
        delete(*(void**)((byte*)_Filebuf + 56));
        Mutex_destroy((std._Mutex*)((byte*)_Filebuf + 4));
    }
}
