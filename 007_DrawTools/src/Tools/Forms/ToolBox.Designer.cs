namespace Tools.Forms {
    partial class ToolBox {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolBox));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton_Pointer = new System.Windows.Forms.RadioButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.radioButton_line = new System.Windows.Forms.RadioButton();
            this.radioButton_ellipse = new System.Windows.Forms.RadioButton();
            this.radioButton_rectangle = new System.Windows.Forms.RadioButton();
            this.radioButton_tri = new System.Windows.Forms.RadioButton();
            this.radioButton_text = new System.Windows.Forms.RadioButton();
            this.radioButton_pencil = new System.Windows.Forms.RadioButton();
            this.radioButton_footer = new System.Windows.Forms.RadioButton();
            this.radioButton_Bezier = new System.Windows.Forms.RadioButton();
            this.radioButton_resistor = new System.Windows.Forms.RadioButton();
            this.radioButton_capacitor = new System.Windows.Forms.RadioButton();
            this.radioButton_diode = new System.Windows.Forms.RadioButton();
            this.radioButton_LED = new System.Windows.Forms.RadioButton();
            this.radioButton_GND = new System.Windows.Forms.RadioButton();
            this.radioButton_direct = new System.Windows.Forms.RadioButton();
            this.radioButton_Inductor = new System.Windows.Forms.RadioButton();
            this.radioButton_NPN = new System.Windows.Forms.RadioButton();
            this.radioButton_PNP = new System.Windows.Forms.RadioButton();
            this.radioButton_power = new System.Windows.Forms.RadioButton();
            this.radioButton_cmpt = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.radioButton_Pointer);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_line);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_ellipse);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_rectangle);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_tri);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_text);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_pencil);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_footer);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_Bezier);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_resistor);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_capacitor);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_diode);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_LED);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_GND);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_direct);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_Inductor);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_NPN);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_PNP);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_power);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_cmpt);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(89, 483);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // radioButton_Pointer
            // 
            this.radioButton_Pointer.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_Pointer.AutoSize = true;
            this.radioButton_Pointer.ImageIndex = 0;
            this.radioButton_Pointer.ImageList = this.imageList1;
            this.radioButton_Pointer.Location = new System.Drawing.Point(3, 3);
            this.radioButton_Pointer.Name = "radioButton_Pointer";
            this.radioButton_Pointer.Size = new System.Drawing.Size(38, 38);
            this.radioButton_Pointer.TabIndex = 0;
            this.radioButton_Pointer.UseVisualStyleBackColor = true;
            this.radioButton_Pointer.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // imageList1
            // 
            for (int i = 0; i < 22; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Path_selection_tool_32px_1185786_easyicon.net.png");
            this.imageList1.Images.SetKeyName(1, "Line_32px_1185777_easyicon.net.png");
            this.imageList1.Images.SetKeyName(2, "circle_empty_32px_1143357_easyicon.net.png");
            this.imageList1.Images.SetKeyName(3, "rectangle_stroked_32px_1168936_easyicon.net.png");
            this.imageList1.Images.SetKeyName(4, "Triangle_up_44.437246963563px_1198801_easyicon.net.png");
            this.imageList1.Images.SetKeyName(5, "Horizontal_type_tool_32px_1185775_easyicon.net.png");
            this.imageList1.Images.SetKeyName(6, "Z_Brush_32px_1067643_easyicon.net.png");
            this.imageList1.Images.SetKeyName(7, "redFoot.png");
            this.imageList1.Images.SetKeyName(8, "Curved_Line_32px_1142698_easyicon.net.png");
            this.imageList1.Images.SetKeyName(9, "resistor_32px_1102961_easyicon.net.png");
            this.imageList1.Images.SetKeyName(10, "capacitator_32px_1102883_easyicon.net.png");
            this.imageList1.Images.SetKeyName(11, "diode_32px_1102902_easyicon.net.png");
            this.imageList1.Images.SetKeyName(12, "LED.png");
            this.imageList1.Images.SetKeyName(13, "electrical_32px_1233232_easyicon.net.png");
            this.imageList1.Images.SetKeyName(14, "arrow_right_33.75px_1223146_easyicon.net.png");
            this.imageList1.Images.SetKeyName(15, "Inductor.png");
            this.imageList1.Images.SetKeyName(16, "NMOS.png");
            this.imageList1.Images.SetKeyName(17, "NPN.png");
            this.imageList1.Images.SetKeyName(18, "PMOS.png");
            this.imageList1.Images.SetKeyName(19, "PNP.png");
            this.imageList1.Images.SetKeyName(20, "add_32px_1209048_easyicon.net.png");
            this.imageList1.Images.SetKeyName(21, "power.png");
            // 
            // radioButton_line
            // 
            this.radioButton_line.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_line.AutoSize = true;
            this.radioButton_line.ImageIndex = 1;
            this.radioButton_line.ImageList = this.imageList1;
            this.radioButton_line.Location = new System.Drawing.Point(47, 3);
            this.radioButton_line.Name = "radioButton_line";
            this.radioButton_line.Size = new System.Drawing.Size(38, 38);
            this.radioButton_line.TabIndex = 2;
            this.radioButton_line.UseVisualStyleBackColor = true;
            this.radioButton_line.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton_ellipse
            // 
            this.radioButton_ellipse.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_ellipse.AutoSize = true;
            this.radioButton_ellipse.ImageIndex = 2;
            this.radioButton_ellipse.ImageList = this.imageList1;
            this.radioButton_ellipse.Location = new System.Drawing.Point(3, 47);
            this.radioButton_ellipse.Name = "radioButton_ellipse";
            this.radioButton_ellipse.Size = new System.Drawing.Size(38, 38);
            this.radioButton_ellipse.TabIndex = 1;
            this.radioButton_ellipse.UseVisualStyleBackColor = true;
            this.radioButton_ellipse.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton_rectangle
            // 
            this.radioButton_rectangle.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_rectangle.AutoSize = true;
            this.radioButton_rectangle.ImageIndex = 3;
            this.radioButton_rectangle.ImageList = this.imageList1;
            this.radioButton_rectangle.Location = new System.Drawing.Point(47, 47);
            this.radioButton_rectangle.Name = "radioButton_rectangle";
            this.radioButton_rectangle.Size = new System.Drawing.Size(38, 38);
            this.radioButton_rectangle.TabIndex = 3;
            this.radioButton_rectangle.UseVisualStyleBackColor = true;
            this.radioButton_rectangle.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton_tri
            // 
            this.radioButton_tri.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_tri.AutoSize = true;
            this.radioButton_tri.ImageIndex = 4;
            this.radioButton_tri.ImageList = this.imageList1;
            this.radioButton_tri.Location = new System.Drawing.Point(3, 91);
            this.radioButton_tri.Name = "radioButton_tri";
            this.radioButton_tri.Size = new System.Drawing.Size(38, 38);
            this.radioButton_tri.TabIndex = 4;
            this.radioButton_tri.UseVisualStyleBackColor = true;
            this.radioButton_tri.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton_text
            // 
            this.radioButton_text.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_text.AutoSize = true;
            this.radioButton_text.ImageIndex = 5;
            this.radioButton_text.ImageList = this.imageList1;
            this.radioButton_text.Location = new System.Drawing.Point(47, 91);
            this.radioButton_text.Name = "radioButton_text";
            this.radioButton_text.Size = new System.Drawing.Size(38, 38);
            this.radioButton_text.TabIndex = 5;
            this.radioButton_text.UseVisualStyleBackColor = true;
            this.radioButton_text.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton_pencil
            // 
            this.radioButton_pencil.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_pencil.AutoSize = true;
            this.radioButton_pencil.ImageIndex = 6;
            this.radioButton_pencil.ImageList = this.imageList1;
            this.radioButton_pencil.Location = new System.Drawing.Point(3, 135);
            this.radioButton_pencil.Name = "radioButton_pencil";
            this.radioButton_pencil.Size = new System.Drawing.Size(38, 38);
            this.radioButton_pencil.TabIndex = 6;
            this.radioButton_pencil.UseVisualStyleBackColor = true;
            this.radioButton_pencil.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton_footer
            // 
            this.radioButton_footer.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_footer.AutoSize = true;
            this.radioButton_footer.ImageIndex = 7;
            this.radioButton_footer.ImageList = this.imageList1;
            this.radioButton_footer.Location = new System.Drawing.Point(47, 135);
            this.radioButton_footer.Name = "radioButton_footer";
            this.radioButton_footer.Size = new System.Drawing.Size(38, 38);
            this.radioButton_footer.TabIndex = 8;
            this.radioButton_footer.TabStop = true;
            this.radioButton_footer.UseVisualStyleBackColor = true;
            this.radioButton_footer.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton_Bezier
            // 
            this.radioButton_Bezier.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_Bezier.AutoSize = true;
            this.radioButton_Bezier.ImageIndex = 8;
            this.radioButton_Bezier.ImageList = this.imageList1;
            this.radioButton_Bezier.Location = new System.Drawing.Point(3, 179);
            this.radioButton_Bezier.Name = "radioButton_Bezier";
            this.radioButton_Bezier.Size = new System.Drawing.Size(38, 38);
            this.radioButton_Bezier.TabIndex = 9;
            this.radioButton_Bezier.UseVisualStyleBackColor = true;
            this.radioButton_Bezier.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton_resistor
            // 
            this.radioButton_resistor.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_resistor.AutoSize = true;
            this.radioButton_resistor.ImageIndex = 9;
            this.radioButton_resistor.ImageList = this.imageList1;
            this.radioButton_resistor.Location = new System.Drawing.Point(47, 179);
            this.radioButton_resistor.Name = "radioButton_resistor";
            this.radioButton_resistor.Size = new System.Drawing.Size(38, 38);
            this.radioButton_resistor.TabIndex = 10;
            this.radioButton_resistor.UseVisualStyleBackColor = true;
            this.radioButton_resistor.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton_capacitor
            // 
            this.radioButton_capacitor.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_capacitor.AutoSize = true;
            this.radioButton_capacitor.ImageIndex = 10;
            this.radioButton_capacitor.ImageList = this.imageList1;
            this.radioButton_capacitor.Location = new System.Drawing.Point(3, 223);
            this.radioButton_capacitor.Name = "radioButton_capacitor";
            this.radioButton_capacitor.Size = new System.Drawing.Size(38, 38);
            this.radioButton_capacitor.TabIndex = 11;
            this.radioButton_capacitor.UseVisualStyleBackColor = true;
            this.radioButton_capacitor.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton_diode
            // 
            this.radioButton_diode.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_diode.AutoSize = true;
            this.radioButton_diode.ImageIndex = 11;
            this.radioButton_diode.ImageList = this.imageList1;
            this.radioButton_diode.Location = new System.Drawing.Point(47, 223);
            this.radioButton_diode.Name = "radioButton_diode";
            this.radioButton_diode.Size = new System.Drawing.Size(38, 38);
            this.radioButton_diode.TabIndex = 12;
            this.radioButton_diode.UseVisualStyleBackColor = true;
            this.radioButton_diode.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton_LED
            // 
            this.radioButton_LED.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_LED.AutoSize = true;
            this.radioButton_LED.ImageIndex = 12;
            this.radioButton_LED.ImageList = this.imageList1;
            this.radioButton_LED.Location = new System.Drawing.Point(3, 267);
            this.radioButton_LED.Name = "radioButton_LED";
            this.radioButton_LED.Size = new System.Drawing.Size(38, 38);
            this.radioButton_LED.TabIndex = 14;
            this.radioButton_LED.UseVisualStyleBackColor = true;
            this.radioButton_LED.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton_GND
            // 
            this.radioButton_GND.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_GND.AutoSize = true;
            this.radioButton_GND.ImageIndex = 13;
            this.radioButton_GND.ImageList = this.imageList1;
            this.radioButton_GND.Location = new System.Drawing.Point(47, 267);
            this.radioButton_GND.Name = "radioButton_GND";
            this.radioButton_GND.Size = new System.Drawing.Size(38, 38);
            this.radioButton_GND.TabIndex = 13;
            this.radioButton_GND.UseVisualStyleBackColor = true;
            this.radioButton_GND.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton_direct
            // 
            this.radioButton_direct.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_direct.AutoSize = true;
            this.radioButton_direct.ImageIndex = 14;
            this.radioButton_direct.ImageList = this.imageList1;
            this.radioButton_direct.Location = new System.Drawing.Point(3, 311);
            this.radioButton_direct.Name = "radioButton_direct";
            this.radioButton_direct.Size = new System.Drawing.Size(38, 38);
            this.radioButton_direct.TabIndex = 20;
            this.radioButton_direct.UseVisualStyleBackColor = true;
            this.radioButton_direct.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton_Inductor
            // 
            this.radioButton_Inductor.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_Inductor.AutoSize = true;
            this.radioButton_Inductor.ImageIndex = 15;
            this.radioButton_Inductor.ImageList = this.imageList1;
            this.radioButton_Inductor.Location = new System.Drawing.Point(47, 311);
            this.radioButton_Inductor.Name = "radioButton_Inductor";
            this.radioButton_Inductor.Size = new System.Drawing.Size(38, 38);
            this.radioButton_Inductor.TabIndex = 19;
            this.radioButton_Inductor.UseVisualStyleBackColor = true;
            this.radioButton_Inductor.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton_NPN
            // 
            this.radioButton_NPN.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_NPN.AutoSize = true;
            this.radioButton_NPN.ImageIndex = 17;
            this.radioButton_NPN.ImageList = this.imageList1;
            this.radioButton_NPN.Location = new System.Drawing.Point(3, 355);
            this.radioButton_NPN.Name = "radioButton_NPN";
            this.radioButton_NPN.Size = new System.Drawing.Size(38, 38);
            this.radioButton_NPN.TabIndex = 16;
            this.radioButton_NPN.UseVisualStyleBackColor = true;
            this.radioButton_NPN.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton_PNP
            // 
            this.radioButton_PNP.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_PNP.AutoSize = true;
            this.radioButton_PNP.ImageIndex = 19;
            this.radioButton_PNP.ImageList = this.imageList1;
            this.radioButton_PNP.Location = new System.Drawing.Point(47, 355);
            this.radioButton_PNP.Name = "radioButton_PNP";
            this.radioButton_PNP.Size = new System.Drawing.Size(38, 38);
            this.radioButton_PNP.TabIndex = 18;
            this.radioButton_PNP.UseVisualStyleBackColor = true;
            this.radioButton_PNP.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton_power
            // 
            this.radioButton_power.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_power.AutoSize = true;
            this.radioButton_power.ImageIndex = 21;
            this.radioButton_power.ImageList = this.imageList1;
            this.radioButton_power.Location = new System.Drawing.Point(3, 399);
            this.radioButton_power.Name = "radioButton_power";
            this.radioButton_power.Size = new System.Drawing.Size(38, 38);
            this.radioButton_power.TabIndex = 21;
            this.radioButton_power.UseVisualStyleBackColor = true;
            this.radioButton_power.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton_cmpt
            // 
            this.radioButton_cmpt.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_cmpt.AutoSize = true;
            this.radioButton_cmpt.ImageIndex = 20;
            this.radioButton_cmpt.ImageList = this.imageList1;
            this.radioButton_cmpt.Location = new System.Drawing.Point(47, 399);
            this.radioButton_cmpt.Name = "radioButton_cmpt";
            this.radioButton_cmpt.Size = new System.Drawing.Size(38, 38);
            this.radioButton_cmpt.TabIndex = 7;
            this.radioButton_cmpt.UseVisualStyleBackColor = true;
            this.radioButton_cmpt.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // ToolBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(92, 486);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ToolBox";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.Text = "工具栏";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButton_Pointer;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.RadioButton radioButton_line;
        private System.Windows.Forms.RadioButton radioButton_ellipse;
        private System.Windows.Forms.RadioButton radioButton_rectangle;
        private System.Windows.Forms.RadioButton radioButton_tri;
        private System.Windows.Forms.RadioButton radioButton_text;
        private System.Windows.Forms.RadioButton radioButton_pencil;
        private System.Windows.Forms.RadioButton radioButton_cmpt;
        private System.Windows.Forms.RadioButton radioButton_footer;
        private System.Windows.Forms.RadioButton radioButton_Bezier;
        private System.Windows.Forms.RadioButton radioButton_resistor;
        private System.Windows.Forms.RadioButton radioButton_capacitor;
        private System.Windows.Forms.RadioButton radioButton_diode;
        private System.Windows.Forms.RadioButton radioButton_GND;
        private System.Windows.Forms.RadioButton radioButton_LED;
        private System.Windows.Forms.RadioButton radioButton_Inductor;
        private System.Windows.Forms.RadioButton radioButton_NPN;
        private System.Windows.Forms.RadioButton radioButton_PNP;
        private System.Windows.Forms.RadioButton radioButton_direct;
        private System.Windows.Forms.RadioButton radioButton_power;
    }
}
