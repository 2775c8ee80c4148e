namespace MIRIVEL.Resources.CustomControls
{
    /// <summary>
    /// The mouse cursor shown over an element on desktop platforms.
    /// </summary>
    public enum CursorIcon
    {
        Default,
        Hand
    }

    /// <summary>
    /// Sets the cursor an element shows while the pointer is over it; the ReservationsPage pointer
    /// handlers use it for the hand over its icons.
    /// </summary>
    public static class Mouse
    {
        public static readonly BindableProperty CursorProperty =
            BindableProperty.CreateAttached("Cursor", typeof(CursorIcon), typeof(Mouse), CursorIcon.Default);

        public static void SetCursor(VisualElement element, CursorIcon cursor)
        {
            element.SetValue(CursorProperty, cursor);
        }
    }

    /// <summary>
    /// One entry of the web portal's menu (ReservationsPage keeps a list of them).
    /// </summary>
    public class MenuData
    {
    }

    /// <summary>
    /// The web portal's base address, HostApp.AdminWebBaseUrl's origin. A constant, because
    /// ReservationsPage builds a constant from it; nothing requests it.
    /// </summary>
    public static class BaseUrlHolder
    {
        public const string BaseUrl = "https://rentals.example/";
    }
}
