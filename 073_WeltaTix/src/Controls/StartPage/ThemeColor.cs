/*
 * Defines six named colors, stored as the integers zero through five in declared order.
 */
namespace WeltaTix.Controls.StartPage
{
    public enum ThemeColor
    {
        DarkBlue,
        LightBlue,
        DarkGreen,
        LightGreen,
        Red,
        Gray
    }
}
