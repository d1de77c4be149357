namespace ManagerCenter.Common
{
    partial class SelectDevControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.cbxDeviceType = new System.Windows.Forms.ComboBox();
            this.label_NumNo_RW = new System.Windows.Forms.Label();
            this.label_UnitNo_RW = new System.Windows.Forms.Label();
            this.label_BuildingNo_RW = new System.Windows.Forms.Label();
            this.label_DevType_RW = new System.Windows.Forms.Label();
            this.cbxNum_RW = new System.Windows.Forms.ComboBox();
            this.cbxUnit_RW = new System.Windows.Forms.ComboBox();
            this.cbxBuliding_RW = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxDeviceType
            // 
            this.cbxDeviceType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxDeviceType.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cbxDeviceType.FormattingEnabled = true;
            this.cbxDeviceType.Location = new System.Drawing.Point(1, 0);
            this.cbxDeviceType.Name = "cbxDeviceType";
            this.cbxDeviceType.Size = new System.Drawing.Size(161, 22);
            this.cbxDeviceType.TabIndex = 70;
            this.cbxDeviceType.SelectedIndexChanged += new System.EventHandler(this.cbxDeviceType_SelectedIndexChanged);
            // 
            // label_NumNo_RW
            // 
            this.label_NumNo_RW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_NumNo_RW.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label_NumNo_RW.Location = new System.Drawing.Point(3, 96);
            this.label_NumNo_RW.Name = "label_NumNo_RW";
            this.label_NumNo_RW.Size = new System.Drawing.Size(130, 34);
            this.label_NumNo_RW.TabIndex = 69;
            this.label_NumNo_RW.Tag = "CardList_label5";
            this.label_NumNo_RW.Text = "设备编号:";
            this.label_NumNo_RW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_UnitNo_RW
            // 
            this.label_UnitNo_RW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_UnitNo_RW.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label_UnitNo_RW.Location = new System.Drawing.Point(3, 64);
            this.label_UnitNo_RW.Name = "label_UnitNo_RW";
            this.label_UnitNo_RW.Size = new System.Drawing.Size(130, 32);
            this.label_UnitNo_RW.TabIndex = 68;
            this.label_UnitNo_RW.Tag = "UnitConfig_Unitnumlabel";
            this.label_UnitNo_RW.Text = "单元号:";
            this.label_UnitNo_RW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_BuildingNo_RW
            // 
            this.label_BuildingNo_RW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_BuildingNo_RW.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label_BuildingNo_RW.Location = new System.Drawing.Point(3, 32);
            this.label_BuildingNo_RW.Name = "label_BuildingNo_RW";
            this.label_BuildingNo_RW.Size = new System.Drawing.Size(130, 32);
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
            this.label_DevType_RW.Size = new System.Drawing.Size(130, 32);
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
            this.cbxNum_RW.Location = new System.Drawing.Point(1, 1);
            this.cbxNum_RW.Name = "cbxNum_RW";
            this.cbxNum_RW.Size = new System.Drawing.Size(161, 22);
            this.cbxNum_RW.TabIndex = 66;
            this.cbxNum_RW.SelectedIndexChanged += new System.EventHandler(this.cbxNum_RW_SelectedIndexChanged);
            // 
            // cbxUnit_RW
            // 
            this.cbxUnit_RW.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxUnit_RW.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxUnit_RW.FormattingEnabled = true;
            this.cbxUnit_RW.Location = new System.Drawing.Point(1, 2);
            this.cbxUnit_RW.Name = "cbxUnit_RW";
            this.cbxUnit_RW.Size = new System.Drawing.Size(161, 22);
            this.cbxUnit_RW.TabIndex = 65;
            this.cbxUnit_RW.SelectedIndexChanged += new System.EventHandler(this.cbxUnit_RW_SelectedIndexChanged);
            // 
            // cbxBuliding_RW
            // 
            this.cbxBuliding_RW.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxBuliding_RW.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cbxBuliding_RW.FormattingEnabled = true;
            this.cbxBuliding_RW.Location = new System.Drawing.Point(1, 2);
            this.cbxBuliding_RW.Name = "cbxBuliding_RW";
            this.cbxBuliding_RW.Size = new System.Drawing.Size(161, 22);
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
            this.tableLayoutPanel1.Controls.Add(this.label_NumNo_RW, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_UnitNo_RW, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(303, 130);
            this.tableLayoutPanel1.TabIndex = 71;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbxDeviceType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(139, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(161, 26);
            this.panel1.TabIndex = 70;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbxBuliding_RW);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(139, 35);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(161, 26);
            this.panel2.TabIndex = 71;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cbxUnit_RW);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(139, 67);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(161, 26);
            this.panel3.TabIndex = 72;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cbxNum_RW);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(139, 99);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(161, 28);
            this.panel4.TabIndex = 73;
            // 
            // SelectDevControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SelectDevControl";
            this.Size = new System.Drawing.Size(303, 130);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cbxDeviceType;
        private System.Windows.Forms.Label label_NumNo_RW;
        private System.Windows.Forms.Label label_UnitNo_RW;
        private System.Windows.Forms.Label label_BuildingNo_RW;
        private System.Windows.Forms.Label label_DevType_RW;
        private System.Windows.Forms.ComboBox cbxNum_RW;
        private System.Windows.Forms.ComboBox cbxUnit_RW;
        private System.Windows.Forms.ComboBox cbxBuliding_RW;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
    }
}
