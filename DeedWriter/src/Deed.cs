namespace DeedWriter
{
    /// <summary>
    /// The project fields of a deed that was generated, kept in History.xml so that a later deed
    /// for the same project can start from them.
    /// </summary>
    public class Deed
    {
        public string Project { get; set; }
        public string PI { get; set; }
        public string District { get; set; }
        public string GM { get; set; }
        public string LandDistrict { get; set; }
        public string LandLot { get; set; }
        public string Description { get; set; }
        public string RW { get; set; }
        public string Rev { get; set; }

        public Deed()
        {

        }
    }
}
