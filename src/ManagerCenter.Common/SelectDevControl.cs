/*
 * Lets a user pick one device through four cascading combo boxes: device type, building, unit and
 * device number. Choosing a type either loads the building list (unit devices) or disables
 * building and unit and loads numbers for the type alone; choosing a building loads its units, and
 * choosing a unit loads that unit's devices, each list read from Equipment.List. The current
 * selections are shared state read by OKClick, which builds a wildcard pattern into
 * str_Equipment_like and stores the chosen device in Equipment, while CancelClick clears
 * Equipment. Each list is filled by the previous combo's event, so selections must happen in the
 * order type, building, unit, number.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Data;
using System.Windows.Forms;
using ManagerCenter.Cls;
using ManagerCenter.Data;

namespace ManagerCenter.Common
{
    /// <summary>
    /// 不受服务器在线与否影响
    /// </summary>
    public partial class SelectDevControl : UserControl
    {
        /// <summary>
        /// Device types offered in the type combo box; bound directly as its DataSource, so
        /// replacing it through Types rebinds and reloads the dependent lists.
        /// </summary>
        private List<Device> _Types = null;
        /// <summary>
        /// Device chosen by the last OKClick that had a number selected; CancelClick sets it back
        /// to null, and an OKClick with no number selected leaves the previous value in place.
        /// </summary>
        public Equipment Equipment = null;
        /// <summary>
        /// Pattern built by OKClick: two-digit type, two-digit building and unit (or empty for
        /// devices without them), then a four-digit number, with wildcards for any part not chosen.
        /// </summary>
        public string str_Equipment_like = null;

        /// <summary>
        /// 初始化 选择设备控件
        /// </summary>
        public SelectDevControl()
        {
            InitializeComponent();

            _Types = new List<Device>(){
                new Device(){ type =Device.Type.管理主机},
                new Device(){ type =Device.Type.门口主机},
            };
            // Binding here selects the first type and fills the building or number list at once,
            // so the control is usable right after construction.
            setcbxDeviceType(_Types);

        }
        /// <summary>
        /// 重刷设备类型列表
        /// </summary>
        public void Reflush()
        {
            // Rebinds the same type list, which resets the selection to the first type and reloads
            // the building or number list from current equipment data.
            setcbxDeviceType(_Types);
        }
        /// <summary>
        /// 选设备
        /// </summary>
        /// <param name="_Types">可选设备类型</param>
        private void setcbxDeviceType(List<ManagerCenter.Data.Device> _Types)
        {
            // The handler is also called explicitly after binding, because SelectedIndexChanged is
            // raised only when the index actually changes, e.g. rebinding while index 0 is already
            // selected, and the dependent lists must still be refreshed.
            cbxDeviceType.DataSource = _Types;
            cbxDeviceType.DisplayMember = "typeName";
            cbxDeviceType.ValueMember = "type";
            // With at least one type the first is selected; with a null or empty list the
            // selection is cleared, which makes the handler clear the building, unit and number
            // lists.
            if (_Types != null && _Types.Count > 0)
            {
                cbxDeviceType.SelectedIndex = 0; 
            }
            else
            {
                cbxDeviceType.SelectedIndex = -1;
            }
            //强制载入楼栋和单元
            cbxDeviceType_SelectedIndexChanged(cbxDeviceType, null);
        }

        /// <summary>
        /// 初始化 选择设备控件
        /// </summary>
        /// <param name="equipment"></param>
        public SelectDevControl(Equipment equipment)
            : this()
        {
            // Starts from the state this() left (first type selected) and re-selects each level in
            // order; each SelectedItem assignment raises that combo's SelectedIndexChanged, which
            // fills the next combo's items, so the order type, building, unit, number is required.
            if (equipment != null)
            {
                foreach (object o in cbxDeviceType.Items)
                {
                    Device dev_ = o as Device;

                    // If no type matches equipment.Type, the first type stays selected.
                    if (equipment.Type == (int)dev_.type)
                    {
                        cbxDeviceType.SelectedItem = dev_;

                        break;
                    }
                }

                Device selectedDev = (Device)cbxDeviceType.SelectedItem;
                // Building and unit are matched only for unit devices; for other types the type
                // handler has already filled the number list.
                if (selectedDev.IsUnitDevice())
                {
                    foreach (object o in cbxBuliding_RW.Items)
                    {
                        Equipment dev_ = o as Equipment;
                        // Building items hold one equipment row per building, so matching on Build
                        // picks the row that stands for it; selecting it loads the unit list.
                        if (equipment.Build == dev_.Build)
                        {
                            cbxBuliding_RW.SelectedItem = dev_;
                            break;
                        }
                    }

                    foreach (object o in cbxUnit_RW.Items)
                    {
                        Equipment dev_ = o as Equipment;
                        // Selecting the matching unit loads the number list for this building and
                        // unit.
                        if (equipment.Unit == dev_.Unit)
                        {
                            cbxUnit_RW.SelectedItem = dev_;
                            break;
                        }
                    }
                }

                foreach (object o in cbxNum_RW.Items)
                {
                    Equipment dev_ = o as Equipment;
                    // Matched on Num against the list loaded by the previous step; if nothing
                    // matches, no number is selected.
                    if (equipment.Num == dev_.Num)
                    {
                        cbxNum_RW.SelectedItem = dev_;
                        break;
                    }
                }
            }
        }

        public void SetResourceCulture()
        {
            // Each resource key equals the Tag the designer gives that label, so the lookup
            // replaces the default text for the current language.
            label_DevType_RW.Text = ResxEdit.Lang.ReadResxBystrKey("ManageTool_label30");
            label_BuildingNo_RW.Text = ResxEdit.Lang.ReadResxBystrKey("AlarmDeal_buildnumlabel");
            label_UnitNo_RW.Text = ResxEdit.Lang.ReadResxBystrKey("UnitConfig_Unitnumlabel");
            label_NumNo_RW.Text = ResxEdit.Lang.ReadResxBystrKey("CardList_label5");
        }

         public List<Device> Types
        {
            get
            {
                return _Types;
            }
            set
            {
                _Types = value;
                // Setting the list rebinds the type combo box and reloads the dependent lists,
                // selecting the first type.
                setcbxDeviceType(_Types);
            }

        }

        private void cbxDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbx_ = sender as ComboBox;
            // A cleared type selection (null or empty type list) empties the building, unit and
            // number lists.
            if (cbx_.SelectedIndex != -1)
            {
                ManagerCenter.Data.Device selectedDevice = (ManagerCenter.Data.Device)cbx_.SelectedItem;

                // Devices without building and unit: those combo boxes are emptied and disabled,
                // and numbers are loaded for the type alone.
                if (!selectedDevice.IsUnitDevice())//本机
                {
                    cbxBuliding_RW.DataSource = null;
                    cbxUnit_RW.DataSource = null;

                    cbxBuliding_RW.Enabled = false;
                    cbxUnit_RW.Enabled = false;

                    cbxNumInitMethod_Network(cbxNum_RW, ((Device)cbxDeviceType.SelectedItem).itype);
                }
                else
                {
                    //栋
                    cbxBuliding_RW.Enabled = true;
                    cbxUnit_RW.Enabled = true;

                    // Only the building list is loaded here; units and numbers follow once a
                    // building and then a unit are picked.
                    cbxBulidingInitMethod(cbxBuliding_RW);
                }
            }
            else
            {
                cbxBuliding_RW.DataSource = null;
                cbxUnit_RW.DataSource = null;
                cbxNum_RW.DataSource = null;
            }
        }

        private void cbxBuliding_RW_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The building list is bound with index -1, so units load only once a building is
            // actually chosen.
            if (cbxBuliding_RW.SelectedIndex != -1)
            {                
                cbxUnitInitMethod(cbxBuliding_RW, cbxUnit_RW);
            }
        }

        private void cbxUnit_RW_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbx_ = (ComboBox)sender;
            // When the unit selection is cleared, the number list is emptied instead of being
            // reloaded.
            if (cbx_.SelectedIndex != -1)
            {
                cbxNumInitMethod(
                    cbxBuliding_RW,
                    cbxUnit_RW,
                    cbxNum_RW,
                    ((Device)cbxDeviceType.SelectedItem).itype);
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
        /// 通用控制模块的栋初始化方法,依照 待操作设备 建立的栋列表
        /// </summary>
        /// <param name="cbxBuliding"></param>
        private static void cbxBulidingInitMethod(ComboBox cbxBuliding)
        {
            DataTable table_ = Equipment.List();

            // If the table is null or empty the combo box keeps its previous items.
            if (table_ != null && table_.Rows.Count > 0)
            {
                List<Equipment> equipments_ = Equipment.GetEquipmentList(table_);
                List<int> List_BuildingID = new List<int>();
                List<Equipment> diaplay_ = new List<Equipment>();
                foreach (Equipment e in equipments_)
                {
                    // Keeps the first equipment seen for each building number as that building's
                    // entry, e.g. rows with Build 1, 1, 2 give two entries. Numbers of six
                    // characters are skipped, the length OKClick builds for a device without
                    // building or unit (two-digit type plus four-digit number).
                    if (!List_BuildingID.Contains(e.Build) && e.EQUIP_NUMBER.Length != 6)
                    {
                        List_BuildingID.Add(e.Build);
                        diaplay_.Add(e);
                    }
                }

                cbxBuliding.DataSource = diaplay_;
                cbxBuliding.DisplayMember = "Buildname";
                cbxBuliding.ValueMember = "Build";
                // No building is preselected, so the unit handler does not run until the user
                // picks one.
                cbxBuliding.SelectedIndex = -1;
            }
        }

        /// <summary>联网指处理</summary>
        private static void cbxNumInitMethod_Network(ComboBox cbxNum, int type)
        {
            // Type is formatted as two digits, e.g. 3 becomes "03"; building and unit stay "%%"
            // wildcards so every device of this type is listed.
            string str_type_like = type.ToString("D2");
            string str_build_like = "%%";
            string str_unit_like = "%%";

            List<Equipment> display_ = new List<Equipment>();
            DataTable table_ = Equipment.List(str_type_like, str_build_like, str_unit_like);
            foreach (DataRow dr in table_.Rows)
            {
                display_.Add(new EquipmentSv().GetEquipmentByDr(dr));
            }

            cbxNum.DataSource = display_;
            cbxNum.DisplayMember = "Devicename";
            cbxNum.ValueMember = "Num";
            cbxNum.SelectedIndex = -1;
        }

        /// <summary>
        /// 通用控制模块的单元初始化方法,依照 待操作设备 建立的单元列表
        /// </summary>
        /// <param name="cbxBuliding"></param>
        /// <param name="cbxUnit"></param>
        private static void cbxUnitInitMethod(ComboBox cbxBuliding, ComboBox cbxUnit)
        {
            List<int> list_unitId = new List<int>();
            List<Equipment> diaplay_ = new List<Equipment>();

            if (cbxBuliding.SelectedIndex != -1)
            {
                DataTable table_ = Equipment.List();
                List<Equipment> equipments_ = Equipment.GetEquipmentList(table_);

                foreach (Equipment e in equipments_)
                {
                    // With building 1 selected and rows (Build, Unit) of (1,1), (1,1), (1,2),
                    // (2,1), the list holds the first (1,1) row and the (1,2) row; six-character
                    // numbers are skipped as in the building list.
                    if (e.Build == ((Equipment)cbxBuliding.SelectedItem).Build
                        && !list_unitId.Contains(e.Unit)
                        && e.EQUIP_NUMBER.Length != 6)
                    {
                        list_unitId.Add(e.Unit);
                        diaplay_.Add(e);
                    }
                }

            }

            // Bound even when empty, so with no building selected the unit list becomes empty
            // rather than keeping old units.
            cbxUnit.DataSource = diaplay_;
            cbxUnit.DisplayMember = "Unitname";
            cbxUnit.ValueMember = "Unit";
            cbxUnit.SelectedIndex = -1;
        }

        /// <summary>
        /// 通用控制模块的节点初始化方法,依照 待操作设备 建立的节点列表
        /// </summary>
        /// <param name="cbxBuliding"></param>
        /// <param name="cbxUnit"></param>
        /// <param name="cbxNum"></param>
        /// <param name="type"></param>
        private static void cbxNumInitMethod(ComboBox cbxBuliding, ComboBox cbxUnit, ComboBox cbxNum, int type)
        {
            string str_type_like = type.ToString("D2");
            string str_build_like;
            string str_unit_like;
            if (cbxBuliding.SelectedIndex == -1)
            {
                str_build_like = "%%";
            }
            else
            {
                // Building and unit are formatted as two digits, e.g. type 2, building 3, unit 1
                // give "02", "03", "01".
                str_build_like = ((Equipment)cbxBuliding.SelectedItem).Build.ToString("D2");
            }
            if (cbxUnit.SelectedIndex == -1)
            {
                str_unit_like = "%%";
            }
            else
            {
                str_unit_like = ((Equipment)cbxUnit.SelectedItem).Unit.ToString("D2");
            }

            List<Equipment> display_ = new List<Equipment>();
            // Devices are queried only when both building and unit are selected; otherwise the
            // number list is bound empty.
            if (cbxBuliding.SelectedIndex != -1 && cbxUnit.SelectedIndex != -1)
            {
                DataTable table_ = Equipment.List(str_type_like, str_build_like, str_unit_like);

                foreach (DataRow dr in table_.Rows)
                {
                    display_.Add(new EquipmentSv().GetEquipmentByDr(dr));
                }
            }

            cbxNum.DataSource = display_;
            cbxNum.DisplayMember = "Devicename";
            cbxNum.ValueMember = "Num";
            cbxNum.SelectedIndex = -1;
        }
        /// <summary>
        /// 确定点击
        /// </summary>
        public void OKClick()
        {
            // Every part starts as a wildcard, so with no type selected the pattern becomes
            // "%%%%%%" followed by "____".
            string str_type_like = "%%";
            string str_build_like = "%%";
            string str_unit_like = "%%";
            string str_num_like_ = "%%";

            //组合成通配符
            Device typeSelectedItem = (Device)cbxDeviceType.SelectedItem;
            if (typeSelectedItem != null)
            {
                str_type_like = typeSelectedItem.itype.ToString("D2");
                // Types without building and unit contribute nothing for those parts, while unit
                // devices get "__" placeholders, two single-character wildcards each, until a
                // building or unit is chosen.
                if (!typeSelectedItem.IsUnitDevice())
                {
                    str_build_like = "";
                    str_unit_like = "";
                }
                else
                {
                    str_build_like = "__";
                    str_unit_like = "__";
                }
            }

            if (cbxBuliding_RW.SelectedIndex != -1)
            {
                str_build_like = ((Equipment)cbxBuliding_RW.SelectedItem).Build.ToString("D2");
            }
            if (cbxUnit_RW.SelectedIndex != -1)
            {
                str_unit_like = ((Equipment)cbxUnit_RW.SelectedItem).Unit.ToString("D2");
            }
            if (cbxNum_RW.SelectedIndex == -1)
            {
                str_num_like_ = "____";
            }
            else
            {
                str_num_like_ = ((Equipment)cbxNum_RW.SelectedItem).Num.ToString("D4");
            }

            // Example: unit device type 2, building 3, unit 1, number 12 gives "0203010012"; a
            // non-unit type 1 with no number gives "01____".
            str_Equipment_like = str_type_like + str_build_like + str_unit_like + str_num_like_;
            if (cbxNum_RW.SelectedIndex != -1)
            {
                Equipment = (Equipment)cbxNum_RW.SelectedItem;
            }

        }
        /// <summary>
        /// 取消点击
        /// </summary>
        public void CancelClick()
        {
            // Only Equipment is reset; str_Equipment_like keeps the pattern from the last OKClick.
            Equipment = null;
        }

    }
}
