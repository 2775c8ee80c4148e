/*
 * Public sealed class whose only member is an empty constructor.
 */
namespace MIRIVEL
{
    public sealed class OnlineLockRuntimeComponent
    {
        public OnlineLockRuntimeComponent()
        {
        }
    }
}
