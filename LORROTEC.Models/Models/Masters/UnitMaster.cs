namespace LORROTEC.Models.Models.Masters
{
    /// <summary>
    /// Unit of measure; lines refer to it through UnitId and copy UnitName.
    /// </summary>
    public class UnitMaster
    {
        public int UnitId { get; set; }
        public string UnitName { get; set; }
    }
}
