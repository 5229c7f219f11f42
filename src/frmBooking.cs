namespace Banquet
{
    /// <summary>Event booking: the prospectus screen for TRN_TYP 'R', with its four note lines.</summary>
    public class frmBooking : frmenquary
    {
        public frmBooking() : base("R")
        {
        }
    }
}
