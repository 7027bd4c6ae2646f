// Stand-in for boost, the C++/CLI support library (msclr), the C++ runtime and compiler-generated types that HostModule names: plain structs, enums and the module-load exceptions.
using System;
using System.Runtime.InteropServices;

#pragma warning disable CS0649 // fields the host fills in

namespace boost
{
    public unsafe struct ant { }
    public unsafe struct ari { }
    public unsafe struct ark { }
    public unsafe struct yw { }
}

namespace boost.detail
{
    public unsafe struct awk { }
    public unsafe struct awl { }
    /// <summary>
    /// Empty in this stub, unlike boost's shared_count, which holds a pointer to the reference
    /// count it shares with its copies.
    /// </summary>
    public unsafe struct shared_count { }
    public unsafe struct sp_any_pointer { }
}

namespace boost.detail.function
{
    public unsafe struct function_buffer { }
}

namespace boost.io
{
    public unsafe struct tx { }
}

namespace boost.iostreams
{
    public unsafe struct api { }
}

namespace boost.iostreams.detail
{
    public unsafe struct amr { }
    public unsafe struct ams { }
    public unsafe struct aqn { }
    public unsafe struct arf { }
}

namespace boost.signals2
{
    public unsafe struct connection { }
    public unsafe struct slot_base { }
}

namespace boost.signals2.detail
{
    public unsafe struct apm
    {
        public unsafe struct members_type { }
    }
    public unsafe struct arh
    {
        public unsafe struct invocation_state { }
    }
    public unsafe struct atz { }
    public unsafe struct value_tag { }
}

namespace g
{
    public unsafe struct yl { }
}

namespace h
{
    public class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message) : base(message) { }
        public ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
    }
    public class ModuleLoadExceptionHandlerException : Exception
    {
        public ModuleLoadExceptionHandlerException(string message) : base(message) { }
        public ModuleLoadExceptionHandlerException(string message, Exception innerException) : base(message, innerException) { }
        public readonly Exception NestedException;
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException) { NestedException = nestedException; }
    }
    public enum Progress { NotStarted }
}

namespace j.__l2
{
    public unsafe struct GenericAttribute { }
}

namespace k.__l14
{
    public unsafe struct ru { }
}

namespace msclr.interop.details
{
    public unsafe struct GcHandleHolder { }
}

namespace regex_constants
{
    public unsafe struct error_type { }
}

namespace h
{
    // Runs the handlers that a module registers when its application domain unloads.
    public class ModuleUninitializer
    {
        public static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        public void AddHandler(EventHandler handler)
        {
            AppDomain.CurrentDomain.DomainUnload += handler;
        }
    }
}
