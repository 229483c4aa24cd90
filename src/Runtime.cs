/*
 * Declares the native routines that Program.cs calls: C runtime memory, string and stdio
 * functions, standard-library pieces for locales, streams, mutexes and strings, C++ exception
 * support entry points, and the program's startup routine. Every declaration carries
 * MethodImplOptions.Unmanaged, so the body is unmanaged code. Each also carries PreserveSig, so
 * the signature is used as written with no HRESULT-to-exception translation, and
 * SuppressUnmanagedCodeSecurity, which asks the runtime to skip the security stack walk for these
 * calls. Pointer arguments pass through as raw addresses, so the byte offsets Program.cs reads and
 * writes must match what these routines use.
 */
using System.Runtime.CompilerServices;
using System.Security;

internal unsafe partial class Module
{
    /// <summary>
    /// char_traits_compare and the five-argument string_compare rely on memcmp and use only the
    /// sign of its result. It compares bytes as unsigned values, so a byte of 0x80 sorts after 0x7F
    /// even though both are sbyte in Program.cs.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial int memcmp(void* buf1, void* buf2, uint count);
    /// <summary>
    /// The string_construct, string_assign, string_equals and string_compare overloads that take a
    /// bare sbyte* measure it here, so those pointers must end in a zero byte within readable
    /// memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial uint strlen(sbyte* str);
    /// <summary>
    /// Overlapping source and destination ranges are allowed. char_traits_move casts the returned
    /// destination pointer back to sbyte*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial void* memmove(void* dest, void* src, uint count);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial _Ctypevec _Getctype();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial void Lockit_destroy(std._Lockit* b);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial std._Lockit* Lockit_construct(std._Lockit* b, int _Kind);
    /// <summary>
    /// This single-argument release frees string heap buffers, list nodes, vector blocks and the
    /// half-built facets in ctype_getcat and codecvt_getcat. The two-argument delete in Program.cs
    /// is the placement form and frees nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial void delete(void* ptr);
    /// <summary>
    /// ctype_tidy picks between delete_array and free by the sign of its flag word. A table must
    /// therefore be released by the routine matching how it was obtained, as the flag records.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial void delete_array(void* ptr);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial void free(void* ptr);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial void ios_base_destroy(std.ios_base* b);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial void* @new(uint size);
    /// <summary>
    /// ios_setstate, ios_clear and ios_init route every state change through this call, after
    /// adding bit 4 themselves when no stream buffer is attached at offset 40.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial void ios_base_clear(std.ios_base* b, int _State, bool _Reraise);
    /// <summary>
    /// Mutex_lock and Mutex_unlock receive the mutex stored 4 bytes into a stream buffer, via
    /// streambuf_lock and streambuf_unlock, and must be called in matching pairs.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial void Mutex_lock(std._Mutex* b);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial void Mutex_unlock(std._Mutex* b);
    /// <summary>
    /// string_compare calls this when the starting offset exceeds the string's size, before any
    /// bytes are read.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial void String_base_Xran(std._String_base* b);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial void Locinfo_destroy(std._Locinfo* b);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial std._Locinfo* Locinfo_construct(std._Locinfo* b, sbyte* _Locname);
    /// <summary>
    /// _Tolower and _Toupper receive each character widened through byte, so the values run 0 to
    /// 255, together with the table stored 8 bytes into the ctype facet.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial int _Tolower(int ch, _Ctypevec* ctype);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial int _Toupper(int ch, _Ctypevec* ctype);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial void Mutex_destroy(std._Mutex* b);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial void facet_register(std.locale.facet* b);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial void _CxxThrowException(void* exception_object, _s__ThrowInfo* throw_info);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern bad_cast* bad_cast_construct(bad_cast* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial std.locale.facet* locale_getfacet(std.locale* b, uint _Id);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern void __CxxUnregisterExceptionObject(void* p0, int p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern int __CxxRegisterExceptionObject(void* p0, void* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern int __CxxQueryExceptionSize();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern int __CxxDetectRethrow(void* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);
    /// <summary>
    /// ios_init calls ios_base_init first and calls this one only when its _Isstd argument is true.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial void ios_base_addstd(std.ios_base* b);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial void ios_base_init(std.ios_base* b);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial std.locale* locale_construct(std.locale* b);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern std._Mutex* Mutex_construct(std._Mutex* p0);
    /// <summary>
    /// filebuf_setbuf treats any nonzero return from this standard C buffer setter as failure. It
    /// passes the mode it chooses from the buffer and count.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial int setvbuf(_iobuf* stream, sbyte* buffer, int mode, uint size);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern int fflush(_iobuf* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern int ungetc(int p0, _iobuf* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial void String_base_Xlen(std._String_base* b);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern void exception_destroy(exception* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial _iobuf* Fiopen(sbyte* filename, int mode, int prot);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern int fgetc(_iobuf* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern exception* exception_construct(exception* p0, exception* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial exception* exception_construct(exception* b);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern int fputc(int p0, _iobuf* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern int fgetpos(_iobuf* p0, long* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern int fseek(_iobuf* p0, int p1, int p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern int fsetpos(_iobuf* p0, long* p1);
    /// <summary>
    /// filebuf_close resets its fields and reports success only when this returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial int fclose(_iobuf* stream);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern sbyte* strcat(sbyte* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern sbyte* _strrev(sbyte* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern void* new_array(uint p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern int time(int* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static extern _iobuf* fopen(sbyte* p0, sbyte* p1);
    /// <summary>
    /// Main returns this unsigned result converted to int as the process exit code.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]   [SuppressUnmanagedCodeSecurity]   public static partial uint _WinMainCRTStartup();
}
