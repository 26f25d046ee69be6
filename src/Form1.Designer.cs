namespace ControlPropertyDefaultValue
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance("UltraCheckEditorTSDefault");
            this.ultraCheckEditorTS1 = new ControlPropertyDefaultValue.UltraCheckEditorTS();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorTS1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraCheckEditorTS1
            // 
            appearance1.BackColor = System.Drawing.Color.LightCyan;
            appearance1.FontData.BoldAsString = "True";
            appearance1.FontData.Name = "Microsoft Sans Serif";
            appearance1.FontData.SizeInPoints = 15F;
            this.ultraCheckEditorTS1.Appearance = appearance1;
            this.ultraCheckEditorTS1.BackColor = System.Drawing.Color.LightCyan;
            this.ultraCheckEditorTS1.GlyphInfo = new Infragistics.Win.CheckBoxImageGlyphInfo(((System.Drawing.Bitmap)(resources.GetObject("ultraCheckEditorTS1.GlyphInfo"))), "Custom checkbox glyphs");
            this.ultraCheckEditorTS1.Location = new System.Drawing.Point(54, 40);
            this.ultraCheckEditorTS1.Name = "ultraCheckEditorTS1";
            this.ultraCheckEditorTS1.Size = new System.Drawing.Size(120, 20);
            this.ultraCheckEditorTS1.TabIndex = 0;
            this.ultraCheckEditorTS1.Text = "ultraCheckEditorTS1";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.ultraCheckEditorTS1);
            this.Name = "Form1";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditorTS1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private UltraCheckEditorTS ultraCheckEditorTS1;
    }
}
