/*
 * Lays out a window with three selection controls in a row, a result label and an OK button.
 * SetResourceCulture is called on each control once, before the form runs, and on OK every
 * control's OKClick runs before their chosen values are read into the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ManagerCenter.Common;

namespace ManagerCenter.ControlsExample
{
    /// <summary>Hosts the three selection controls; OK shows what each one chose.</summary>
    class Program
    {
        /// <summary>
        /// WinForms needs the main thread in a single-threaded apartment; without STAThread,
        /// features such as drag-and-drop and clipboard access fail.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Form form = new Form() { Text = "选择设备", ClientSize = new Size(1100, 260) };
            SelectDevControl dev = new SelectDevControl() { Location = new Point(10, 10) };
            SelectDevControl_Merge merge = new SelectDevControl_Merge() { Location = new Point(370, 10) };
            SelectOwnerControl owner = new SelectOwnerControl() { Location = new Point(730, 10) };
            Label result = new Label() { Location = new Point(10, 200), Size = new Size(960, 50) };
            Button ok = new Button() { Text = "OK", Location = new Point(990, 200) };
            form.Controls.AddRange(new Control[] { dev, merge, owner, result, ok });
            dev.SetResourceCulture();
            merge.SetResourceCulture();
            owner.SetResourceCulture();
            ok.Click += (s, e) =>
            {
                dev.OKClick();
                merge.OKClick();
                owner.OKClick();
                // An Equipment or Person left null when nothing was chosen prints as empty text
                // instead of throwing.
                result.Text = string.Format("SelectDevControl: {0} {1}\nSelectDevControl_Merge: {2} {3}\nSelectOwnerControl: {4} {5} {6}",
                    dev.str_Equipment_like, dev.Equipment == null ? "" : dev.Equipment.Devicename,
                    merge.str_Equipment_like, merge.Equipment == null ? "" : merge.Equipment.Devicename,
                    owner.str_Equipment_like, owner.Equipment == null ? "" : owner.Equipment.EQUIP_NUMBER,
                    owner.Person == null ? "" : owner.Person.NAME);
            };
            // Blocks, pumping the window's messages, until the form closes.
            Application.Run(form);
        }
    }
}
