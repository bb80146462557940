/*
 * Process-wide static strings that any code may set or read; each is null until assigned, then
 * keeps that value.
 */
namespace GoodsManageModel
{
    /// <summary>
    /// 登录用户的信息，供后续界面使用
    /// </summary>
    public static class Property
    {
        public static string SendNameValue { get; set; }
        public static string SendPopedomValue { get; set; }
        public static string SendUserIDValue { get; set; }
        public static string SavePassword { get; set; }
    }
}
