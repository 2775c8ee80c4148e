#pragma warning disable 1591

namespace MiriVel {
    
    
    /// <summary>
    ///  Helper class that provides static access to  assets.
    ///  
    ///  [Build-time generated]
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Tools.BootstrapUtils", "1.3.26.0")]
    public partial class ApkResource {
    }
}
#pragma warning restore 1591
