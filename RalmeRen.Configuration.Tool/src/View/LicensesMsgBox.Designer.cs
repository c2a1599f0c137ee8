namespace RalmeRen.Configuration.Tool.View
{
    partial class LicensesMsgBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel_licenses = new System.Windows.Forms.TableLayoutPanel();
            this.label_unmanaged_exports_link = new System.Windows.Forms.LinkLabel();
            this.label_ninject_link = new System.Windows.Forms.LinkLabel();
            this.label_log4net_link = new System.Windows.Forms.LinkLabel();
            this.label_Library = new System.Windows.Forms.Label();
            this.label_Version = new System.Windows.Forms.Label();
            this.label_License = new System.Windows.Forms.Label();
            this.label_log4net = new System.Windows.Forms.Label();
            this.label_log4net_version = new System.Windows.Forms.Label();
            this.label_log4net_license = new System.Windows.Forms.Label();
            this.label_ninject = new System.Windows.Forms.Label();
            this.label_ninject_version = new System.Windows.Forms.Label();
            this.label_ninject_license = new System.Windows.Forms.Label();
            this.label_unmanaged_exports = new System.Windows.Forms.Label();
            this.label_unmanaged_exports_version = new System.Windows.Forms.Label();
            this.label_unmanaged_exports_license = new System.Windows.Forms.Label();
            this.tableLayoutPanel_licenses.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_licenses
            // 
            this.tableLayoutPanel_licenses.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel_licenses.ColumnCount = 4;
            this.tableLayoutPanel_licenses.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.30136F));
            this.tableLayoutPanel_licenses.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.40876F));
            this.tableLayoutPanel_licenses.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.75286F));
            this.tableLayoutPanel_licenses.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.53702F));
            this.tableLayoutPanel_licenses.Controls.Add(this.label_unmanaged_exports_link, 3, 3);
            this.tableLayoutPanel_licenses.Controls.Add(this.label_ninject_link, 3, 2);
            this.tableLayoutPanel_licenses.Controls.Add(this.label_log4net_link, 3, 1);
            this.tableLayoutPanel_licenses.Controls.Add(this.label_Library, 0, 0);
            this.tableLayoutPanel_licenses.Controls.Add(this.label_Version, 1, 0);
            this.tableLayoutPanel_licenses.Controls.Add(this.label_License, 2, 0);
            this.tableLayoutPanel_licenses.Controls.Add(this.label_log4net, 0, 1);
            this.tableLayoutPanel_licenses.Controls.Add(this.label_log4net_version, 1, 1);
            this.tableLayoutPanel_licenses.Controls.Add(this.label_log4net_license, 2, 1);
            this.tableLayoutPanel_licenses.Controls.Add(this.label_ninject, 0, 2);
            this.tableLayoutPanel_licenses.Controls.Add(this.label_ninject_version, 1, 2);
            this.tableLayoutPanel_licenses.Controls.Add(this.label_ninject_license, 2, 2);
            this.tableLayoutPanel_licenses.Controls.Add(this.label_unmanaged_exports, 0, 3);
            this.tableLayoutPanel_licenses.Controls.Add(this.label_unmanaged_exports_version, 1, 3);
            this.tableLayoutPanel_licenses.Controls.Add(this.label_unmanaged_exports_license, 2, 3);
            this.tableLayoutPanel_licenses.Location = new System.Drawing.Point(39, 31);
            this.tableLayoutPanel_licenses.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel_licenses.Name = "tableLayoutPanel_licenses";
            this.tableLayoutPanel_licenses.RowCount = 4;
            this.tableLayoutPanel_licenses.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_licenses.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel_licenses.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel_licenses.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel_licenses.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel_licenses.Size = new System.Drawing.Size(719, 93);
            this.tableLayoutPanel_licenses.TabIndex = 0;
            this.tableLayoutPanel_licenses.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanel_Licenses_CellPaint);
            // 
            // label_unmanaged_exports_link
            // 
            this.label_unmanaged_exports_link.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_unmanaged_exports_link.AutoSize = true;
            this.label_unmanaged_exports_link.Location = new System.Drawing.Point(627, 67);
            this.label_unmanaged_exports_link.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_unmanaged_exports_link.Name = "label_unmanaged_exports_link";
            this.label_unmanaged_exports_link.Size = new System.Drawing.Size(70, 13);
            this.label_unmanaged_exports_link.TabIndex = 22;
            this.label_unmanaged_exports_link.TabStop = true;
            this.label_unmanaged_exports_link.Text = "View License";
            this.label_unmanaged_exports_link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_unmanaged_exports_LinkClicked);
            // 
            // label_ninject_link
            // 
            this.label_ninject_link.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_ninject_link.AutoSize = true;
            this.label_ninject_link.Location = new System.Drawing.Point(627, 40);
            this.label_ninject_link.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ninject_link.Name = "label_ninject_link";
            this.label_ninject_link.Size = new System.Drawing.Size(70, 13);
            this.label_ninject_link.TabIndex = 21;
            this.label_ninject_link.TabStop = true;
            this.label_ninject_link.Text = "View License";
            this.label_ninject_link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ninject_LinkClicked);
            // 
            // label_log4net_link
            // 
            this.label_log4net_link.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_log4net_link.AutoSize = true;
            this.label_log4net_link.Location = new System.Drawing.Point(627, 23);
            this.label_log4net_link.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_log4net_link.Name = "label_log4net_link";
            this.label_log4net_link.Size = new System.Drawing.Size(70, 13);
            this.label_log4net_link.TabIndex = 20;
            this.label_log4net_link.TabStop = true;
            this.label_log4net_link.Text = "View License";
            this.label_log4net_link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_log4net_LinkClicked);
            // 
            // label_Library
            // 
            this.label_Library.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_Library.AutoSize = true;
            this.label_Library.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label_Library.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Library.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label_Library.Location = new System.Drawing.Point(76, 2);
            this.label_Library.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Library.Name = "label_Library";
            this.label_Library.Size = new System.Drawing.Size(59, 17);
            this.label_Library.TabIndex = 0;
            this.label_Library.Text = "Library";
            // 
            // label_Version
            // 
            this.label_Version.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_Version.AutoSize = true;
            this.label_Version.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label_Version.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Version.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label_Version.Location = new System.Drawing.Point(223, 2);
            this.label_Version.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Version.Name = "label_Version";
            this.label_Version.Size = new System.Drawing.Size(63, 17);
            this.label_Version.TabIndex = 1;
            this.label_Version.Text = "Version";
            // 
            // label_License
            // 
            this.label_License.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_License.AutoSize = true;
            this.label_License.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label_License.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_License.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label_License.Location = new System.Drawing.Point(420, 2);
            this.label_License.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_License.Name = "label_License";
            this.label_License.Size = new System.Drawing.Size(64, 17);
            this.label_License.TabIndex = 2;
            this.label_License.Text = "License";
            // 
            // label_log4net
            // 
            this.label_log4net.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_log4net.AutoSize = true;
            this.label_log4net.Location = new System.Drawing.Point(3, 23);
            this.label_log4net.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_log4net.Name = "label_log4net";
            this.label_log4net.Size = new System.Drawing.Size(42, 13);
            this.label_log4net.TabIndex = 6;
            this.label_log4net.Text = "log4net";
            // 
            // label_log4net_version
            // 
            this.label_log4net_version.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_log4net_version.AutoSize = true;
            this.label_log4net_version.Location = new System.Drawing.Point(239, 23);
            this.label_log4net_version.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_log4net_version.Name = "label_log4net_version";
            this.label_log4net_version.Size = new System.Drawing.Size(31, 13);
            this.label_log4net_version.TabIndex = 7;
            this.label_log4net_version.Text = "2.0.8";
            // 
            // label_log4net_license
            // 
            this.label_log4net_license.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_log4net_license.AutoSize = true;
            this.label_log4net_license.Location = new System.Drawing.Point(302, 23);
            this.label_log4net_license.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_log4net_license.Name = "label_log4net_license";
            this.label_log4net_license.Size = new System.Drawing.Size(102, 13);
            this.label_log4net_license.TabIndex = 8;
            this.label_log4net_license.Text = "Apache License 2.0";
            // 
            // label_ninject
            // 
            this.label_ninject.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ninject.AutoSize = true;
            this.label_ninject.Location = new System.Drawing.Point(3, 40);
            this.label_ninject.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ninject.Name = "label_ninject";
            this.label_ninject.Size = new System.Drawing.Size(40, 13);
            this.label_ninject.TabIndex = 9;
            this.label_ninject.Text = "Ninject";
            // 
            // label_ninject_version
            // 
            this.label_ninject_version.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_ninject_version.AutoSize = true;
            this.label_ninject_version.Location = new System.Drawing.Point(239, 40);
            this.label_ninject_version.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ninject_version.Name = "label_ninject_version";
            this.label_ninject_version.Size = new System.Drawing.Size(31, 13);
            this.label_ninject_version.TabIndex = 10;
            this.label_ninject_version.Text = "3.3.4";
            // 
            // label_ninject_license
            // 
            this.label_ninject_license.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_ninject_license.AutoSize = true;
            this.label_ninject_license.Location = new System.Drawing.Point(302, 40);
            this.label_ninject_license.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_ninject_license.Name = "label_ninject_license";
            this.label_ninject_license.Size = new System.Drawing.Size(62, 13);
            this.label_ninject_license.TabIndex = 11;
            this.label_ninject_license.Text = "Apache 2.0";
            // 
            // label_unmanaged_exports
            // 
            this.label_unmanaged_exports.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_unmanaged_exports.AutoSize = true;
            this.label_unmanaged_exports.Location = new System.Drawing.Point(3, 67);
            this.label_unmanaged_exports.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_unmanaged_exports.Name = "label_unmanaged_exports";
            this.label_unmanaged_exports.Size = new System.Drawing.Size(192, 13);
            this.label_unmanaged_exports.TabIndex = 12;
            this.label_unmanaged_exports.Text = "Unmanaged Exports (DllExport for .Net)";
            // 
            // label_unmanaged_exports_version
            // 
            this.label_unmanaged_exports_version.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_unmanaged_exports_version.AutoSize = true;
            this.label_unmanaged_exports_version.Location = new System.Drawing.Point(239, 67);
            this.label_unmanaged_exports_version.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_unmanaged_exports_version.Name = "label_unmanaged_exports_version";
            this.label_unmanaged_exports_version.Size = new System.Drawing.Size(31, 13);
            this.label_unmanaged_exports_version.TabIndex = 13;
            this.label_unmanaged_exports_version.Text = "1.2.6";
            // 
            // label_unmanaged_exports_license
            // 
            this.label_unmanaged_exports_license.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_unmanaged_exports_license.AutoSize = true;
            this.label_unmanaged_exports_license.Location = new System.Drawing.Point(302, 67);
            this.label_unmanaged_exports_license.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_unmanaged_exports_license.Name = "label_unmanaged_exports_license";
            this.label_unmanaged_exports_license.Size = new System.Drawing.Size(88, 13);
            this.label_unmanaged_exports_license.TabIndex = 14;
            this.label_unmanaged_exports_license.Text = "The MIT License";
            // 
            // LicensesMsgBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(790, 145);
            this.Controls.Add(this.tableLayoutPanel_licenses);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicensesMsgBox";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Licenses";
            this.tableLayoutPanel_licenses.ResumeLayout(false);
            this.tableLayoutPanel_licenses.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_licenses;
        private System.Windows.Forms.Label label_Library;
        private System.Windows.Forms.Label label_Version;
        private System.Windows.Forms.Label label_License;
        private System.Windows.Forms.Label label_log4net;
        private System.Windows.Forms.Label label_log4net_version;
        private System.Windows.Forms.Label label_log4net_license;
        private System.Windows.Forms.Label label_ninject;
        private System.Windows.Forms.Label label_ninject_version;
        private System.Windows.Forms.Label label_ninject_license;
        private System.Windows.Forms.Label label_unmanaged_exports_version;
        private System.Windows.Forms.Label label_unmanaged_exports_license;
        private System.Windows.Forms.LinkLabel label_unmanaged_exports_link;
        private System.Windows.Forms.LinkLabel label_ninject_link;
        private System.Windows.Forms.LinkLabel label_log4net_link;
        private System.Windows.Forms.Label label_unmanaged_exports;
    }
}
