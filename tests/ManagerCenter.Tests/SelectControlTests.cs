/*
 * Drives the selection user controls against seeded equipment and person rows, reaching their
 * private combo boxes and labels by reflection. A ten-digit equipment number splits into type,
 * building, unit and room; for example, 0281020002 is type 02, building 81, unit 2, number 2.
 * Six-digit numbers such as 018107 use no building or unit boxes. Tests pick items to follow the
 * cascades, then call OKClick to read the like pattern, with an underscore for each unchosen
 * digit, and the selected Equipment. CancelClick clears the selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ManagerCenter.Common;
using ManagerCenter.Data;
using Xunit;

namespace ManagerCenter.Tests
{
    /// <summary>Equipment and person rows for the selection controls (buildings 81 and 82).</summary>
    public class SelectControlTests : IDisposable
    {
        public SelectControlTests()
        {
            // Calling Dispose first removes rows left by a run that skipped cleanup, so the
            // inserts do not duplicate them.
            Dispose();
            Mivitix.Data.MySQL.OperateMySql("INSERT INTO equipment VALUES ('0281010001'),('0281020002'),('0282010003'),('018107'),"
                + "('0381010101'),('0381010102'),('0382010201'),('0481010011'),('058112')");
            // All three residents are on 03 numbers in building 81, unit 1: two in room 101 and
            // one in room 102.
            Mivitix.Data.MySQL.OperateMySql("INSERT INTO person (NAME, EQUIPMENT) VALUES ('张三','0381010101'),('李四','0381010101'),('王五','0381010102')");
        }

        public void Dispose()
        {
            Mivitix.Data.MySQL.OperateMySql("DELETE FROM equipment WHERE EQUIP_NUMBER IN ('0281010001','0281020002','0282010003','018107',"
                + "'0381010101','0381010102','0382010201','0481010011','058112')");
            Mivitix.Data.MySQL.OperateMySql("DELETE FROM person WHERE EQUIPMENT LIKE '0381%'");
        }

        static T Get<T>(object control, string name)
        {
            // Reads a private instance field by name; if no field has that name, GetField gives
            // null and this line throws NullReferenceException.
            return (T)control.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
        }

        static ComboBox Box(object control, string name)
        {
            return Get<ComboBox>(control, name);
        }

        static void Pick<T>(ComboBox box, Func<T, bool> match)
        {
            // Setting SelectedItem raises the box's selection change, and that runs the control's
            // cascade into the next box.
            box.SelectedItem = box.Items.Cast<object>().First(o => match((T)o));
        }

        static List<string> Numbers(ComboBox box)
        {
            return box.Items.Cast<Equipment>().Select(e => e.EQUIP_NUMBER).ToList();
        }

        [Fact]
        public void SelectDevControlCascadesAndBuildsTheLikePattern()
        {
            SelectDevControl c = new SelectDevControl();
            ComboBox type = Box(c, "cbxDeviceType"), build = Box(c, "cbxBuliding_RW"), unit = Box(c, "cbxUnit_RW"), num = Box(c, "cbxNum_RW");
            // Two types are offered. The first starts selected with the building box disabled, so
            // the number box lists the six-digit 018107.
            Assert.Equal(new[] { "管理主机", "门口主机" }, type.Items.Cast<Device>().Select(d => d.typeName));
            Assert.False(build.Enabled);
            Assert.Contains("018107", Numbers(num));
            // With no number picked, OK gives 01 plus four underscores and no Equipment.
            c.OKClick();
            Assert.Equal("01____", c.str_Equipment_like);
            Assert.Null(c.Equipment);
            Pick<Equipment>(num, e => e.EQUIP_NUMBER == "018107");
            c.OKClick();
            Assert.Equal("018107", c.str_Equipment_like);

            // The second type enables the building box and fills it from the 02 numbers.
            Pick<Device>(type, d => d.type == Device.Type.门口主机);
            Assert.True(build.Enabled);
            Assert.Contains("81栋", build.Items.Cast<Equipment>().Select(e => e.Buildname));
            Pick<Equipment>(build, e => e.Build == 81);
            // Units 1 and 2 come from 0281010001 and 0281020002; 0282010003 belongs to building
            // 82.
            Assert.Equal(new[] { 1, 2 }, unit.Items.Cast<Equipment>().Select(e => e.Unit));
            // With only building 81 chosen, the pattern widens to 0281 plus six underscores.
            // Equipment stays at the earlier 018107 because no number was picked.
            c.OKClick();
            Assert.Equal("0281______", c.str_Equipment_like);
            Assert.Equal("018107", c.Equipment.EQUIP_NUMBER);
            Pick<Equipment>(unit, e => e.Unit == 2);
            Assert.Equal(new[] { "0281020002" }, Numbers(num));
            Pick<Equipment>(num, e => e.Num == 2);
            c.OKClick();
            Assert.Equal("0281020002", c.str_Equipment_like);
            // Devicename is composed from the building, unit and number of 0281020002.
            Assert.Equal("81栋2单元2号", c.Equipment.Devicename);
            c.CancelClick();
            Assert.Null(c.Equipment);
        }

        [Fact]
        public void SelectDevControlPreselectsTheGivenEquipment()
        {
            // A given Equipment preselects its type and unit from the number alone.
            SelectDevControl c = new SelectDevControl(new Equipment { EQUIP_NUMBER = "0281020002" });
            Assert.Equal(Device.Type.门口主机, ((Device)Box(c, "cbxDeviceType").SelectedItem).type);
            Assert.Equal(2, ((Equipment)Box(c, "cbxUnit_RW").SelectedItem).Unit);
            c.OKClick();
            Assert.Equal("0281020002", c.Equipment.EQUIP_NUMBER);
        }

        [Fact]
        public void MergeListsBuildingUnitsAndBuildsThePattern()
        {
            SelectDevControl_Merge c = new SelectDevControl_Merge();
            ComboBox type = Box(c, "cbxDeviceType"), build = Box(c, "cbxBuliding_RW"), num = Box(c, "cbxNum_RW");
            // This control starts on a third type, and one box holds building and unit together.
            Assert.Equal(Device.Type.密码模式, ((Device)type.SelectedItem).type);
            Assert.Contains("81栋2单元", build.Items.Cast<Equipment>().Select(e => e.BUName));
            c.OKClick();
            // With nothing picked, the pattern is 04 plus eight underscores, ten characters in
            // all.
            Assert.Equal("04________", c.str_Equipment_like);
            Pick<Equipment>(build, e => e.BUName == "81栋1单元");
            Assert.Equal(new[] { "0481010011" }, Numbers(num));
            Pick<Equipment>(num, e => e.Num == 11);
            c.OKClick();
            Assert.Equal("0481010011", c.str_Equipment_like);
            // A six-digit type disables the building box, and its pattern becomes 05 plus four
            // underscores.
            Pick<Device>(type, d => d.type == Device.Type.窄带机);
            Assert.False(build.Enabled);
            Assert.Contains("058112", Numbers(num));
            c.OKClick();
            Assert.Equal("05____", c.str_Equipment_like);
            c.CancelClick();
            Assert.Null(c.Equipment);

            SelectDevControl_Merge pre = new SelectDevControl_Merge(new Equipment { EQUIP_NUMBER = "0481010011" });
            pre.OKClick();
            Assert.Equal("0481010011", pre.Equipment.EQUIP_NUMBER);
        }

        [Fact]
        public void SelectOwnerControlRaisesItsEventsAndFindsResidents()
        {
            SelectOwnerControl c = new SelectOwnerControl();
            ComboBox build = Box(c, "cbxBuliding_RW"), unit = Box(c, "cbxUnit_RW"), num = Box(c, "cbxNum_RW"), name = Box(c, "cbxName");
            Equipment numEvent = null;
            Person personEvent = null;
            // Both handlers return true. SelectNumEvent fires on a number pick and
            // SelectPersonEvent on a name pick.
            c.SelectNumEvent += e => { numEvent = e; return true; };
            c.SelectPersonEvent += p => { personEvent = p; return true; };
            Assert.Equal(-1, build.SelectedIndex);
            Pick<Equipment>(build, e => e.Build == 81);
            // Only unit 1 is offered, because every 03 number in building 81 is in unit 1.
            Assert.Equal(new[] { 1 }, unit.Items.Cast<Equipment>().Select(e => e.Unit));
            Pick<Equipment>(unit, e => e.Unit == 1);
            Assert.Equal(new[] { "0381010101", "0381010102" }, Numbers(num));
            c.OKClick();
            Assert.Equal("038101____", c.str_Equipment_like);
            Pick<Equipment>(num, e => e.Num == 101);
            Assert.Equal("0381010101", numEvent.EQUIP_NUMBER);
            // Picking room 101 loads only its residents into the name box; the resident of
            // 0381010102 is not listed.
            Assert.Equal(new[] { "张三", "李四" }, name.Items.Cast<Person>().Select(p => p.NAME));
            Pick<Person>(name, p => p.NAME == "李四");
            Assert.Equal("李四", personEvent.NAME);
            Assert.Same(personEvent, c.Person);
            c.OKClick();
            Assert.Equal("0381010101", c.str_Equipment_like);
            c.CancelClick();
            Assert.Null(c.Equipment);

            SelectOwnerControl pre = new SelectOwnerControl(new Equipment { EQUIP_NUMBER = "0381010102" });
            // Preselecting by number fills Equipment at once, without OKClick, and lists only that
            // room's resident.
            Assert.Equal("0381010102", pre.Equipment.EQUIP_NUMBER);
            Assert.Equal(new[] { "王五" }, Box(pre, "cbxName").Items.Cast<Person>().Select(p => p.NAME));
        }

        [Fact]
        public void SelectOwnerControlFiltersAnAssignedListAndOutlivesAFailedLookup()
        {
            SelectOwnerControl c = new SelectOwnerControl();
            // Assigning DevList keeps only the 03-type entry, so building 99 comes from that kept
            // entry.
            c.DevList = new List<Equipment> { new Equipment { EQUIP_NUMBER = "0399010001" }, new Equipment { EQUIP_NUMBER = "0299010002" } };
            Assert.Equal(new[] { "0399010001" }, c.DevList.Select(e => e.EQUIP_NUMBER));
            Assert.Equal(new[] { 99 }, Box(c, "cbxBuliding_RW").Items.Cast<Equipment>().Select(e => e.Build));

            string con = Mivitix.Data.MySQL.StrSqlCon;
            // StrSqlCon is static, so it is swapped to port 1 to make the lookup fail and restored
            // in finally. This only takes effect when the string contains Port=3306. The control
            // must survive the failure with Equipment left null.
            Mivitix.Data.MySQL.StrSqlCon = con.Replace("Port=3306", "Port=1");
            try
            {
                SelectOwnerControl failed = new SelectOwnerControl(new Equipment { EQUIP_NUMBER = "0281010001" });
                Assert.Null(failed.Equipment);
            }
            finally
            {
                Mivitix.Data.MySQL.StrSqlCon = con;
            }
        }

        [Fact]
        public void IsHideNameAndResourceLabels()
        {
            Form form = new Form();
            SelectOwnerControl owner = new SelectOwnerControl();
            SelectDevControl dev = new SelectDevControl();
            form.Controls.Add(owner);
            form.Controls.Add(dev);
            // The form is shown because Visible reads false on any control that was never shown,
            // whatever its own setting.
            form.Show();
            owner.IsHideName = true;
            Assert.False(Get<Label>(owner, "lblName").Visible);
            Assert.False(Get<ComboBox>(owner, "cbxName").Visible);
            owner.IsHideName = false;
            Assert.True(Get<Label>(owner, "lblName").Visible);
            // The labels are blanked first, so the asserts show that SetResourceCulture itself
            // writes the texts.
            Get<Label>(owner, "label_NumNo_RW").Text = "";
            Get<Label>(dev, "label_NumNo_RW").Text = "";
            owner.SetResourceCulture();
            dev.SetResourceCulture();
            Assert.Equal("住户房号:", Get<Label>(owner, "label_NumNo_RW").Text);
            Assert.Equal("设备编号:", Get<Label>(dev, "label_NumNo_RW").Text);
            Assert.Equal("栋号:", Get<Label>(dev, "label_BuildingNo_RW").Text);
            form.Close();
        }
    }
}
