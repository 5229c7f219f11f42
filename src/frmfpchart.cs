namespace Banquet
{
    /// <summary>The reservation chart over prospectuses (TRN_TYP 'E').</summary>
    public class frmfpchart : frmReservationChart
    {
        public frmfpchart()
        {
            TRN_TYP = "E";
        }
    }
}
