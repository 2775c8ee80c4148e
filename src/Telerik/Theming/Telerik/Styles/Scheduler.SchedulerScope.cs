/*
 * Declares an empty, stateless private class nested in the Scheduler resource dictionary, with all
 * compiler warnings suppressed.
 */
#pragma warning disable
namespace Telerik.Theming.Telerik.Styles
{
    public partial class Scheduler: Microsoft.Maui.Controls.ResourceDictionary
    {
        private sealed class SchedulerScope
        {
            public SchedulerScope()
            {
            }
        }
    }
}
#pragma warning restore
