/*
 * Holds one record's seven fields as plain get/set properties with no logic; strings start as null
 * and CompanyID starts at 0.
 */
namespace GoodsManageModel
{
    /// <summary>
    /// 供应商
    /// </summary>
    public class Company
    {
        public int CompanyID { get; set; }
        public string CompanyName { get; set; }
        public string CompanyDirector { get; set; }
        public string CompanyPhone { get; set; }
        public string CompanyFax { get; set; }
        public string CompanyAddress { get; set; }
        public string CompanyRemark { get; set; }
    }
}
