/*
 * Plain get/set properties for one record, with no checks; ints start at 0, Birthday at
 * DateTime.MinValue and strings at null until assigned.
 */
using System;

namespace GoodsManageModel
{
    /// <summary>
    /// 员工
    /// </summary>
    public class UserInfo
    {
        public int UserID { get; set; }
        public string Name { get; set; }
        public string SysLoginName { get; set; }
        public string Pwd { get; set; }
        public string Sex { get; set; }
        public DateTime Birthday { get; set; }
        public string Department { get; set; }
        public string Post { get; set; }
        public string PhoneH { get; set; }
        public string PhoneM { get; set; }
        public string Address { get; set; }
        public int PopedomID { get; set; }
    }
}
