using System.Data;

namespace DevOperate
{
    /// <summary>
    /// 系统全局信息
    /// </summary>
    public static class CSysMess
    {
        /// <summary>
        /// 数据库
        /// </summary>
        public static AppHelper.DbHelper DB;

        /// <summary>
        /// 当前设备行：guid, proid, mess (DevMess), defdt (ParamSet 表)
        /// </summary>
        public static DataRow CurDevRow;

        /// <summary>
        /// 当前语言："L001" 中文，"L002" 英文
        /// </summary>
        public static string SysLang = "L001";

        /// <summary>
        /// 是否读取电平
        /// </summary>
        public static bool IsReadVu = true;
    }
}
