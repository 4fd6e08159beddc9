/*
 * Archive storage use per user, with employee details and an optional MaxStorageSize.
 */
namespace Models.Archive
{
    public class UserArchiveStorageDto
    {
        public int UserCode { get; set; }       
        
        public int EmployeeCode { get; set; }
        
        public string EmployeeName { get; set; }
        
        public string SectionName { get; set; }
        
        public int? MaxStorageSize { get; set; }
        
        public decimal FileSize { get; set; }
        /// <summary>
        /// Divides by 1024×1024 and rounds to two places, so 1572864 gives 1.50; Math.Round on
        /// decimal uses banker's rounding at midpoints.
        /// </summary>
        public decimal Size => Math.Round(FileSize / 1048576m, 2);
    }
}
