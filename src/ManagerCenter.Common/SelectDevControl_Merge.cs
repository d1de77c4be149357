/*
 * Lets the user pick a device through three linked drop-downs (device type, building/unit, device
 * number) and turns that choice into a selected Equipment and a wildcard match string. Choosing a
 * type either fills cbxBuliding_RW with one entry per building-and-unit pair or, when the type's
 * IsUnitDevice is false, disables it and loads that type's device numbers directly. Choosing a
 * building entry then loads cbxNum_RW. The host calls OKClick to fill the public fields Equipment
 * and str_Equipment_like, or CancelClick to clear Equipment. Setting Types or calling Reflush
 * rebinds the type list and restarts the chain from the first type.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Collections.Generic;


using System.Windows.Forms;
using ResxEdit;
using ManagerCenter.Cls;
using ManagerCenter.Data;

namespace ManagerCenter.Common
{
    /// <summary>
    /// 选择设备控件
    /// </summary>
    public class SelectDevControl_Merge : UserControl
    {
        private ComboBox cbxDeviceType;
        private Label label_NumNo_RW;
        private Label label_BuildingNo_RW;
        private Label label_DevType_RW;
        private ComboBox cbxNum_RW;
        /// <summary>
        /// Each item is an Equipment that stands for one building-and-unit pair, read from
        /// characters 2–5 of its EQUIP_NUMBER.
        /// </summary>
        private ComboBox cbxBuliding_RW;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;

        // 需要显示出来的设备类型
        private List<Device> _Types = null;
        // 所选设备
        public Equipment Equipment = null;
        /// <summary>
        /// Set by OKClick from four parts: a two-digit type, a two-character building, a
        /// two-character unit and a four-character number. Parts that were not chosen hold
        /// LIKE-style wildcards ('%' for any run of characters, '_' for exactly one).
        /// </summary>
        public string str_Equipment_like = null;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SelectDevControl_Merge()
        {
            InitializeComponent();

            // These are the default device types offered; the Types property replaces them.
            _Types = new List<Device>() { new Device() { type = Device.Type.密码模式, }, new Device() { type = Device.Type.窄带机, } };
            setcbxDeviceType(_Types);
        }

        /// <summary>
        /// 刷新窗体资源
        /// </summary>
        public void Reflush()
        {
            // Rebinding resets the selection to the first type and reloads the dependent lists.
            setcbxDeviceType(_Types);
        }

        /// <summary>
        /// 设置设备类型的下拉列表
        /// </summary>
        /// <param name="_Types"></param>
        private void setcbxDeviceType(List<Device> _Types)
        {
            cbxDeviceType.DataSource = _Types;
            cbxDeviceType.DisplayMember = "typeName";
            cbxDeviceType.ValueMember = "type";
            if (_Types != null && _Types.Count > 0)
            {
                cbxDeviceType.SelectedIndex = 0;
            }
            else
            {
                cbxDeviceType.SelectedIndex = -1;
            }
            // The handler is called directly so the building and number lists follow the new type
            // even when setting SelectedIndex left the index unchanged and raised no event. With a
            // null or empty list, the handler clears both dependent lists.
            cbxDeviceType_SelectedIndexChanged(cbxDeviceType, null);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        /// <param name="equipment"></param>
        public SelectDevControl_Merge(Equipment equipment)
            : this()
        {
            // The order matters because each SelectedItem assignment fires the change handlers
            // that fill the next list. Selecting the type loads the buildings, and selecting a
            // building loads the numbers. Only after that can the number loop find its match. Any
            // part with no match keeps the default selection.
            if (equipment != null)
            {
                // 设备类型索引
                foreach (object item in cbxDeviceType.Items)
                {
                    if (equipment.Type == (int)((Device)item).type)
                    {
                        cbxDeviceType.SelectedItem = item;
                        break;
                    }
                }
                // If no type matched, the first type stays selected from the parameterless
                // constructor.
                Device type = (Device)cbxDeviceType.SelectedItem;

                if (type.IsUnitDevice())
                {
                    foreach (object item in cbxBuliding_RW.Items)
                    {
                        // The match uses characters 2–5, which hold the building and the unit
                        // together.
                        if (equipment.EQUIP_NUMBER.Substring(2, 4) == ((Equipment)item).EQUIP_NUMBER.Substring(2, 4))
                        {
                            cbxBuliding_RW.SelectedItem = item;
                            break;
                        }
                    }
                }

                foreach (object item in cbxNum_RW.Items)
                {
                    if (equipment.Num == ((Equipment)item).Num)
                    {
                        cbxNum_RW.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        public void SetResourceCulture()
        {
            // The resource keys are the same as the labels' Tag values set in InitializeComponent.
            label_DevType_RW.Text = Lang.ReadResxBystrKey("ManageTool_label30");//设备类型
            label_BuildingNo_RW.Text = Lang.ReadResxBystrKey("AlarmDeal_buildnumlabel");//栋号    
            label_NumNo_RW.Text = Lang.ReadResxBystrKey("CardList_label5");             //设备编号
        }

        /// <summary>
        /// 返回或设置要显示的设备类型
        /// </summary>
        public List<Device> Types
        {
            set
            {
                // Assigning null or an empty list leaves no type selected and clears both
                // dependent lists.
                _Types = value;
                setcbxDeviceType(_Types);
            }
            get { return _Types; }
        }

        private void cbxDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb.SelectedIndex != -1)
            {
                Device type = (Device)cb.SelectedItem;
                if (type.IsUnitDevice())
                {
                    cbxBuliding_RW.Enabled = true;
                    // The building list is rebuilt with nothing selected, so the number list is
                    // only reloaded once a building is picked.
                    cbxBulidingInitMethod(cbxBuliding_RW);
                }
                else
                {
                    cbxBuliding_RW.DataSource = null;
                    cbxBuliding_RW.Enabled = false;

                    // 网络设备用法与门禁设备一样
                    cbxNumInitMethod_Network(cbxNum_RW, ((Device)cbxDeviceType.SelectedItem).itype);
                }
            }
            else
            {
                cbxBuliding_RW.DataSource = null;
                cbxNum_RW.DataSource = null;
            }
        }

        private void cbxBuliding_RW_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxBuliding_RW.SelectedIndex != -1)
            {
                cbxNum_RW.DataSource = null;
                // The building combo is passed for both the building and the unit arguments,
                // because each entry carries both values.
                cbxNumInitMethod(cbxBuliding_RW, cbxBuliding_RW, cbxNum_RW, ((Device)cbxDeviceType.SelectedItem).itype);
            }
            else
            {
                cbxNum_RW.DataSource = null;
            }
        }

        private void cbxNum_RW_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds one entry per distinct building-and-unit key and keeps the first Equipment seen
        /// for each key. For example, EQUIP_NUMBER "0101020005" gives the key
        /// Convert.ToInt32("0102") = 102. Every number whose length is not 6 must have digits at
        /// positions 2–5, otherwise Substring or Convert throws. If the table is null or empty, the
        /// combo keeps its previous data source.
        /// </summary>
        private static void cbxBulidingInitMethod(ComboBox cbxBuliding)
        {
            // 数据库中所有的栋号
            DataTable dt = Equipment.List();
            if (dt != null && dt.Rows.Count > 0)
            {
                List<Equipment> eqlist = Equipment.GetEquipmentList(dt);
                List<int> eqbuilding = new List<int>();
                List<Equipment> list = new List<Equipment>();
                int n_tmp;
                foreach (Equipment item in eqlist)
                {
                    // 已经排除网络设备  P36_20位的不在这排除
                    if (item.EQUIP_NUMBER.Length == 6)
                        continue;

                    n_tmp = Convert.ToInt32(item.EQUIP_NUMBER.Substring(2, 4));
                    if (!eqbuilding.Contains(n_tmp))
                    {
                        eqbuilding.Add(n_tmp);
                        list.Add(item);
                    }
                }

                // The keys are four fixed-width digits, so string order matches numeric order; for
                // example, "0102" sorts before "0310".
                list.Sort(delegate(Equipment x, Equipment y)
                {
                    return x.EQUIP_NUMBER.Substring(2, 4).CompareTo(y.EQUIP_NUMBER.Substring(2, 4));
                });

                cbxBuliding.DataSource = list;
                cbxBuliding.DisplayMember = "BUName";
                cbxBuliding.ValueMember = "Build";
                // The list starts unselected, so no numbers are loaded until the user picks a
                // building.
                cbxBuliding.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// 选择设备控件中 选择“设备类型”后，初始化得到“网络设备窄带机.”的设备的编号列表
        /// </summary>
        /// <param name="cbxNum"></param>
        private static void cbxNumInitMethod_Network(ComboBox cbxNum, int type)
        {
            // 栋号取 "%%" ，单元编号 "%%" ，设备类型 参数type
            string type_s = type.ToString("D2");
            // '%%' matches any building and unit, so every device of the type is listed; type 3 is
            // queried as "03".
            string building = "%%";
            string cell = "%%";

            List<Equipment> list = new List<Equipment>();
            DataTable dt = Equipment.List(type_s, building, cell);
            foreach (DataRow dr in dt.Rows)
            {
                list.Add(new EquipmentSv().GetEquipmentByDr(dr));
            }

            cbxNum.DataSource = list;
            cbxNum.DisplayMember = "Devicename";
            cbxNum.ValueMember = "Num";//加载编号下拉列表时，取Num字段
            cbxNum.SelectedIndex = -1;
        }

        /// <summary>
        /// cbxUnit may be the same combo as cbxBuliding, since each building entry holds the unit
        /// in characters 4–5.
        /// </summary>
        private static void cbxNumInitMethod(ComboBox cbxBuliding, ComboBox cbxUnit, ComboBox cbxNum, int type)
        {
            // 栋号取 "%%" ，单元编号 "%%" ，设备类型 参数type
            string type_s = type.ToString("D2");
            string building = "%%";
            string cell = "%%";

            if (cbxBuliding.SelectedIndex == -1)
            {
                building = "%%";
            }
            else
            {
                // For the entry "0101020005", the building is "01" (characters 2–3) and the cell
                // is "02" (characters 4–5).
                building = ((Equipment)cbxBuliding.SelectedItem).EQUIP_NUMBER.Substring(2, 2);
            }
            if (cbxBuliding.SelectedIndex == -1)
            {
                cell = "%%";
            }
            else
            {
                cell = ((Equipment)cbxUnit.SelectedItem).EQUIP_NUMBER.Substring(4, 2);
            }

            List<Equipment> list = new List<Equipment>();
            // The query only runs when there is a selection; otherwise an empty list is bound,
            // which clears the numbers.
            if (cbxBuliding.SelectedIndex != -1 && cbxUnit.SelectedIndex != -1)
            {
                DataTable dt = Equipment.List(type_s, building, cell);
                foreach (DataRow dr in dt.Rows)
                {
                    list.Add(new EquipmentSv().GetEquipmentByDr(dr));
                }
            }

            cbxNum.DataSource = list;
            cbxNum.DisplayMember = "Devicename";
            cbxNum.ValueMember = "Num";//加载编号下拉列表时，取Num字段
            cbxNum.SelectedIndex = -1;
        }

        /// <summary>
        /// 按当前选择点击确定执行时调用
        /// </summary>
        public void OKClick()
        {
            // Every part starts as '%%', and these values stay in place when no type is selected.
            string str_type = "%%";
            string building = "%%";
            string unit = "%%";
            string num = "%%";

            Device type = (Device)cbxDeviceType.SelectedItem;
            if (type != null)
            {
                str_type = type.itype.ToString("D2");

                // Types without buildings drop the building and unit parts entirely, giving a
                // six-character pattern of type plus number. Unit types use '__' so that each part
                // matches exactly two characters.
                if (!type.IsUnitDevice()) //T3000_20 与门禁有区别的
                {
                    building = "";
                    unit = "";
                }
                else
                {
                    building = "__";
                    unit = "__";
                }
            }

            // A chosen building entry overrides both parts, replacing the defaults set from the
            // type.
            if (cbxBuliding_RW.SelectedIndex != -1)
            {
                building = ((Equipment)cbxBuliding_RW.SelectedItem).EQUIP_NUMBER.Substring(2, 2);
                unit = ((Equipment)cbxBuliding_RW.SelectedItem).EQUIP_NUMBER.Substring(4, 2);
            }
            if (cbxNum_RW.SelectedIndex == -1)
            {
                num = "____";
            }
            else
            {
                // For example, Num 5 becomes "0005"; with type 1 and the entry "0101020005", the
                // pattern is "01" + "01" + "02" + "0005".
                num = ((Equipment)cbxNum_RW.SelectedItem).Num.ToString("D4");
            }


            str_Equipment_like = str_type + building + unit + num;
            // Equipment is only replaced when a number is chosen; otherwise it keeps its earlier
            // value.
            if (cbxNum_RW.SelectedIndex != -1)
            {
                Equipment = (Equipment)cbxNum_RW.SelectedItem;
            }
        }

        /// <summary>
        /// 按当前选择点击取消执行时调用
        /// </summary>
        public void CancelClick()
        {
            // str_Equipment_like keeps the value set by the last OKClick.
            Equipment = null;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, before the base
            // control cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxDeviceType = new System.Windows.Forms.ComboBox();
            this.label_NumNo_RW = new System.Windows.Forms.Label();
            this.label_BuildingNo_RW = new System.Windows.Forms.Label();
            this.label_DevType_RW = new System.Windows.Forms.Label();
            this.cbxNum_RW = new System.Windows.Forms.ComboBox();
            this.cbxBuliding_RW = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxDeviceType
            // 
            this.cbxDeviceType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxDeviceType.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cbxDeviceType.FormattingEnabled = true;
            this.cbxDeviceType.Location = new System.Drawing.Point(3, 7);
            this.cbxDeviceType.Name = "cbxDeviceType";
            this.cbxDeviceType.Size = new System.Drawing.Size(173, 22);
            this.cbxDeviceType.TabIndex = 70;
            this.cbxDeviceType.SelectedIndexChanged += new System.EventHandler(this.cbxDeviceType_SelectedIndexChanged);
            // 
            // label_NumNo_RW
            // 
            this.label_NumNo_RW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_NumNo_RW.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label_NumNo_RW.Location = new System.Drawing.Point(3, 90);
            this.label_NumNo_RW.Name = "label_NumNo_RW";
            this.label_NumNo_RW.Size = new System.Drawing.Size(144, 47);
            this.label_NumNo_RW.TabIndex = 69;
            this.label_NumNo_RW.Tag = "CardList_label5";
            this.label_NumNo_RW.Text = "设备编号:";
            this.label_NumNo_RW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_BuildingNo_RW
            // 
            this.label_BuildingNo_RW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BuildingNo_RW.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label_BuildingNo_RW.Location = new System.Drawing.Point(3, 45);
            this.label_BuildingNo_RW.Name = "label_BuildingNo_RW";
            this.label_BuildingNo_RW.Size = new System.Drawing.Size(144, 45);
            this.label_BuildingNo_RW.TabIndex = 67;
            this.label_BuildingNo_RW.Tag = "AlarmDeal_buildnumlabel";
            this.label_BuildingNo_RW.Text = "栋号:";
            this.label_BuildingNo_RW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_DevType_RW
            // 
            this.label_DevType_RW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DevType_RW.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label_DevType_RW.Location = new System.Drawing.Point(3, 0);
            this.label_DevType_RW.Name = "label_DevType_RW";
            this.label_DevType_RW.Size = new System.Drawing.Size(144, 45);
            this.label_DevType_RW.TabIndex = 63;
            this.label_DevType_RW.Tag = "ManageTool_label30";
            this.label_DevType_RW.Text = "设备类型:";
            this.label_DevType_RW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxNum_RW
            // 
            this.cbxNum_RW.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxNum_RW.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxNum_RW.FormattingEnabled = true;
            this.cbxNum_RW.Location = new System.Drawing.Point(3, 9);
            this.cbxNum_RW.Name = "cbxNum_RW";
            this.cbxNum_RW.Size = new System.Drawing.Size(173, 22);
            this.cbxNum_RW.TabIndex = 66;
            this.cbxNum_RW.SelectedIndexChanged += new System.EventHandler(this.cbxNum_RW_SelectedIndexChanged);
            // 
            // cbxBuliding_RW
            // 
            this.cbxBuliding_RW.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxBuliding_RW.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cbxBuliding_RW.FormattingEnabled = true;
            this.cbxBuliding_RW.Location = new System.Drawing.Point(3, 8);
            this.cbxBuliding_RW.Name = "cbxBuliding_RW";
            this.cbxBuliding_RW.Size = new System.Drawing.Size(173, 22);
            this.cbxBuliding_RW.TabIndex = 64;
            this.cbxBuliding_RW.SelectedIndexChanged += new System.EventHandler(this.cbxBuliding_RW_SelectedIndexChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel1.Controls.Add(this.label_DevType_RW, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_BuildingNo_RW, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_NumNo_RW, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(335, 137);
            this.tableLayoutPanel1.TabIndex = 71;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbxBuliding_RW);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(153, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(179, 39);
            this.panel1.TabIndex = 71;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbxDeviceType);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(153, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(179, 39);
            this.panel2.TabIndex = 72;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cbxNum_RW);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(153, 93);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(179, 41);
            this.panel3.TabIndex = 73;
            // 
            // SelectDevControl_Merge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SelectDevControl_Merge";
            this.Size = new System.Drawing.Size(335, 137);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
      
    }
}
