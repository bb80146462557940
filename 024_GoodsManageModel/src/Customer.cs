/*
 * Plain property bag for one record, with no logic or checks; unset strings are null and an unset
 * Birthday is DateTime.MinValue.
 */
using System;

namespace GoodsManageModel
{
    /// <summary>
    /// 客户
    /// </summary>
    public class Customer
    {
        public int CustomerID { get; set; }
        public string Name { get; set; }
        public string Sex { get; set; }
        public DateTime Birthday { get; set; }
        public string PhoneH { get; set; }
        public string PhoneM { get; set; }
        public string Address { get; set; }
        public string Remark { get; set; }
    }
}
