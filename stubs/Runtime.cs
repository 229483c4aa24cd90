// A stand-in for Microsoft's C and C++ runtime, which can't be had here: the bodies of the entry
// points that src/Runtime.cs declares partial, written from the program's calls. Objects keep the
// runtime's 32-bit layouts; a C++ exception reaches managed callers as SEHException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

internal unsafe partial class Module
{
    public static partial int memcmp(void* buf1, void* buf2, uint count)
    {
        for (uint i = 0; i < count; i++)
        {
            int d = ((byte*)buf1)[i] - ((byte*)buf2)[i];
            if (d != 0)
            {
                return d;
            }
        }
        return 0;
    }

    public static partial uint strlen(sbyte* str)
    {
        uint n = 0;
        while (str[n] != 0)
        {
            n++;
        }
        return n;
    }

    public static partial void* memmove(void* dest, void* src, uint count)
    {
        Buffer.MemoryCopy(src, dest, count, count);
        return dest;
    }

    public static partial void* @new(uint size)
    {
        return (void*)Marshal.AllocHGlobal((int)size);
    }

    public static partial void delete(void* ptr)
    {
        if (ptr != null)
        {
            Marshal.FreeHGlobal((IntPtr)ptr);
        }
    }

    public static partial void delete_array(void* ptr)
    {
        delete(ptr);
    }

    public static partial void free(void* ptr)
    {
        delete(ptr);
    }

    static readonly Dictionary<long, object> lockits = new Dictionary<long, object>();
    static readonly Dictionary<long, object> mutexes = new Dictionary<long, object>();

    static object lock_of(Dictionary<long, object> locks, long key)
    {
        lock (locks)
        {
            object l;
            if (!locks.TryGetValue(key, out l))
            {
                locks[key] = l = new object();
            }
            return l;
        }
    }

    /// <summary>
    /// One re-entrant lock per kind; the _Lockit remembers its kind.
    /// </summary>
    public static partial std._Lockit* Lockit_construct(std._Lockit* b, int _Kind)
    {
        *(int*)b = _Kind;
        Monitor.Enter(lock_of(lockits, _Kind));
        return b;
    }

    public static partial void Lockit_destroy(std._Lockit* b)
    {
        Monitor.Exit(lock_of(lockits, *(int*)b));
    }

    public static partial void Mutex_lock(std._Mutex* b)
    {
        Monitor.Enter(lock_of(mutexes, (long)b));
    }

    public static partial void Mutex_unlock(std._Mutex* b)
    {
        Monitor.Exit(lock_of(mutexes, (long)b));
    }

    public static partial void Mutex_destroy(std._Mutex* b)
    {
        lock (mutexes)
        {
            mutexes.Remove((long)b);
        }
    }

    public static partial void String_base_Xran(std._String_base* b)
    {
        throw new SEHException("invalid string position");
    }

    public static partial void String_base_Xlen(std._String_base* b)
    {
        throw new SEHException("string too long");
    }

    /// <summary>
    /// An empty exception: no vtable, no message, nothing to free.
    /// </summary>
    public static partial exception* exception_construct(exception* b)
    {
        *(int*)b = 0;
        *(int*)((byte*)b + 4) = 0;
        *(int*)((byte*)b + 8) = 0;
        return b;
    }

    public static partial void _CxxThrowException(void* exception_object, _s__ThrowInfo* throw_info)
    {
        throw new SEHException("C++ exception");
    }

    /// <summary>
    /// Holds the locale lock while the locale's information is read.
    /// </summary>
    public static partial std._Locinfo* Locinfo_construct(std._Locinfo* b, sbyte* _Locname)
    {
        Lockit_construct((std._Lockit*)b, 0);
        return b;
    }

    public static partial void Locinfo_destroy(std._Locinfo* b)
    {
        Lockit_destroy((std._Lockit*)b);
    }

    /// <summary>
    /// The "C" locale: handle 0, code page 0, no mask table.
    /// </summary>
    public static partial _Ctypevec _Getctype()
    {
        return default(_Ctypevec);
    }

    public static partial int _Tolower(int ch, _Ctypevec* ctype)
    {
        return 'A' <= ch && ch <= 'Z' ? ch + 32 : ch;
    }

    public static partial int _Toupper(int ch, _Ctypevec* ctype)
    {
        return 'a' <= ch && ch <= 'z' ? ch - 32 : ch;
    }

    /// <summary>
    /// The classic locale's implementation: +4 its count of locales, +8 its facets by id, +12
    /// how many; it holds none.
    /// </summary>
    static readonly byte* classic_locimp = allocate_zeroed(16);

    static byte* allocate_zeroed(int size)
    {
        IntPtr p = Marshal.AllocHGlobal(size);
        Marshal.Copy(new byte[size], 0, p, size);
        return (byte*)p;
    }

    public static partial std.locale* locale_construct(std.locale* b)
    {
        *(byte**)b = classic_locimp;
        locimp_incref((int)classic_locimp);
        return b;
    }

    public static partial std.locale.facet* locale_getfacet(std.locale* b, uint _Id)
    {
        byte* impl = *(byte**)b;
        return _Id < *(uint*)(impl + 12) ? (*(std.locale.facet***)(impl + 8))[_Id] : null;
    }

    static readonly List<IntPtr> facets = new List<IntPtr>();

    /// <summary>
    /// Keeps the facet until the process exits, then frees it.
    /// </summary>
    public static partial void facet_register(std.locale.facet* b)
    {
        lock (facets)
        {
            if (facets.Count == 0)
            {
                AppDomain.CurrentDomain.ProcessExit += (s, e) => facets.ForEach(f => delete((void*)f));
            }
            facets.Add((IntPtr)b);
        }
    }

    /// <summary>
    /// A new stream: no standard index, good state, no exceptions, skipws|dec, precision 6, width
    /// 0, and its own classic locale at +36.
    /// </summary>
    public static partial void ios_base_init(std.ios_base* b)
    {
        int* f = (int*)b;
        f[1] = 0;
        f[2] = 0;
        f[3] = 0;
        f[4] = 0x201;
        f[5] = 6;
        f[6] = 0;
        f[7] = 0;
        f[8] = 0;
        *(std.locale**)(f + 9) = locale_construct((std.locale*)@new(4U));
    }

    /// <summary>
    /// Sets the state (its bits 0x17) and throws when it meets the exception mask at +12.
    /// </summary>
    public static partial void ios_base_clear(std.ios_base* b, int _State, bool _Reraise)
    {
        int state = *(int*)((byte*)b + 8) = _State & 0x17;
        if ((state & *(int*)((byte*)b + 12)) != 0)
        {
            throw new SEHException("ios_base::failure");
        }
    }

    static readonly List<IntPtr> std_streams = new List<IntPtr> { IntPtr.Zero };

    /// <summary>
    /// Gives the stream its standard-stream index at +4, a new one the first time.
    /// </summary>
    public static partial void ios_base_addstd(std.ios_base* b)
    {
        lock (std_streams)
        {
            int index = std_streams.IndexOf((IntPtr)b);
            if (index < 0)
            {
                index = std_streams.Count;
                std_streams.Add((IntPtr)b);
            }
            *(int*)((byte*)b + 4) = index;
        }
    }

    public static partial void ios_base_destroy(std.ios_base* b)
    {
        std.locale** loc = (std.locale**)((byte*)b + 36);
        if (*loc != null)
        {
            (*(uint*)(*(byte**)*loc + 4))--;
            delete(*loc);
            *loc = null;
        }
    }

    static readonly HashSet<IntPtr> files = new HashSet<IntPtr>();

    /// <summary>
    /// Opens a file for reading (mode bit 1): the FILE's buffer holds it whole, +8 its base, +0
    /// the next character, +4 how many are left. Null when it can't.
    /// </summary>
    public static partial _iobuf* Fiopen(sbyte* filename, int mode, int prot)
    {
        byte[] data;
        try
        {
            if ((mode & 1) == 0)
            {
                return null;
            }
            data = File.ReadAllBytes(new string(filename));
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
        {
            return null;
        }
        byte* f = allocate_zeroed(32);
        byte* buffer = (byte*)@new((uint)data.Length + 1U);
        Marshal.Copy(data, 0, (IntPtr)buffer, data.Length);
        *(byte**)f = buffer;
        *(int*)(f + 4) = data.Length;
        *(byte**)(f + 8) = buffer;
        lock (files)
        {
            files.Add((IntPtr)f);
        }
        return (_iobuf*)f;
    }

    /// <summary>
    /// Modes 0 (full), 0x40 (line) and 4 (none); buffering takes a size of 2 or more. The mode
    /// and size are kept in the FILE at +12 and +24.
    /// </summary>
    public static partial int setvbuf(_iobuf* stream, sbyte* buffer, int mode, uint size)
    {
        if (mode != 4 && (mode != 0 && mode != 0x40 || size < 2U))
        {
            return -1;
        }
        *(int*)((byte*)stream + 12) = mode;
        *(uint*)((byte*)stream + 24) = size;
        return 0;
    }

    public static partial int fclose(_iobuf* stream)
    {
        lock (files)
        {
            if (!files.Remove((IntPtr)stream))
            {
                return -1;
            }
        }
        delete(*(void**)((byte*)stream + 8));
        delete(stream);
        return 0;
    }

    /// <summary>
    /// Starts the program as Windows does: WinMain with the show-default command (10).
    /// </summary>
    public static partial uint _WinMainCRTStartup()
    {
        return (uint)WinMain(null, null, null, 10);
    }
}
