/*
 * Shared helpers for the pages. The product's output table and the whole language table are each
 * read from the in-memory database on first use and then served from the cache. Text lookups read
 * the column named by CSysMess.SysLang, so a language change affects later lookups but not text
 * already set. Delay helpers convert between milliseconds and distance using the speed of sound.
 * The preset helpers copy a device's parameters into an archive, or restore an archive and turn
 * every parameter into a frame.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// 各页面共用的功能：已打开页面、输出表、多语言文字、提示框、联动通道、延时单位换算、预设存档
    /// </summary>
    public static class AppCommon
    {
        #region 字段
        /// <summary>
        /// 声速 343 m/s：1 ms 对应 34.3 cm
        /// </summary>
        private const float CmPerMs = 34.3f;

        /// <summary>
        /// Null until OutSetDt is first read. After that it is never reloaded, so a later change of
        /// CSysMess.CurDevRow does not refresh it.
        /// </summary>
        private static DataTable _outSetDt;
        private static DataTable _langDt;
        #endregion

        #region 页面与数据
        /// <summary>
        /// 已打开的页面：名称 → 页面（由 FrmMain 登记）
        /// </summary>
        public static Dictionary<string, Form> OpenForm = new Dictionary<string, Form>();

        /// <summary>
        /// 当前产品的 OutSet 行（首次使用时读取）
        /// </summary>
        public static DataTable OutSetDt
        {
            get
            {
                // The first read needs CSysMess.DB and CSysMess.CurDevRow to be set. The product
                // id is bound as @p0 and the rows come back ordered by xh.
                if (_outSetDt == null)
                {
                    _outSetDt = CSysMess.DB.ExecSql("select * from OutSet where proid=@p0 order by xh", CSysMess.CurDevRow["proid"].ToString());
                }
                return _outSetDt;
            }
        }

        /// <summary>
        /// LangSet 全表（首次使用时读取）
        /// </summary>
        private static DataTable LangDt
        {
            get
            {
                if (_langDt == null)
                {
                    _langDt = CSysMess.DB.ExecSql("select * from LangSet");
                }
                return _langDt;
            }
        }

        /// <summary>
        /// 输出 chn 的联动通道（OutSet.link），没有时为 ""
        /// </summary>
        public static string FindOtherChannel(string chn)
        {
            // If several rows share the channel, only the first one's link is returned.
            DataRow[] rows = OutSetDt.Select("chn='" + chn + "'");
            return rows.Length > 0 ? rows[0]["link"].ToString() : "";
        }
        #endregion

        #region 多语言与提示
        /// <summary>
        /// 代码 code 在当前语言（CSysMess.SysLang）下的文字；没有该代码时返回 code
        /// </summary>
        public static string GetText(string code)
        {
            // A code with no LangSet row comes back unchanged, so the caller still shows something
            // readable.
            DataRow[] rows = LangDt.Select("code='" + code + "'");
            return rows.Length > 0 ? rows[0][CSysMess.SysLang].ToString() : code;
        }

        /// <summary>
        /// 按 LangSet 中 frm = 窗体名的行，设置窗体内（含子控件）同名控件的文字
        /// </summary>
        public static void SetText(Form form)
        {
            // Controls.Find is told to search all descendants, so every control with that name
            // gets the text, including nested ones.
            foreach (DataRow row in LangDt.Select("frm='" + form.Name + "'"))
            {
                foreach (Control c in form.Controls.Find(row["ctrl"].ToString(), true))
                {
                    c.Text = row[CSysMess.SysLang].ToString();
                }
            }
        }

        /// <summary>
        /// 提示框（确定）
        /// </summary>
        public static void ShowTips(string code)
        {
            MessageBox.Show(GetText(code), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 是/否询问框
        /// </summary>
        public static DialogResult ShowYesNoQuestion(string code)
        {
            return MessageBox.Show(GetText(code), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// 在 fm 中央加一个置顶的进度条窗体，名为 "FrmBar"
        /// </summary>
        public static void SetBar(Form fm)
        {
            FrmBar bar = new FrmBar();
            fm.Controls.Add(bar);
            // Centres the bar in the client area. For a client area 400 wide and a bar 200 wide, x
            // is (400 - 200) / 2 = 100.
            bar.Location = new Point((fm.ClientSize.Width - bar.Width) / 2, (fm.ClientSize.Height - bar.Height) / 2);
            bar.Show();
            bar.BringToFront();
        }
        #endregion

        #region 延时单位
        /// <summary>
        /// 毫秒换算为距离：unit "cm" 厘米，"in" 英寸
        /// </summary>
        public static float MsToOther(float ms, string unit)
        {
            // Any unit other than "cm" is treated as inches. For example, 10 ms gives 343 cm, or
            // 343 / 2.54 ≈ 135.04 in.
            return unit == "cm" ? ms * CmPerMs : ms * CmPerMs / 2.54f;
        }

        /// <summary>
        /// 距离换算为毫秒：unit "cm" 厘米，"in" 英寸
        /// </summary>
        public static float OtherToMs(float value, string unit)
        {
            // The inverse of MsToOther: 343 cm gives 343 / 34.3 = 10 ms.
            return unit == "cm" ? value / CmPerMs : value * 2.54f / CmPerMs;
        }
        #endregion

        #region 预设存档
        /// <summary>
        /// 当前设备全部参数的存档（深复制）
        /// </summary>
        public static DevArchive BuildArchive(DataRow row)
        {
            // The row's "mess" must hold a DevMess. CopyTo clones every parameter, so later edits
            // to the device leave the archive unchanged.
            DevArchive archive = new DevArchive();
            (row["mess"] as DevMess).CopyTo(archive);
            return archive;
        }

        /// <summary>
        /// 把存档 Aarhive[no] 恢复到设备信息，并为每个参数生成一帧（命令 cmd，帧头预设号 no）
        /// </summary>
        public static Queue<DataFrame> GetPresetParam(DataRow row, byte cmd, byte no)
        {
            DevMess mess = row["mess"] as DevMess;
            // Overwrites the device's live parameters with slot no. That slot must be filled and
            // below DevMess.PresetCount.
            mess.Aarhive[no].CopyTo(mess);
            // BuildFrame stamps each frame header with the device's PresetIndex. Setting it to no
            // here gives every frame header preset no; the original index is restored afterwards.
            byte index = mess.PresetIndex;
            mess.PresetIndex = no;
            Queue<DataFrame> frames = new Queue<DataFrame>();
            foreach (ProParam p in mess.AllParams())
            {
                // The frames are only built, not queued; the caller sends them. Their order is the
                // order of AllParams.
                frames.Enqueue(FrameBuild.BuildFrame(row, p, cmd));
            }
            mess.PresetIndex = index;
            return frames;
        }
        #endregion
    }
}
