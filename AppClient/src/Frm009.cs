/*
 * Lists the current device's saved presets and deletes the checked ones. The constructor reads the
 * DevMess stored in CSysMess.CurDevRow and adds one list entry for each preset slot whose
 * PresetFlag is 1. The delete handler reads the same DevMess again, sends one delete frame per
 * checked slot and clears that slot's flag, data and name locally. The form then closes with
 * DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// 删除预设：列出已保存的预设，删除选中的
    /// </summary>
    public class Frm009 : Form
    {
        private CheckedListBox lst;
        private Button btn_Delete;

        public Frm009()
        {
            this.lst = new CheckedListBox { Name = "lst", Location = new Point(8, 8), Size = new Size(184, 150), CheckOnClick = true };
            this.btn_Delete = new Button { Name = "btn_Delete", Location = new Point(62, 166), Size = new Size(76, 24) };
            this.btn_Delete.Click += new EventHandler(this.btn_Delete_Click);
            this.Controls.Add(this.lst);
            this.Controls.Add(this.btn_Delete);
            this.Name = "Frm009";
            this.ClientSize = new Size(200, 198);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = AppCommon.GetText("C0084");
            this.btn_Delete.Text = AppCommon.GetText("C0085");

            // The slot index is the preset number. A slot counts as saved only when its flag
            // equals 1, and ArchiveNames is read at that same index.
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            for (int no = 0; no < mess.PresetFlag.Length; no++)
            {
                if (mess.PresetFlag[no] == 1)
                    this.lst.Items.Add(new Slot { No = no, Name = mess.ArchiveNames[no] });
            }
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            foreach (Slot slot in this.lst.CheckedItems)
            {
                // The slot number is cast to byte for the frame, so the slots shown are expected
                // to fit 0–255.
                FrameBuild.BuildFrame(CSysMess.CurDevRow, new ProPresetDelete { PresetNo = (byte)slot.No }, 0x0B, false);
                // Clearing the flag keeps the slot out of the list the next time this form is
                // built.
                mess.PresetFlag[slot.No] = 0;
                mess.Aarhive[slot.No] = null;
                mess.ArchiveNames[slot.No] = null;
            }
            // OK is returned even when no item was checked.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 列表中的一个预设
        /// </summary>
        private class Slot
        {
            public int No;
            public string Name;

            public override string ToString()
            {
                // This text is what the list shows, for example No 3 and Name "Live" give "3
                // Live".
                return this.No + "  " + this.Name;
            }
        }
    }
}
