namespace RenraVik
{
    partial class LoginForm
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
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonPrijava = new DevExpress.XtraEditors.SimpleButton();
            this.textEditLozinka = new DevExpress.XtraEditors.TextEdit();
            this.textEditKorisnik = new DevExpress.XtraEditors.TextEdit();
            this.labelControlLozinka = new DevExpress.XtraEditors.LabelControl();
            this.labelControlKorisnik = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLozinka.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKorisnik.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(105, 46, 158);
            this.panelControl1.Appearance.BackColor2 = System.Drawing.Color.FromArgb(78, 14, 124);
            this.panelControl1.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Controls.Add(this.simpleButtonPrijava);
            this.panelControl1.Controls.Add(this.textEditLozinka);
            this.panelControl1.Controls.Add(this.textEditKorisnik);
            this.panelControl1.Controls.Add(this.labelControlLozinka);
            this.panelControl1.Controls.Add(this.labelControlKorisnik);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(408, 160);
            this.panelControl1.TabIndex = 0;
            // 
            // simpleButtonPrijava
            // 
            this.simpleButtonPrijava.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.simpleButtonPrijava.Appearance.ForeColor = System.Drawing.Color.FromArgb(78, 14, 124);
            this.simpleButtonPrijava.Appearance.Options.UseFont = true;
            this.simpleButtonPrijava.Appearance.Options.UseForeColor = true;
            this.simpleButtonPrijava.Location = new System.Drawing.Point(152, 105);
            this.simpleButtonPrijava.Name = "simpleButtonPrijava";
            this.simpleButtonPrijava.Size = new System.Drawing.Size(100, 30);
            this.simpleButtonPrijava.TabIndex = 2;
            this.simpleButtonPrijava.Text = "Prijavi se";
            this.simpleButtonPrijava.Click += new System.EventHandler(this.simpleButtonPrijava_Click);
            // 
            // textEditLozinka
            // 
            this.textEditLozinka.Location = new System.Drawing.Point(130, 60);
            this.textEditLozinka.Name = "textEditLozinka";
            this.textEditLozinka.PasswordChar = '*';
            this.textEditLozinka.Size = new System.Drawing.Size(239, 20);
            this.textEditLozinka.TabIndex = 1;
            // 
            // textEditKorisnik
            // 
            this.textEditKorisnik.Location = new System.Drawing.Point(130, 23);
            this.textEditKorisnik.Name = "textEditKorisnik";
            this.textEditKorisnik.Size = new System.Drawing.Size(239, 20);
            this.textEditKorisnik.TabIndex = 0;
            // 
            // labelControlLozinka
            // 
            this.labelControlLozinka.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControlLozinka.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.labelControlLozinka.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControlLozinka.Location = new System.Drawing.Point(68, 63);
            this.labelControlLozinka.Name = "labelControlLozinka";
            this.labelControlLozinka.TabIndex = 4;
            this.labelControlLozinka.Text = "Lozinka:";
            // 
            // labelControlKorisnik
            // 
            this.labelControlKorisnik.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControlKorisnik.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.labelControlKorisnik.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControlKorisnik.Location = new System.Drawing.Point(26, 26);
            this.labelControlKorisnik.Name = "labelControlKorisnik";
            this.labelControlKorisnik.TabIndex = 3;
            this.labelControlKorisnik.Text = "Korisničko ime:";
            // 
            // LoginForm
            // 
            this.AcceptButton = this.simpleButtonPrijava;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(408, 160);
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prijava";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLozinka.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKorisnik.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPrijava;
        private DevExpress.XtraEditors.TextEdit textEditLozinka;
        private DevExpress.XtraEditors.TextEdit textEditKorisnik;
        private DevExpress.XtraEditors.LabelControl labelControlLozinka;
        private DevExpress.XtraEditors.LabelControl labelControlKorisnik;
    }
}
