namespace TextBoxEditorControl
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    public partial class TextBoxEditor : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.TextBox txtBoxEditor;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }


        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtBoxEditor = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtBoxEditor
            // 
            this.txtBoxEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBoxEditor.Location = new System.Drawing.Point(0, 0);
            this.txtBoxEditor.MaxLength = 12;
            this.txtBoxEditor.Name = "txtBoxEditor";
            this.txtBoxEditor.Size = new System.Drawing.Size(150, 20);
            this.txtBoxEditor.TabIndex = 0;
            this.txtBoxEditor.Text = "0";
            this.txtBoxEditor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBoxEditor.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtBoxEditor_MouseDoubleClick);
            this.txtBoxEditor.Leave += new System.EventHandler(this.txtBoxEditor_Leave);
            this.txtBoxEditor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxEditor_KeyPress);
            this.txtBoxEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxEditor_KeyDown);
            // 
            // TextBoxEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtBoxEditor);
            this.Name = "TextBoxEditor";
            this.Size = new System.Drawing.Size(150, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        public override string Text
        {
            get { return (txtBoxEditor.Text.Replace(".", "")); }
            set
            {
                if (value == "")
                {
                    txtBoxEditor.Text = "0";
                    return;
                }
                string sInput, sOutPut;
                sInput = value.Trim().Replace(".", "");
                if (sInput == "") return;
                ModifyNumber(sInput, out sOutPut);
                txtBoxEditor.Text = sOutPut;
            }
        }
        public bool ReadOnly
        {
            get { return txtBoxEditor.ReadOnly; }
            set { txtBoxEditor.ReadOnly = value; }
        }
    }
}
