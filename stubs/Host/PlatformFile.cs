// Stands in for the MAUI platform host (Android MainApplication / WinUI App) that loads the app:
// the platform's picked file. Essentials' plain net10.0 build has no way to open a FileResult
// (its PlatformOpenReadAsync is internal and throws), so, as a platform build of Essentials does,
// the host gives the app a FileResult whose OpenReadAsync opens the file on disk.
using System.Reflection;
using System.Reflection.Emit;
using Microsoft.Maui.Storage;

namespace MiriVel.Host;

public static class PlatformFile
{
    static readonly object Gate = new();
    static Type _type;

    /// <summary>A FileResult of the file at this path, readable with OpenReadAsync.</summary>
    public static FileResult Create(string fullPath)
    {
        var contentType = ContentType(fullPath);
        try
        {
            return (FileResult)Activator.CreateInstance(Type(), fullPath, contentType);
        }
        catch (Exception)
        {
            // Without the readable kind, the app still gets the file's path and name.
            return new FileResult(fullPath, contentType);
        }
    }

    public static Task<Stream> Open(string fullPath) => Task.FromResult<Stream>(File.OpenRead(fullPath));

    static string ContentType(string path) => Path.GetExtension(path).ToLowerInvariant() switch
    {
        ".png" => "image/png",
        ".jpg" or ".jpeg" => "image/jpeg",
        ".gif" => "image/gif",
        ".webp" => "image/webp",
        ".bmp" => "image/bmp",
        ".heic" => "image/heic",
        ".pdf" => "application/pdf",
        ".txt" => "text/plain",
        ".csv" => "text/csv",
        ".json" => "application/json",
        ".xml" => "application/xml",
        ".mp4" => "video/mp4",
        ".xlsx" => "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
        ".docx" => "application/vnd.openxmlformats-officedocument.wordprocessingml.document",
        _ => "application/octet-stream",
    };

    /// <summary>FileResult with PlatformOpenReadAsync overridden, made at run time (the member is internal to Essentials).</summary>
    static Type Type()
    {
        lock (Gate)
        {
            if (_type != null)
                return _type;
            var assembly = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("MiriVel.Host.PlatformFiles"), AssemblyBuilderAccess.Run);
            var module = assembly.DefineDynamicModule("PlatformFiles");

            // The runtime lets this assembly reach Essentials' internal member.
            var attr = module.DefineType("System.Runtime.CompilerServices.IgnoresAccessChecksToAttribute", TypeAttributes.Public | TypeAttributes.Class, typeof(Attribute));
            var attrCtor = attr.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard, new[] { typeof(string) });
            var il = attrCtor.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Call, typeof(Attribute).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, System.Type.EmptyTypes, null));
            il.Emit(OpCodes.Ret);
            var attrType = attr.CreateType();
            assembly.SetCustomAttribute(new CustomAttributeBuilder(attrType.GetConstructor(new[] { typeof(string) }), new object[] { typeof(FileBase).Assembly.GetName().Name }));

            var type = module.DefineType("PlatformFileResult", TypeAttributes.Public | TypeAttributes.Class | TypeAttributes.Sealed, typeof(FileResult));
            var ctor = type.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard, new[] { typeof(string), typeof(string) });
            il = ctor.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldarg_1);
            il.Emit(OpCodes.Ldarg_2);
            il.Emit(OpCodes.Call, typeof(FileResult).GetConstructor(new[] { typeof(string), typeof(string) }));
            il.Emit(OpCodes.Ret);
            var baseOpen = typeof(FileBase).GetMethod("PlatformOpenReadAsync", BindingFlags.Instance | BindingFlags.NonPublic)
                ?? throw new MissingMethodException(typeof(FileBase).FullName, "PlatformOpenReadAsync");
            var open = type.DefineMethod(baseOpen.Name, MethodAttributes.Assembly | MethodAttributes.Virtual | MethodAttributes.HideBySig, typeof(Task<Stream>), System.Type.EmptyTypes);
            il = open.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Call, typeof(FileBase).GetProperty(nameof(FileBase.FullPath)).GetMethod);
            il.Emit(OpCodes.Call, typeof(PlatformFile).GetMethod(nameof(Open)));
            il.Emit(OpCodes.Ret);
            type.DefineMethodOverride(open, baseOpen);
            return _type = type.CreateType();
        }
    }
}
