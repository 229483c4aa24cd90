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
    public static partial int memcmp(void* p0, void* p1, uint p2)
    {
        for (uint i = 0; i < p2; i++)
        {
            int d = ((byte*)p0)[i] - ((byte*)p1)[i];
            if (d != 0)
            {
                return d;
            }
        }
        return 0;
    }

    public static partial uint strlen(sbyte* p0)
    {
        uint n = 0;
        while (p0[n] != 0)
        {
            n++;
        }
        return n;
    }

    public static partial void* memmove(void* p0, void* p1, uint p2)
    {
        Buffer.MemoryCopy(p1, p0, p2, p2);
        return p0;
    }

    public static partial void* @new(uint p0)
    {
        return (void*)Marshal.AllocHGlobal((int)p0);
    }

    public static partial void delete(void* p0)
    {
        if (p0 != null)
        {
            Marshal.FreeHGlobal((IntPtr)p0);
        }
    }

    public static partial void delete_array(void* p0)
    {
        delete(p0);
    }

    public static partial void free(void* p0)
    {
        delete(p0);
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
    public static partial std._Lockit* Lockit_construct(std._Lockit* p0, int p1)
    {
        *(int*)p0 = p1;
        Monitor.Enter(lock_of(lockits, p1));
        return p0;
    }

    public static partial void Lockit_destroy(std._Lockit* p0)
    {
        Monitor.Exit(lock_of(lockits, *(int*)p0));
    }

    public static partial void Mutex_lock(std._Mutex* p0)
    {
        Monitor.Enter(lock_of(mutexes, (long)p0));
    }

    public static partial void Mutex_unlock(std._Mutex* p0)
    {
        Monitor.Exit(lock_of(mutexes, (long)p0));
    }

    public static partial void Mutex_destroy(std._Mutex* p0)
    {
        lock (mutexes)
        {
            mutexes.Remove((long)p0);
        }
    }

    public static partial void String_base_Xran(std._String_base* p0)
    {
        throw new SEHException("invalid string position");
    }

    public static partial void String_base_Xlen(std._String_base* p0)
    {
        throw new SEHException("string too long");
    }

    /// <summary>
    /// An empty exception: no vtable, no message, nothing to free.
    /// </summary>
    public static partial exception* exception_construct(exception* p0)
    {
        *(int*)p0 = 0;
        *(int*)((byte*)p0 + 4) = 0;
        *(int*)((byte*)p0 + 8) = 0;
        return p0;
    }

    public static partial void _CxxThrowException(void* p0, _s__ThrowInfo* p1)
    {
        throw new SEHException("C++ exception");
    }

    /// <summary>
    /// Holds the locale lock while the locale's information is read.
    /// </summary>
    public static partial std._Locinfo* Locinfo_construct(std._Locinfo* p0, sbyte* p1)
    {
        Lockit_construct((std._Lockit*)p0, 0);
        return p0;
    }

    public static partial void Locinfo_destroy(std._Locinfo* p0)
    {
        Lockit_destroy((std._Lockit*)p0);
    }

    /// <summary>
    /// The "C" locale: handle 0, code page 0, no mask table.
    /// </summary>
    public static partial _Ctypevec _Getctype()
    {
        return default(_Ctypevec);
    }

    public static partial int _Tolower(int p0, _Ctypevec* p1)
    {
        return 'A' <= p0 && p0 <= 'Z' ? p0 + 32 : p0;
    }

    public static partial int _Toupper(int p0, _Ctypevec* p1)
    {
        return 'a' <= p0 && p0 <= 'z' ? p0 - 32 : p0;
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

    public static partial std.locale* locale_construct(std.locale* p0)
    {
        *(byte**)p0 = classic_locimp;
        locimp_incref((int)classic_locimp);
        return p0;
    }

    public static partial std.locale.facet* locale_getfacet(std.locale* p0, uint p1)
    {
        byte* impl = *(byte**)p0;
        return p1 < *(uint*)(impl + 12) ? (*(std.locale.facet***)(impl + 8))[p1] : null;
    }

    static readonly List<IntPtr> facets = new List<IntPtr>();

    /// <summary>
    /// Keeps the facet until the process exits, then frees it.
    /// </summary>
    public static partial void facet_register(std.locale.facet* p0)
    {
        lock (facets)
        {
            if (facets.Count == 0)
            {
                AppDomain.CurrentDomain.ProcessExit += (s, e) => facets.ForEach(f => delete((void*)f));
            }
            facets.Add((IntPtr)p0);
        }
    }

    /// <summary>
    /// A new stream: no standard index, good state, no exceptions, skipws|dec, precision 6, width
    /// 0, and its own classic locale at +36.
    /// </summary>
    public static partial void ios_base_init(std.ios_base* p0)
    {
        int* f = (int*)p0;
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
    public static partial void ios_base_clear(std.ios_base* p0, int p1, bool p2)
    {
        int state = *(int*)((byte*)p0 + 8) = p1 & 0x17;
        if ((state & *(int*)((byte*)p0 + 12)) != 0)
        {
            throw new SEHException("ios_base::failure");
        }
    }

    static readonly List<IntPtr> std_streams = new List<IntPtr> { IntPtr.Zero };

    /// <summary>
    /// Gives the stream its standard-stream index at +4, a new one the first time.
    /// </summary>
    public static partial void ios_base_addstd(std.ios_base* p0)
    {
        lock (std_streams)
        {
            int index = std_streams.IndexOf((IntPtr)p0);
            if (index < 0)
            {
                index = std_streams.Count;
                std_streams.Add((IntPtr)p0);
            }
            *(int*)((byte*)p0 + 4) = index;
        }
    }

    public static partial void ios_base_destroy(std.ios_base* p0)
    {
        std.locale** loc = (std.locale**)((byte*)p0 + 36);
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
    public static partial _iobuf* Fiopen(sbyte* p0, int p1, int p2)
    {
        byte[] data;
        try
        {
            if ((p1 & 1) == 0)
            {
                return null;
            }
            data = File.ReadAllBytes(new string(p0));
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
    public static partial int setvbuf(_iobuf* p0, sbyte* p1, int p2, uint p3)
    {
        if (p2 != 4 && (p2 != 0 && p2 != 0x40 || p3 < 2U))
        {
            return -1;
        }
        *(int*)((byte*)p0 + 12) = p2;
        *(uint*)((byte*)p0 + 24) = p3;
        return 0;
    }

    public static partial int fclose(_iobuf* p0)
    {
        lock (files)
        {
            if (!files.Remove((IntPtr)p0))
            {
                return -1;
            }
        }
        delete(*(void**)((byte*)p0 + 8));
        delete(p0);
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
