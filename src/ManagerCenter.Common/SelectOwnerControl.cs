/*
 * Lets the user pick a device, and then a person bound to it, through cascading combo boxes for
 * type, building, unit, number and name. The device list comes from DevList or, when none is
 * assigned, from EquipmentSv. It is filtered by the two-digit type prefix of EQUIP_NUMBER into
 * _DevList. The selection handlers then narrow it by characters 2-3 (building) and 4-5 (unit),
 * passing each narrowed list to the next box through its Tag. Choosing a number sets Equipment and
 * loads that device's persons, and choosing a name sets Person; OKClick turns the current choices
 * into a wildcard pattern in str_Equipment_like.
 */
using ManagerCenter.Cls;
using ManagerCenter.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ManagerCenter.Common
{
	public class SelectOwnerControl : UserControl
	{
		/// <summary>
		/// Raised with the chosen Equipment after a number is picked; the returned bool is ignored.
		/// </summary>
		public event Func<Equipment, bool> SelectNumEvent;

		/// <summary>
		/// Raised with the chosen Person after a name is picked; the returned bool is ignored.
		/// </summary>
		public event Func<Person, bool> SelectPersonEvent;

		/// <summary>
		/// Devices of the first entry in _Types, rebuilt by setcbxDeviceType; the building box, or
		/// the number box for non-unit types, is filled from it.
		/// </summary>
		private List<Equipment> _DevList;

		/// <summary>
		/// The list assigned through DevList; while it is null the devices come from the database.
		/// </summary>
		private List<Equipment> _AssignedDevList;

		public List<Equipment> DevList
		{
			set
			{
				_AssignedDevList = value;
				// Clearing these selections can run their handlers, which drop the old unit,
				// number, Equipment and Person before the list is rebuilt.
				cbxBuliding_RW.SelectedIndex = -1;
				cbxDeviceType.SelectedIndex = -1;
				// setcbxDeviceType filters the assigned list by the first type into _DevList.
				setcbxDeviceType(_Types);
			}
			get
			{
				return _DevList;
			}
		}

		private bool _IsHideName = false;

		public bool IsHideName
		{
			get
			{
				return _IsHideName;
			}
			set
			{
				_IsHideName = value;
				// Applied at once, so changing the property after the control is shown hides or
				// shows the name row.
				ReFlushName();
			}
		}

		private List<Device> _Types = null;

		public SelectOwnerControl()
		{
			InitializeComponent();
			// By default only the Indoor type is offered, and _DevList is built from it straight
			// away.
			_Types = new List<Device>() { new Device() { type = Device.Type.Indoor } };
			setcbxDeviceType(_Types);
		}

		private void ReFlushName()
		{
			if (_IsHideName)
			{
				lblName.Visible = false;
				cbxName.Visible = false;
			}
			else
			{
				lblName.Visible = true;
				cbxName.Visible = true;
			}
		}

		/// <summary>
		/// Rebinds the type box and rebuilds _DevList from the first entry only. With itype 1 the
		/// prefix is "01", so "0103020101" is kept and "0203020101" is dropped. A null or empty
		/// list, or an exception while loading or filtering, leaves _DevList empty and no type
		/// selected.
		/// </summary>
		private void setcbxDeviceType(List<Device> _Types)
		{
			cbxDeviceType.DataSource = _Types;
			cbxDeviceType.DisplayMember = "typeName";
			cbxDeviceType.ValueMember = "type";
			if (_Types != null && _Types.Count > 0)
			{
				cbxDeviceType.SelectedIndex = 0;
				try
				{
					_DevList = (_AssignedDevList ?? new EquipmentSv().GetListIsDev()).Where((Equipment d) => d.EQUIP_NUMBER.StartsWith(_Types[0].itype.ToString("D2"))).ToList();
				}
				catch
				{
					cbxDeviceType.SelectedIndex = -1;
					_DevList = new List<Equipment>();
				}
			}
			else
			{
				cbxDeviceType.SelectedIndex = -1;
				_DevList = new List<Equipment>();
			}
			// The handler is called directly because setting SelectedIndex to its current value
			// raises no event, and any earlier event ran before _DevList was rebuilt.
			cbxDeviceType_SelectedIndexChanged(cbxDeviceType, null);
		}

		/// <summary>
		/// Each SelectedItem assignment runs that box's handler, which fills the next box, so type,
		/// building, unit and number must be matched in this order. A missing match leaves that box
		/// as it was, and the later loops search whatever the earlier handlers left.
		/// </summary>
		public SelectOwnerControl(Equipment equipment)
			: this()
		{
			if (equipment != null)
			{
				foreach (object item in cbxDeviceType.Items)
				{
					// When nothing matches, the selection from the parameterless constructor, the
					// first type, is kept.
					if (equipment.Type == (int)((Device)item).type)
					{
						cbxDeviceType.SelectedItem = item;
						break;
					}
				}
				//触发 cbxDeviceType 选择事件

				Device device = (Device)cbxDeviceType.SelectedItem;
				if (device != null && device.IsUnitDevice())
				{
					foreach (object item in cbxBuliding_RW.Items)
					{
						if (equipment.Build == ((Equipment)item).Build)
						{
							cbxBuliding_RW.SelectedItem = item;
							break;
						}
					}
					foreach (object item in cbxUnit_RW.Items)
					{
						if (equipment.Unit == ((Equipment)item).Unit)
						{
							cbxUnit_RW.SelectedItem = item;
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
			// The resource keys match the labels' Tag values.
			label_DevType_RW.Text = ResxEdit.Lang.ReadResxBystrKey("ManageTool_label30");
			label_BuildingNo_RW.Text = ResxEdit.Lang.ReadResxBystrKey("AlarmDeal_buildnumlabel");
			label_UnitNo_RW.Text = ResxEdit.Lang.ReadResxBystrKey("UnitConfig_Unitnumlabel");
			label_NumNo_RW.Text = ResxEdit.Lang.ReadResxBystrKey("UnitConfig_String24");
		}

		public List<Device> Types
		{
			get
			{
				return _Types;
			}
			set
			{
				this._Types = value;
				setcbxDeviceType(_Types);
			}
		}

		#region Method

		/// <summary>
		/// Filling the building box, or the number box for non-unit types, starts the cascade;
		/// clearing the type clears every lower box and both results.
		/// </summary>
		private void cbxDeviceType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				ComboBox cbx = sender as ComboBox;
				if (cbx.SelectedIndex != -1)
				{	
					Device SelectedDevice = (Device)cbx.SelectedItem;
					if (SelectedDevice.IsUnitDevice())
					{
						cbxBuliding_RW.Enabled = true;
						cbxUnit_RW.Enabled = true;
						cbxBulidingInitMethod(cbxBuliding_RW, _DevList);
					}
					else
					{
						cbxBuliding_RW.DataSource = null;
						cbxUnit_RW.DataSource = null;
						cbxBuliding_RW.Enabled = false;
						cbxUnit_RW.Enabled = false;
						// Devices without building and unit are listed straight from _DevList,
						// shown by Devicename.
						cbxNumInitMethod_Network(cbxNum_RW, ((Device)cbxDeviceType.SelectedItem).itype, _DevList);
					}

				}
				else
				{
					cbxBuliding_RW.DataSource = null;
					cbxBuliding_RW.Tag = null;
					cbxUnit_RW.DataSource = null;
					cbxUnit_RW.Tag = null;
					cbxNum_RW.DataSource = null;
					cbxNum_RW.Tag = null;

					cbxName.DataSource = null;
					Equipment = null;
					Person = null;
				}

			}
			catch
			{
			}
		}

		private void cbxBuliding_RW_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cbxBuliding_RW.SelectedIndex != -1)
				{
					// SelectedValue is the Build of that building's first device. With Build 3,
					// only devices whose characters 2-3 are "03" go on to the unit box.
					var build = ((int)cbxBuliding_RW.SelectedValue).ToString("D2");
					cbxUnitInitMethod(cbxBuliding_RW, cbxUnit_RW, _DevList.Where(d => d.EQUIP_NUMBER.Substring(2, 2).Equals(build)).ToList());
				}
				else
				{
					Equipment = null;
					Person = null;
					cbxUnit_RW.DataSource = null;
					cbxUnit_RW.Tag = null;
				}
			}
			catch
			{
			}
		}

		private void cbxUnit_RW_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// The Tag holds the building's devices set by cbxUnitInitMethod; without it there
				// is nothing to filter.
				List<Equipment> equipment = cbxUnit_RW.Tag as List<Equipment>;
				if (equipment == null)
				    return;
				var cbx = (ComboBox)sender;
				if (cbx.SelectedIndex != -1)
				{
					// With Unit 2, only devices whose characters 4-5 are "02" remain as numbers.
					var unit = ((int)cbx.SelectedValue).ToString("D2");
					cbxNumInitMethod(cbxBuliding_RW, cbxUnit_RW, cbxNum_RW, ((Device)cbxDeviceType.SelectedItem).itype, equipment.Where(d => d.EQUIP_NUMBER.Substring(4, 2).Equals(unit)).ToList());
				}
				else
				{
					cbxNum_RW.DataSource = null;
					cbxNum_RW.Tag = null;
					Equipment = null;
					Person = null;

					cbxNum_RW.DataSource = null;
					cbxNum_RW.Tag = null;
				}
			}
			catch
			{
			}
		}

		private void cbxNum_RW_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				ComboBox cbx = sender as ComboBox;
				if (cbx.SelectedIndex != -1)
				{
					// Equipment is set first because cbxNameInitMethod reads its EQUIP_NUMBER.
					Equipment = (Equipment)cbx.SelectedItem;
					cbxNameInitMethod(cbxBuliding_RW, cbxUnit_RW, cbxNum_RW, cbxName, ((Device)cbxDeviceType.SelectedItem).itype);
					if (SelectNumEvent != null)
					{
						SelectNumEvent(Equipment);
					}
				}
				else
				{
					cbxName.DataSource = null;
					Equipment = null;
					Person = null;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Unlike the other handlers, this one has no try block, so exceptions from
		/// SelectPersonEvent are not caught here.
		/// </summary>
		private void cbxName_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox cbx = sender as ComboBox;
			if (cbx.SelectedIndex != -1)
			{
				Person = (Person)cbx.SelectedItem;
				if (SelectPersonEvent != null)
				{
					SelectPersonEvent(Person);
				}
			}
			else
			{
				Person = null;
			}
		}

		#endregion Method

		#region MyRegion

		/// <summary>
		/// The first device of each building group stands for that building, so each building is
		/// listed once; the full list stays in the Tag.
		/// </summary>
		private static void cbxBulidingInitMethod(ComboBox cbxBuliding, List<Equipment> equipment)
		{
			try
			{
				List<Equipment> buildingSource = new List<Equipment>();
				var buildingGroup = equipment.GroupBy(d => d.EQUIP_NUMBER.Substring(2, 2)); //按栋分组
				foreach (var group in buildingGroup)
				{
					foreach (var item in group)
					{
						buildingSource.Add(item);
						break;
					}
				}
				cbxBuliding.Tag = equipment;
				cbxBuliding.DataSource = buildingSource;
				// The selection is cleared after DisplayMember and ValueMember are set, since setting
				// them selects the first building again. SelectedValue is read as an int Build.
				cbxBuliding.DisplayMember = "Buildname";
				cbxBuliding.ValueMember = "Build";
				cbxBuliding.SelectedIndex = -1;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// 设备类型为联网设备，设置房号
		/// </summary>
		/// <param name="cbxNum"></param>
		/// <param name="type"></param>
		/// <param name="equipment"></param>
		private static void cbxNumInitMethod_Network(ComboBox cbxNum, int type, List<Equipment> equipment)
		{
			cbxNum.Tag = equipment;
			cbxNum.DataSource = equipment;
			cbxNum.DisplayMember = "Devicename";
			cbxNum.ValueMember = "Num";
			cbxNum.SelectedIndex = -1;
		}

		/// <summary>
		/// Grouping by characters 2-5 lists each building-and-unit pair once, represented by its
		/// first device.
		/// </summary>
		private static void cbxUnitInitMethod(ComboBox cbxBuliding, ComboBox cbxUnit, List<Equipment> devlist)
		{
			List<Equipment> unitSource = new List<Equipment>();
			var unitGroup = devlist.GroupBy(d => d.EQUIP_NUMBER.Substring(2, 4)); //按单元分组
			foreach (var group in unitGroup)
			{
				foreach (var item in group)
				{
					unitSource.Add(item);
					break;
				}
			}
			cbxUnit.Tag = devlist;
			cbxUnit.DataSource = unitSource;
			cbxUnit.DisplayMember = "Unitname";
			cbxUnit.ValueMember = "Unit";
			cbxUnit.SelectedIndex = -1;
		}

		/// <summary>
		/// Every device left after the unit filter is listed, shown and keyed by Num.
		/// </summary>
		private static void cbxNumInitMethod(ComboBox cbxBuliding, ComboBox cbxUnit, ComboBox cbxNum, int type, List<Equipment> devlist)
		{
			cbxNum.Tag = devlist;
			cbxNum.DataSource = devlist;
			cbxNum.DisplayMember = "Num";
			cbxNum.ValueMember = "Num";
			cbxNum.SelectedIndex = -1;
		}

		/// <summary>
		/// Requires Equipment to be set, since its EQUIP_NUMBER selects the persons.
		/// </summary>
		private void cbxNameInitMethod(ComboBox cbxBuliding_RW, ComboBox cbxUnit_RW, ComboBox cbxNum_RW, ComboBox cbxName, int type)
		{

			List<Person> personSource = new PersonSv().GetPersonListByEquipment(Equipment.EQUIP_NUMBER);

			cbxName.DataSource = personSource;
			cbxName.DisplayMember = "NAME";
			cbxName.ValueMember = "ID";
			cbxName.SelectedIndex = -1;
		}

		#endregion MyRegion

		public string str_Equipment_like = null;

		/// <summary>
		/// Builds type + building + unit + number with % and _ as wildcards. For an unit type with
		/// itype 1, building 3 chosen and no unit or number, the result is "0103______". With no
		/// type at all it is "%%%%%%____".
		/// </summary>
		public void OKClick()
		{
			string type = "%%", build = "%%", unit = "%%", num = "%%";

			var selectedDevice = cbxDeviceType.SelectedItem as Device;
			if (selectedDevice != null)
			{
				type = selectedDevice.itype.ToString("D2");
				if (!selectedDevice.IsUnitDevice())
				{
					// Non-unit types have no building or unit digits, so those parts are left
					// empty.
					build = "";
					unit = "";
				}
				else
				{
					build = "__";
					unit = "__";
				}
			}
			if (cbxBuliding_RW.SelectedIndex != -1)
				build = ((Equipment)cbxBuliding_RW.SelectedItem).Build.ToString("D2");
			if (cbxUnit_RW.SelectedIndex != -1)
				unit = ((Equipment)cbxUnit_RW.SelectedItem).Unit.ToString("D2");
			// Four underscores stand for any four-digit number, matching the D4 form.
			if (cbxNum_RW.SelectedIndex == -1)
				num = "____";
			else
				num = ((Equipment)cbxNum_RW.SelectedItem).Num.ToString("D4");

			str_Equipment_like = type + build + unit + num;
			// Without a chosen number, Equipment keeps whatever the handlers last set.
			if (cbxNum_RW.SelectedIndex != -1)
			{
				Equipment = (Equipment)cbxNum_RW.SelectedItem;
			}
		}

		/// <summary>
		/// Only Equipment is cleared; Person keeps its value.
		/// </summary>
		public void CancelClick()
		{
			Equipment = null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The type box and its label are created hidden, so the type is set through Types, DevList
		/// or the equipment constructor rather than by the user.
		/// </summary>
		private void InitializeComponent()
		{
			cbxDeviceType = new ComboBox();
			label_NumNo_RW = new Label();
			label_UnitNo_RW = new Label();
			label_BuildingNo_RW = new Label();
			label_DevType_RW = new Label();
			cbxNum_RW = new ComboBox();
			cbxUnit_RW = new ComboBox();
			cbxBuliding_RW = new ComboBox();
			lblName = new Label();
			cbxName = new ComboBox();
			tableLayoutPanel1 = new TableLayoutPanel();
			panel1 = new Panel();
			panel2 = new Panel();
			panel3 = new Panel();
			panel4 = new Panel();
			panel5 = new Panel();
			tableLayoutPanel1.SuspendLayout();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			panel3.SuspendLayout();
			panel4.SuspendLayout();
			panel5.SuspendLayout();
			SuspendLayout();
			// 
			// cbxDeviceType
			// 
			cbxDeviceType.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			cbxDeviceType.Font = new Font("宋体", 10.5F);
			cbxDeviceType.FormattingEnabled = true;
			cbxDeviceType.Location = new Point(3, 3);
			cbxDeviceType.Name = "cbxDeviceType";
			cbxDeviceType.Size = new Size(185, 22);
			cbxDeviceType.TabIndex = 70;
			cbxDeviceType.Visible = false;
			cbxDeviceType.SelectedIndexChanged += cbxDeviceType_SelectedIndexChanged;
			// 
			// label_NumNo_RW
			// 
			label_NumNo_RW.Dock = DockStyle.Fill;
			label_NumNo_RW.Font = new Font("宋体", 10.5F);
			label_NumNo_RW.Location = new Point(3, 90);
			label_NumNo_RW.Name = "label_NumNo_RW";
			label_NumNo_RW.Size = new Size(149, 30);
			label_NumNo_RW.TabIndex = 69;
			label_NumNo_RW.Tag = "UnitConfig_String24";
			label_NumNo_RW.Text = "住户房号:";
			label_NumNo_RW.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label_UnitNo_RW
			// 
			label_UnitNo_RW.Dock = DockStyle.Fill;
			label_UnitNo_RW.Font = new Font("宋体", 10.5F);
			label_UnitNo_RW.Location = new Point(3, 60);
			label_UnitNo_RW.Name = "label_UnitNo_RW";
			label_UnitNo_RW.Size = new Size(149, 30);
			label_UnitNo_RW.TabIndex = 68;
			label_UnitNo_RW.Tag = "UnitConfig_Unitnumlabel";
			label_UnitNo_RW.Text = "单元号:";
			label_UnitNo_RW.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label_BuildingNo_RW
			// 
			label_BuildingNo_RW.Dock = DockStyle.Fill;
			label_BuildingNo_RW.Font = new Font("宋体", 10.5F);
			label_BuildingNo_RW.Location = new Point(3, 30);
			label_BuildingNo_RW.Name = "label_BuildingNo_RW";
			label_BuildingNo_RW.Size = new Size(149, 30);
			label_BuildingNo_RW.TabIndex = 67;
			label_BuildingNo_RW.Tag = "AlarmDeal_buildnumlabel";
			label_BuildingNo_RW.Text = "栋号:";
			label_BuildingNo_RW.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label_DevType_RW
			// 
			label_DevType_RW.Dock = DockStyle.Fill;
			label_DevType_RW.Font = new Font("宋体", 10.5F);
			label_DevType_RW.Location = new Point(3, 0);
			label_DevType_RW.Name = "label_DevType_RW";
			label_DevType_RW.Size = new Size(149, 30);
			label_DevType_RW.TabIndex = 63;
			label_DevType_RW.Tag = "ManageTool_label30";
			label_DevType_RW.Text = "设备类型:";
			label_DevType_RW.TextAlign = ContentAlignment.MiddleRight;
			label_DevType_RW.Visible = false;
			// 
			// cbxNum_RW
			// 
			cbxNum_RW.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			cbxNum_RW.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			cbxNum_RW.FormattingEnabled = true;
			cbxNum_RW.Location = new Point(3, 3);
			cbxNum_RW.Name = "cbxNum_RW";
			cbxNum_RW.Size = new Size(185, 22);
			cbxNum_RW.TabIndex = 66;
			cbxNum_RW.SelectedIndexChanged += cbxNum_RW_SelectedIndexChanged;
			// 
			// cbxUnit_RW
			// 
			cbxUnit_RW.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			cbxUnit_RW.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			cbxUnit_RW.FormattingEnabled = true;
			cbxUnit_RW.Location = new Point(3, 2);
			cbxUnit_RW.Name = "cbxUnit_RW";
			cbxUnit_RW.Size = new Size(185, 22);
			cbxUnit_RW.TabIndex = 65;
			cbxUnit_RW.SelectedIndexChanged += cbxUnit_RW_SelectedIndexChanged;
			// 
			// cbxBuliding_RW
			// 
			cbxBuliding_RW.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			cbxBuliding_RW.Font = new Font("宋体", 10.5F);
			cbxBuliding_RW.FormattingEnabled = true;
			cbxBuliding_RW.Location = new Point(3, 3);
			cbxBuliding_RW.Name = "cbxBuliding_RW";
			cbxBuliding_RW.Size = new Size(185, 22);
			cbxBuliding_RW.TabIndex = 64;
			cbxBuliding_RW.SelectedIndexChanged += cbxBuliding_RW_SelectedIndexChanged;
			// 
			// lblName
			// 
			lblName.Dock = DockStyle.Fill;
			lblName.Font = new Font("宋体", 10.5F);
			lblName.Location = new Point(3, 120);
			lblName.Name = "lblName";
			lblName.Size = new Size(149, 32);
			lblName.TabIndex = 72;
			lblName.Tag = "UserManage_label9";
			lblName.Text = "姓名:";
			lblName.TextAlign = ContentAlignment.MiddleRight;
			// 
			// cbxName
			// 
			cbxName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			cbxName.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			cbxName.FormattingEnabled = true;
			cbxName.Location = new Point(3, 5);
			cbxName.Name = "cbxName";
			cbxName.Size = new Size(185, 22);
			cbxName.TabIndex = 71;
			cbxName.SelectedIndexChanged += cbxName_SelectedIndexChanged;
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.ColumnCount = 2;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
			tableLayoutPanel1.Controls.Add(panel1, 1, 1);
			tableLayoutPanel1.Controls.Add(lblName, 0, 4);
			tableLayoutPanel1.Controls.Add(panel2, 1, 0);
			tableLayoutPanel1.Controls.Add(panel3, 1, 2);
			tableLayoutPanel1.Controls.Add(panel4, 1, 3);
			tableLayoutPanel1.Controls.Add(label_NumNo_RW, 0, 3);
			tableLayoutPanel1.Controls.Add(panel5, 1, 4);
			tableLayoutPanel1.Controls.Add(label_UnitNo_RW, 0, 2);
			tableLayoutPanel1.Controls.Add(label_DevType_RW, 0, 0);
			tableLayoutPanel1.Controls.Add(label_BuildingNo_RW, 0, 1);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Location = new Point(0, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 5;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tableLayoutPanel1.Size = new Size(346, 152);
			tableLayoutPanel1.TabIndex = 73;
			// 
			// panel1
			// 
			panel1.Controls.Add(cbxBuliding_RW);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new Point(155, 30);
			panel1.Margin = new Padding(0);
			panel1.Name = "panel1";
			panel1.Size = new Size(191, 30);
			panel1.TabIndex = 71;
			// 
			// panel2
			// 
			panel2.Controls.Add(cbxDeviceType);
			panel2.Dock = DockStyle.Fill;
			panel2.Location = new Point(155, 0);
			panel2.Margin = new Padding(0);
			panel2.Name = "panel2";
			panel2.Size = new Size(191, 30);
			panel2.TabIndex = 72;
			// 
			// panel3
			// 
			panel3.Controls.Add(cbxUnit_RW);
			panel3.Dock = DockStyle.Fill;
			panel3.Location = new Point(155, 60);
			panel3.Margin = new Padding(0);
			panel3.Name = "panel3";
			panel3.Size = new Size(191, 30);
			panel3.TabIndex = 73;
			// 
			// panel4
			// 
			panel4.Controls.Add(cbxNum_RW);
			panel4.Dock = DockStyle.Fill;
			panel4.Location = new Point(155, 90);
			panel4.Margin = new Padding(0);
			panel4.Name = "panel4";
			panel4.Size = new Size(191, 30);
			panel4.TabIndex = 74;
			// 
			// panel5
			// 
			panel5.Controls.Add(cbxName);
			panel5.Dock = DockStyle.Fill;
			panel5.Location = new Point(155, 120);
			panel5.Margin = new Padding(0);
			panel5.Name = "panel5";
			panel5.Size = new Size(191, 32);
			panel5.TabIndex = 75;
			// 
			// SelectOwnerControl
			// 
			AutoScaleDimensions = new SizeF(6F, 12F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tableLayoutPanel1);
			Name = "SelectOwnerControl";
			Size = new Size(346, 152);
			tableLayoutPanel1.ResumeLayout(false);
			panel1.ResumeLayout(false);
			panel2.ResumeLayout(false);
			panel3.ResumeLayout(false);
			panel4.ResumeLayout(false);
			panel5.ResumeLayout(false);
			ResumeLayout(false);
		}

		/// <summary>
		/// The chosen device and person for the caller to read; the handlers set both back to null
		/// when a box above them loses its selection.
		/// </summary>
		public Equipment Equipment = null;
		public Person Person = null;
		private IContainer components = null;
		private ComboBox cbxDeviceType;
		private Label label_NumNo_RW;
		private Label label_UnitNo_RW;
		private Label label_BuildingNo_RW;
		private Label label_DevType_RW;
		private ComboBox cbxNum_RW;
		private ComboBox cbxUnit_RW;
		private ComboBox cbxBuliding_RW;
		private Label lblName;
		private ComboBox cbxName;
		private TableLayoutPanel tableLayoutPanel1;
		private Panel panel1;
		private Panel panel2;
		private Panel panel3;
		private Panel panel4;
		private Panel panel5;
	}
}
