/*
 * Adds a private nested helper class, with an empty constructor, to the partial Chat resource
 * dictionary.
 */
namespace Telerik.Theming.Platform.Styles
{
    
    /// <summary>
    /// Chat partial
    /// </summary>
    public partial class Chat : Microsoft.Maui.Controls.ResourceDictionary
    {
        
      private sealed class StyleHelper
      {
        /// <summary>
        /// Because the class is private and nested, only code inside Chat can construct it.
        /// </summary>
        public StyleHelper()
        {
        }
      }
    }
}
