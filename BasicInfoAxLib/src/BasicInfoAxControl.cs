/*
 * Wraps a hosted ActiveX control in a Windows Forms user control, placing it and restoring its
 * saved state from resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BasicInfoAxLib
{
    public class BasicInfoAxControl : UserControl
    {
        private IContainer components;
        private AxBASICINFOLib.AxBasicInfo axBasicInfo1;

        public BasicInfoAxControl()
        {
            InitializeComponent();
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
        /// Configures the hosted control between BeginInit and EndInit while layout is suspended,
        /// reading its OcxState from this type's embedded resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BasicInfoAxControl));
            this.axBasicInfo1 = new AxBASICINFOLib.AxBasicInfo();
            ((ISupportInitialize)(this.axBasicInfo1)).BeginInit();
            this.SuspendLayout();
            // 
            // axBasicInfo1
            // 
            this.axBasicInfo1.ContextMenu = null;
            this.axBasicInfo1.Enabled = true;
            this.axBasicInfo1.Location = new Point(29, 54);
            this.axBasicInfo1.Name = "axBasicInfo1";
            this.axBasicInfo1.OcxState = ((AxHost.State)(resources.GetObject("axBasicInfo1.OcxState")));
            this.axBasicInfo1.Size = new Size(388, 166);
            this.axBasicInfo1.TabIndex = 0;
            // 
            // BasicInfoAxControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.axBasicInfo1);
            this.Name = "BasicInfoAxControl";
            this.Size = new Size(462, 276);
            ((ISupportInitialize)(this.axBasicInfo1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
