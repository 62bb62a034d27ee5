namespace RenraVik
{
    partial class ItemForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemForm));
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonPosalji = new DevExpress.XtraEditors.SimpleButton();
            this.memoEditTekst = new DevExpress.XtraEditors.MemoEdit();
            this.textEditNaslov = new DevExpress.XtraEditors.TextEdit();
            this.labelControlTekstPoruke = new DevExpress.XtraEditors.LabelControl();
            this.labelControlNaslovPoruke = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditTekst.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNaslov.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(105, 46, 158);
            this.panelControl2.Appearance.BackColor2 = System.Drawing.Color.FromArgb(78, 14, 124);
            this.panelControl2.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.Controls.Add(this.simpleButtonPosalji);
            this.panelControl2.Controls.Add(this.memoEditTekst);
            this.panelControl2.Controls.Add(this.textEditNaslov);
            this.panelControl2.Controls.Add(this.labelControlTekstPoruke);
            this.panelControl2.Controls.Add(this.labelControlNaslovPoruke);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl2.LookAndFeel.UseWindowsXPTheme = true;
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(408, 305);
            this.panelControl2.TabIndex = 1;
            // 
            // simpleButtonPosalji
            // 
            this.simpleButtonPosalji.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.simpleButtonPosalji.Appearance.ForeColor = System.Drawing.Color.FromArgb(78, 14, 124);
            this.simpleButtonPosalji.Appearance.Options.UseFont = true;
            this.simpleButtonPosalji.Appearance.Options.UseForeColor = true;
            this.simpleButtonPosalji.Location = new System.Drawing.Point(152, 247);
            this.simpleButtonPosalji.Name = "simpleButtonPosalji";
            this.simpleButtonPosalji.Size = new System.Drawing.Size(100, 30);
            this.simpleButtonPosalji.TabIndex = 1;
            this.simpleButtonPosalji.Text = "Pošalji";
            this.simpleButtonPosalji.Click += new System.EventHandler(this.simpleButtonPosalji_Click);
            // 
            // memoEditTekst
            // 
            this.memoEditTekst.Location = new System.Drawing.Point(115, 60);
            this.memoEditTekst.Name = "memoEditTekst";
            this.memoEditTekst.Size = new System.Drawing.Size(254, 167);
            this.memoEditTekst.TabIndex = 0;
            // 
            // textEditNaslov
            // 
            this.textEditNaslov.Location = new System.Drawing.Point(115, 23);
            this.textEditNaslov.Name = "textEditNaslov";
            this.textEditNaslov.Size = new System.Drawing.Size(254, 20);
            this.textEditNaslov.TabIndex = 7;
            // 
            // labelControlTekstPoruke
            // 
            this.labelControlTekstPoruke.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControlTekstPoruke.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.labelControlTekstPoruke.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControlTekstPoruke.Location = new System.Drawing.Point(32, 63);
            this.labelControlTekstPoruke.Name = "labelControlTekstPoruke";
            this.labelControlTekstPoruke.Size = new System.Drawing.Size(79, 16);
            this.labelControlTekstPoruke.TabIndex = 6;
            this.labelControlTekstPoruke.Text = "Tekst poruke:";
            // 
            // labelControlNaslovPoruke
            // 
            this.labelControlNaslovPoruke.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControlNaslovPoruke.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.labelControlNaslovPoruke.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControlNaslovPoruke.Location = new System.Drawing.Point(26, 26);
            this.labelControlNaslovPoruke.Name = "labelControlNaslovPoruke";
            this.labelControlNaslovPoruke.Size = new System.Drawing.Size(85, 16);
            this.labelControlNaslovPoruke.TabIndex = 5;
            this.labelControlNaslovPoruke.Text = "Naslov poruke:\r\n";
            // 
            // ItemForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(408, 305);
            this.Controls.Add(this.panelControl2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ItemForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Odgovor";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditTekst.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNaslov.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPosalji;
        private DevExpress.XtraEditors.MemoEdit memoEditTekst;
        private DevExpress.XtraEditors.TextEdit textEditNaslov;
        private DevExpress.XtraEditors.LabelControl labelControlTekstPoruke;
        private DevExpress.XtraEditors.LabelControl labelControlNaslovPoruke;
    }
}
